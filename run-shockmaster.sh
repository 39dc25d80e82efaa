#!/usr/bin/env bash
# Builds ShockMaster and starts it as the device does, with the stand-ins of stubs/ (README, "Start").
set -e
cd "$(dirname "$0")"
dotnet build 003_ShockMaster/ShockMaster.csproj -v q -nologo
cd 003_ShockMaster/bin/Debug/net48
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 800x480x24" mono ShockMaster.exe
fi
exec mono ShockMaster.exe
