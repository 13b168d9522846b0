#!/bin/bash
# Mono takes page settings (the parameter list's print margins) from an installed printer and
# throws when there is none. This sets up CUPS with a PDF printer as that printer (as root):
# printing and print preview then work, and printed pages land as PDF files in ~/PDF.
set -euo pipefail
DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf > /dev/null
pgrep -x cupsd > /dev/null || /usr/sbin/cupsd
for i in $(seq 40); do lpstat -r > /dev/null 2>&1 && break; sleep 0.25; done
lpstat -p PDF > /dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2> /dev/null
lpadmin -d PDF
