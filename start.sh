#!/usr/bin/env bash
# Builds and starts the tool with the serial line and the stand-in drive (stubs/line.sh); on the Setup tab pick
# /dev/ttyUSB90. Arguments go to the stand-in drive (e.g. a Modbus ID and a firmware version).
set -u
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/DRHX.sln" -v q -nologo || exit 1
bash "$top/stubs/line.sh" start "$@" || exit 1
echo "On the Setup tab pick the port /dev/ttyUSB90."
cd "$top/DRHX_PC_Tool/bin/Debug/net48"
LD_PRELOAD=$top/stubs/ptyioctl/bin/libptyioctl.so LD_LIBRARY_PATH=$top/stubs/winmm/bin mono DRHX_PC_Tool.exe
bash "$top/stubs/line.sh" stop
