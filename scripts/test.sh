#!/bin/bash
# Builds both parts and the stand-ins, starts the database, the PDF printer and the service
# stand-in, and runs the tests of both parts under Mono (002's under Xvfb).
set -e
cd "$(dirname "$0")/.."
dotnet build 001_Zalsatra/Zalsatra.csproj -c Release
dotnet build stubs/ServiceStub -c Release
dotnet build 002_PrineZo/PrineZo.csproj -c Release
dotnet build tests/PrineZo.Tests -c Release
dotnet build tests/Zalsatra.Tests -c Release
bash scripts/services.sh
dotnet stubs/ServiceStub/bin/Release/net10.0/ServiceStub.dll 8085 stubs/ServiceStub/data.xml > /tmp/servicestub.log 2>&1 &
STUB=$!
trap 'kill $STUB 2>/dev/null || true' EXIT
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
RESULTS=$(mktemp -d)
set +e
(cd tests/Zalsatra.Tests/bin/Release/net48 && mono "$RUNNER" Zalsatra.Tests.dll -parallel none -xml "$RESULTS/001.xml")
RC1=$?
(cd tests/PrineZo.Tests/bin/Release/net48 && MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" PrineZo.Tests.dll -parallel none -xml "$RESULTS/002.xml")
RC2=$?
set -e
python3 - "$RESULTS"/*.xml <<'PY'
import sys, xml.etree.ElementTree as ET
runs = [ET.parse(p).getroot().find("assembly") for p in sys.argv[1:]]
count = lambda key: sum(int(a.get(key)) for a in runs)
print(f"{count('passed')} passed, {count('failed')} failed, {count('skipped')} skipped")
PY
[ $RC1 -eq 0 ] && [ $RC2 -eq 0 ]
