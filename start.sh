#!/bin/bash
# Builds and starts the program from its output folder, the working directory its data files need.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GalvoNor.csproj -v quiet -nologo
cd bin
exec mono GalvoNor.exe "$@"
