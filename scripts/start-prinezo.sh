#!/bin/bash
# Starts PrineZo as a user would here: the database and the PDF printer, the service stand-in on
# 127.0.0.1:8085 (where the settings' three service URLs point by default), then PrineZo.exe under
# Mono, on the desktop when there is one, else under Xvfb. Build first with scripts/test.sh.
set -e
cd "$(dirname "$0")/.."
bash scripts/services.sh
dotnet stubs/ServiceStub/bin/Release/net10.0/ServiceStub.dll 8085 stubs/ServiceStub/data.xml &
STUB=$!
trap 'kill $STUB 2>/dev/null || true' EXIT
cd 002_PrineZo/bin/Release/net48
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono PrineZo.exe "$@"; else xvfb-run -a mono PrineZo.exe "$@"; fi
