#!/bin/bash
# Builds the host stand-ins (C, into stubs/out/) and then every project: the kiosk, GETUPDATE,
# the managed stand-ins, the hub stand-in and the tests.
set -e
cd "$(dirname "$0")/.."
mkdir -p stubs/out
# Mono's own config sends every kernel32.dll call to the mono program itself ("__Internal"),
# whose symbols include the preloaded library's: so that one carries the Win32 calls too.
gcc -shared -fPIC -O2 -o stubs/out/libwinpath.so stubs/host/winpath.c stubs/host/winapi.c -ldl
gcc -shared -fPIC -O2 -o stubs/out/libuser32.so stubs/host/winapi.c
cp --remove-destination stubs/out/libuser32.so stubs/out/libkernel32.so
cp --remove-destination stubs/out/libuser32.so stubs/out/libshell32.so
gcc -O2 -o stubs/out/vlc stubs/host/vlc.c
# Mono under the kiosk's name, so that GETUPDATE finds and ends a running pcstat_libubru. Each
# copy is a new file, so that the programs running on the old ones go on.
mkdir -p stubs/out/names
cp --remove-destination "$(readlink -f "$(command -v mono)")" stubs/out/names/pcstat_libubru
dotnet build tests/PCSTAT.Tests.csproj -nologo -v q "$@"
