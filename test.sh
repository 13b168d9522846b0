#!/bin/bash
# Builds the program, the stand-ins and the tests, and runs every test under a virtual display,
# with the serial-line stand-in loaded so that Mono's SerialPort opens the drive's serial line.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/GalvoNor.Tests -v quiet -nologo
# The settings MainForm saves go to a folder of this run, not the user's.
export XDG_CONFIG_HOME=$(mktemp -d)
trap 'rm -rf "$XDG_CONFIG_HOME"' EXIT
# Mono's file dialogs fall back to the desktop folder, and stop at a message box where it is missing.
export XDG_DESKTOP_DIR=$XDG_CONFIG_HOME
# A crash in Mono's drawing library can leave the test host hanging: such a run is ended after
# 20 minutes and run once more.
for run in 1 2; do
    status=0
    LD_PRELOAD=$PWD/bin/libserial-line.so xvfb-run -a timeout -k 30 1200 dotnet test tests/GalvoNor.Tests --no-build || status=$?
    [ $status -ne 124 ] && [ $status -ne 137 ] && exit $status
done
exit $status
