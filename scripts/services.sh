#!/bin/bash
# Starts what PrineZo needs on this machine: MariaDB with its schema, and CUPS with a PDF printer
# (cups-pdf writes each print job as a PDF file under ~/PDF).
set -e
cd "$(dirname "$0")/.."
bash 002_PrineZo/db/setup.sh
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
