#!/bin/bash
# Printer stand-in: CUPS with a PDF printer "PDF" (Debian's cups, printer-driver-cups-pdf),
# so that the print preview and printing work on a machine without a printer.
set -e
if [ ! -e /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y cups printer-driver-cups-pdf
fi
pgrep -x cupsd >/dev/null || cupsd
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
