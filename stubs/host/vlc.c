/*
 * Stand-in for the VLC video player that the movie room starts through the file association.
 * It plays nothing: it stays running for PCSTAT_VLC_SECONDS seconds (30 when unset), so that
 * frmMovie sees a player running and then its end, and exits. Process.Kill ends it sooner.
 */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    const char *setting = getenv("PCSTAT_VLC_SECONDS");
    int seconds = setting ? atoi(setting) : 30;
    fprintf(stderr, "vlc: playing %s for %d s\n", argc > 1 ? argv[1] : "", seconds);
    sleep(seconds);
    fprintf(stderr, "vlc: ended %s\n", argc > 1 ? argv[1] : "");
    return 0;
}
