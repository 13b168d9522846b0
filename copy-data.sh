#!/bin/sh
# Copies the data files beside the executable in $1. The code names them with Windows paths
# (Language\..., Communication\Configuration\...); Mono takes a backslash as part of a file name,
# so each file is copied under exactly the name the code uses.
set -e
here="$(dirname "$0")"
for f in "$here"/src/GalvoNor/Language/*.ini; do
    cp -L "$f" "$1/Language\\$(basename "$f")"
done
for f in "$here"/src/GalvoNor/Communication/Configuration/*.ini; do
    [ -e "$f" ] && cp -L "$f" "$1/Communication\\Configuration\\$(basename "$f")"
done
# The motor wizard reads its help pages from ./Assets beside the executable.
cp -r "$here/src/ObMotorWiz/Assets" "$1/"
exit 0
