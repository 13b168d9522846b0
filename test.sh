#!/bin/bash
# Builds the program, the stand-ins and the tests, and runs every test under a virtual display,
# with the serial-line stand-in loaded so that Mono's SerialPort opens the drive's serial line.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/GalvoNor.Tests -v quiet -nologo
# The settings MainForm saves go to a folder of this run, not the user's.
export XDG_CONFIG_HOME=$(mktemp -d)
trap 'rm -rf "$XDG_CONFIG_HOME"' EXIT
LD_PRELOAD=$PWD/bin/libserial-line.so xvfb-run -a dotnet test tests/GalvoNor.Tests --no-build
