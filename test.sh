#!/bin/bash
# Builds the program, the stand-ins and the tests, and runs every test under a virtual display.
set -euo pipefail
cd "$(dirname "$0")"

xvfb-run -a dotnet test tests/GalvoNor.Tests
