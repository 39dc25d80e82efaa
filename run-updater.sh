#!/usr/bin/env bash
# Builds the Updater and runs it as the device does, started from the USB stick (README, "Start").
# The device's flash and the stick are the folders the Updater names, at the root of this machine: /NAND_Flash2 and
# "/Hard Disk" for the PXA types, /FlashDisk and "/USB HD" for Tegra 2 (SM_MACHINETYPE=68287497). Made when missing:
#   the flash: a device with ShockMaster 500 installed (Autorun, Shockmaster500 with its Datafiles);
#   the stick: the update package in Flash (Autorun, Shockmaster500 without the device's own Params files) and
#              TEGRA2_Files with the UpdateTool.exe stand-in.
# --new makes both again; --sm300 makes the flash an older ShockMaster 300 device.
set -e
cd "$(dirname "$0")"
dotnet build 003_ShockMaster/ShockMaster.csproj -v q -nologo
dotnet build 002_SM300Software/Updater.csproj -v q -nologo
if [ "${SM_MACHINETYPE:-17}" = 68287497 ]; then
    flash="/FlashDisk" stick="/USB HD"
    # The stick's FAT file system ignores case; the Updater starts the tool from "\usb hd".
    [ -e "/usb hd" ] || ln -s "/USB HD" "/usb hd"
else
    flash="/NAND_Flash2" stick="/Hard Disk"
fi
program=003_ShockMaster/bin/Debug/net48
if [ "$1" = --new ] || [ "$1" = --sm300 ]; then
    rm -rf "$flash" "$stick"
fi
if [ ! -d "$flash" ] && [ "$1" = --sm300 ]; then
    mkdir -p "$flash/Shockmaster300"
    cp "$program/ShockMaster.exe" "$flash/Shockmaster300/Shockmaster.exe"
elif [ ! -d "$flash" ]; then
    mkdir -p "$flash/Autorun" "$flash/Shockmaster500"
    cp -r "$program/." "$flash/Shockmaster500/"
fi
if [ ! -d "$stick" ]; then
    mkdir -p "$stick/Flash/Autorun" "$stick/Flash/Shockmaster500" "$stick/TEGRA2_Files"
    cp -r "$program/." "$stick/Flash/Shockmaster500/"
    rm -f "$stick/Flash/Shockmaster500/Datafiles/Params.xml" "$stick/Flash/Shockmaster500/Datafiles/NonResettableParams.xml"
    cp stubs/updater/UpdateTool.exe "$stick/TEGRA2_Files/"
fi
cd 002_SM300Software/bin/Debug/net48
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 800x480x24" mono Updater.exe
else
    mono Updater.exe
fi
