#!/bin/bash
# Builds everything and runs the tests under Mono. Each test class starts and stops its own
# stand-in Service1 server; xvfb-run starts an X server for the forms the tests open and stops it.
set -e
cd "$(dirname "$0")"
dotnet build Service1Clients.slnx -nologo -v q
xvfb-run -a dotnet test tests/Clients.Tests/Clients.Tests.csproj --no-build
