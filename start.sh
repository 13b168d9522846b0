#!/bin/bash
# Builds and starts the stand-in drive and the program. The drive's lines are linked in
# bin/lines/: serial (choose it as the RS232 port), trc, si and lrap (the USB drivers find them
# through TRC_USB_LINE, SI_USB_LINE and LRAP_USB_LINE). Options go to the drive, e.g.
#   ./start.sh --model 000A --preset my-registers.txt
# The program starts in bin/, where its data files lie; the drive logs every frame to
# bin/lines/drive.log.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GalvoNor.csproj -v quiet -nologo
cd bin
mkdir -p lines
mono VirtualDrive.exe --serial lines/serial --trc lines/trc --si lines/si --lrap lines/lrap --log lines/drive.log "$@" &
drive=$!
trap 'kill $drive 2>/dev/null' EXIT
sleep 1
export TRC_USB_LINE=$PWD/lines/trc SI_USB_LINE=$PWD/lines/si LRAP_USB_LINE=$PWD/lines/lrap
export GALVONOR_SERIAL_PORT=$PWD/lines/serial
LD_PRELOAD=$PWD/libserial-line.so mono GalvoNor.exe
