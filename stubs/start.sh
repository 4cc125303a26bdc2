#!/bin/bash
# Starts the kiosk or the updater from C:\PCSTAT (/PCSTAT here) with the stand-ins of stubs/:
#   bash stubs/start.sh kiosk | getupdate
# PCSTAT_HOSTNAME gives the PC another name (a movie room: MOVIE-01) in a UTS namespace of its
# own; WORKGROUP gives its workgroup (LAB1, LAB2, IT_ROOM ...) through the WMI stand-in.
# The kiosk runs under its own name (mono's copy in stubs/out/names), so GETUPDATE can end it.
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
    *) exec "$PCSTAT_PROCESS_NAMES/pcstat_libubru" pcstat_libubru.exe ;;
esac
