#!/bin/bash
# Installs, as root on a fresh Debian machine, what the build, the tests and PrineZo need:
# Mono and Xvfb to run the WinForms part, MariaDB with its ODBC driver, CUPS with a PDF printer.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-complete xvfb xauth mariadb-server odbc-mariadb unixodbc \
  cups printer-driver-cups-pdf poppler-utils
