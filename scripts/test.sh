#!/bin/bash
# Builds both parts and the stand-ins, then runs the tests.
set -e
cd "$(dirname "$0")/.."
dotnet build 001_Zalsatra/Zalsatra.csproj -c Release
dotnet build stubs/ServiceStub -c Release
