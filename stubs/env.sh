# Sourced by every start and test run: puts the stand-ins of stubs/ in place of Windows and the
# hub server. Needs stubs/build.sh first.
#  - host stand-ins: Windows paths and file associations (LD_PRELOAD libwinpath.so), the vlc
#    player and the shutdown command first on PATH, mono under the kiosk's name; their lines go
#    to $PCSTAT_HOST_LOG if set.
#  - an X display (Xvfb :99, 1920x1080: the whole lock screen fits) when there is none, with a
#    system tray (trayer) for the tray menu.
#  - the hub stand-in on 127.0.0.1:80 when nothing answers there, serving stubs/out/www/.
#  - the deployment folder C:\PCSTAT (/PCSTAT here) and the server's files, when missing.
PCSTAT_ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
STUBS=$PCSTAT_ROOT/stubs
KIOSK_BUILD=$PCSTAT_ROOT/PCSTAT_TELBEFEN_v1/bin/Debug/net48
UPDATER_BUILD=$PCSTAT_ROOT/GETUPDATE/bin/Debug/net48
export PATH="$STUBS/host:$STUBS/out:$PATH"
export PCSTAT_OPEN="$STUBS/host/open.sh" PCSTAT_PROCESS_NAMES="$STUBS/out/names"
export LD_PRELOAD="$STUBS/out/libwinpath.so" LD_LIBRARY_PATH="$STUBS/out${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"

if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    if ! xdpyinfo > /dev/null 2>&1; then
        rm -f /tmp/.X99-lock
        Xvfb :99 -screen 0 1920x1080x24 > /dev/null 2>&1 &
        for i in $(seq 50); do xdpyinfo > /dev/null 2>&1 && break; sleep 0.2; done
    fi
fi
pgrep -x trayer > /dev/null || { trayer --edge bottom --align right --widthtype request --height 24 > /dev/null 2>&1 & }

mkdir -p "$STUBS/out/www"
[ -f "$STUBS/out/www/playlist_net.zip" ] || (cd "$PCSTAT_ROOT/PCSTAT_TELBEFEN_v1/deploy" && python3 -m zipfile -c "$STUBS/out/www/playlist_net.zip" playlist_net.ini)
[ -f "$STUBS/out/www/pcstat_libubru.exe" ] || cp "$KIOSK_BUILD/pcstat_libubru.exe" "$UPDATER_BUILD/GETUPDATE.exe" "$STUBS/out/www/"
# The libraries always come from the build, each as a new file: a running kiosk keeps the one it
# has mapped (rewriting it in place crashes that kiosk). The two programs only when missing, since
# GETUPDATE may have put newer ones there.
mkdir -p /PCSTAT
for file in "$KIOSK_BUILD"/* "$UPDATER_BUILD"/GETUPDATE.exe*; do
    case "$file" in
        */pcstat_libubru.exe|*/GETUPDATE.exe) [ -f "/PCSTAT/${file##*/}" ] || cp -p "$file" /PCSTAT/ ;;
        *) cp -p --remove-destination "$file" /PCSTAT/ ;;
    esac
done

if ! (exec 3<>/dev/tcp/127.0.0.1/80) 2> /dev/null; then
    LD_PRELOAD= mono "$STUBS/hub/bin/Debug/net48/Hub.StandIn.exe" --files "$STUBS/out/www" >> "$STUBS/out/hub.log" 2>&1 &
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/80) 2> /dev/null && break; sleep 0.2; done
fi
