#!/bin/sh
# Stand-in for Windows' file associations (what the shell opens a document with), run by the
# winpath library when the program starts a .bat file, a video or a URL. A batch file is not run
# here; a video starts the vlc stand-in detached, as the shell does; a URL is written down in
# place of a browser. Lines go to $PCSTAT_HOST_LOG, else to standard error.
say() { if [ -n "$PCSTAT_HOST_LOG" ]; then echo "$*" >> "$PCSTAT_HOST_LOG"; else echo "$*" >&2; fi; }
case "$1" in
    http:*|https:*) say "browser: open $1" ;;
    *.bat|*.BAT) say "open: batch file $1 is not run here" ;;
    *) say "open: play $1 with vlc"; vlc "$1" > /dev/null 2>&1 & ;;
esac
