#!/bin/bash
# Starts the kiosk or the updater from C:\PCSTAT (/PCSTAT here) with the stand-ins of stubs/:
#   bash stubs/start.sh kiosk | getupdate
# PCSTAT_HOSTNAME gives the PC another name (a movie room: MOVIE-01) in a UTS namespace of its
# own; WORKGROUP gives its workgroup (LAB1, LAB2, IT_ROOM ...) through the WMI stand-in.
cd "$(dirname "$0")/.."
name=${PCSTAT_HOSTNAME:-$(hostname)}
[ ${#name} -ge 5 ] || name=PCSTAT-01
if [ "$(hostname)" != "$name" ]; then
    exec env PCSTAT_HOSTNAME="$name" unshare -u sh -c 'hostname "$PCSTAT_HOSTNAME" && exec bash "$0" "$@"' "$0" "$@"
fi
[ -f stubs/out/libwinpath.so ] || bash stubs/build.sh
. stubs/env.sh
cd /PCSTAT
case "$1" in
    getupdate) exec mono GETUPDATE.exe ;;
    *) exec mono pcstat_libubru.exe ;;
esac
