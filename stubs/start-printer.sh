#!/usr/bin/env bash
# Stand-in for the printer, a device: starts CUPS with the cups-pdf printer PDF as the default
# printer, so that Print writes a PDF page to ~/PDF. Needs Debian's cups and printer-driver-cups-pdf.
set -e
pgrep -x cupsd >/dev/null || cupsd
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
