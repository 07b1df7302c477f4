#!/bin/bash
# Builds, starts the stand-in Service1 server on 127.0.0.1:8731 (unless one runs there already),
# runs one program (SyvaLin or ImportDiscovery) under Mono on $DISPLAY, and stops the server it
# started when the program ends.
set -e
cd "$(dirname "$0")"
dotnet build Service1Clients.slnx -v q -nologo | grep -E " error " || true
if ! (echo >/dev/tcp/127.0.0.1/8731) 2>/dev/null; then
    dotnet stubs/Service1Server/bin/Debug/net10.0/Service1Server.dll 8731 >/tmp/service1server.log 2>&1 &
    trap "kill $!" EXIT
    until grep -q "Now listening" /tmp/service1server.log; do sleep 0.2; done
fi
case "$1" in
    SyvaLin) mono SyvaLin/bin/Debug/net48/SyvaLin.exe ;;
    ImportDiscovery) mono ImportDiscovery/bin/Debug/net48/ImportDiscovery.exe ;;
    *) echo "usage: $0 SyvaLin|ImportDiscovery"; exit 2 ;;
esac
