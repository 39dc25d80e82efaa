#!/usr/bin/env bash
# Builds ShockMaster and starts it as the device does, with the stand-ins of stubs/ (README, "Start"):
# the shockwave module on the serial port its machine type opens, commanded through shockwave_module.ctl.
set -e
cd "$(dirname "$0")"
dotnet build 003_ShockMaster/ShockMaster.csproj -v q -nologo
cd 003_ShockMaster/bin/Debug/net48
case "${SM_MACHINETYPE:-17}" in
    68287497) port="COM2:" ;;
    8) port="COM4:" ;;
    *) port="COM1:" ;;
esac
./shockwave_module "$port" shockwave_module.ctl < /dev/null &
module=$!
trap 'kill $module' EXIT
export MONO_IOMAP=all LD_PRELOAD="$PWD/libptyshim.so"
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 800x480x24" mono ShockMaster.exe
else
    mono ShockMaster.exe
fi
