#!/bin/bash
# Builds, starts the stand-in Service1 server on 127.0.0.1:8731, runs one program
# (SyvaLin or ImportDiscovery) under Mono on $DISPLAY, and stops the server when it ends.
set -e
cd "$(dirname "$0")"
dotnet build Service1Clients.slnx -v q -nologo | grep -E "error|warn" || true
dotnet stubs/Service1Server/bin/Debug/net10.0/Service1Server.dll 8731 >/tmp/service1server.log 2>&1 &
server=$!
trap 'kill $server' EXIT
until grep -q "Now listening" /tmp/service1server.log; do sleep 0.2; done
case "$1" in
    SyvaLin) mono 001_SyvaLin/bin/Debug/net48/SyvaLin.exe ;;
    ImportDiscovery) mono 002_ImportDiscovery/bin/Debug/net48/ImportDiscovery.exe ;;
    *) echo "usage: $0 SyvaLin|ImportDiscovery"; exit 2 ;;
esac
