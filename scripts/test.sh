#!/bin/bash
# Builds both parts and the stand-ins, starts the database, the PDF printer and the service
# stand-in, and runs the tests of 002 under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build 001_Zalsatra/Zalsatra.csproj -c Release
dotnet build stubs/ServiceStub -c Release
dotnet build 002_PrineZo/PrineZo.csproj -c Release
dotnet build tests/PrineZo.Tests -c Release
bash scripts/services.sh
dotnet stubs/ServiceStub/bin/Release/net10.0/ServiceStub.dll 8085 stubs/ServiceStub/data.xml > /tmp/servicestub.log 2>&1 &
STUB=$!
trap 'kill $STUB 2>/dev/null || true' EXIT
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
RESULTS=$(mktemp)
cd tests/PrineZo.Tests/bin/Release/net48
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" PrineZo.Tests.dll -parallel none -xml "$RESULTS"
RC=$?
set -e
python3 - "$RESULTS" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $RC
