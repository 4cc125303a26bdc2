#!/bin/bash
# Builds the host stand-ins (C, into stubs/out/) and then every project: the kiosk, GETUPDATE,
# the managed stand-ins, the hub stand-in and the tests.
set -e
cd "$(dirname "$0")/.."
mkdir -p stubs/out
gcc -shared -fPIC -O2 -o stubs/out/libwinpath.so stubs/host/winpath.c -ldl
gcc -shared -fPIC -O2 -o stubs/out/libuser32.so stubs/host/winapi.c
cp stubs/out/libuser32.so stubs/out/libkernel32.so
cp stubs/out/libuser32.so stubs/out/libshell32.so
gcc -O2 -o stubs/out/vlc stubs/host/vlc.c
dotnet build tests/PCSTAT.Tests.csproj -nologo -v q "$@"
