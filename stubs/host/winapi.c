/*
 * Stand-in for the Windows system libraries user32.dll, kernel32.dll and shell32.dll.
 * Built as libuser32.so, libkernel32.so and libshell32.so beside each .exe, where Mono looks for
 * them. Nothing here acts on the desktop: each call writes one line saying what was asked and
 * returns what the caller expects on success. Lines go to the file named by PCSTAT_HOST_LOG,
 * else to standard error.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define TRAY_WND 0x1001
#define SYSTEM_MENU 0x2001
#define CONSOLE_WND 0x3001
#define HOOK 0x4001

static void say(const char *fmt, ...)
{
    const char *name = getenv("PCSTAT_HOST_LOG");
    FILE *f = name ? fopen(name, "a") : NULL;
    va_list ap;
    va_start(ap, fmt);
    vfprintf(f ? f : stderr, fmt, ap);
    va_end(ap);
    fputc('\n', f ? f : stderr);
    if (f) fclose(f); else fflush(stderr);
}

int FindWindow(const char *className, const char *windowText)
{
    int found = className && strcmp(className, "Shell_TrayWnd") == 0;
    say("user32 FindWindow(%s) = %#x", className ? className : "", found ? TRAY_WND : 0);
    return found ? TRAY_WND : 0;
}

int FindWindowA(const char *className, const char *windowText)
{
    return FindWindow(className, windowText);
}

int ShowWindow(int hwnd, int command)
{
    say("user32 ShowWindow(%#x, %s)%s", hwnd, command == 0 ? "SW_HIDE" : command == 1 ? "SW_SHOW" : "other",
        hwnd == TRAY_WND ? (command == 0 ? ": taskbar hidden" : ": taskbar shown") : "");
    return 1;
}

int SetWindowsHookExA(int idHook, void *lpfn, int hMod, int threadId)
{
    say("user32 SetWindowsHookEx(%d): keyboard hook set", idHook);
    return HOOK;
}

int UnhookWindowsHookEx(int hook)
{
    say("user32 UnhookWindowsHookEx(%#x): keyboard hook removed", hook);
    return 1;
}

int CallNextHookEx(int hook, int code, int wParam, void *lParam)
{
    return 0;
}

int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
    say("user32 ExitWindowsEx(%u, %u): log off", flags, reason);
    return 1;
}

void LockWorkStation(void)
{
    say("user32 LockWorkStation: workstation locked");
}

void *GetSystemMenu(void *hwnd, int revert)
{
    say("user32 GetSystemMenu(%p)", hwnd);
    return (void *)(intptr_t)SYSTEM_MENU;
}

int DeleteMenu(void *menu, int position, int flags)
{
    say("user32 DeleteMenu(%p, %d, %d): %s removed", menu, position, flags, position == 61536 ? "SC_CLOSE" : "item");
    return 1;
}

void *GetConsoleWindow(void)
{
    say("kernel32 GetConsoleWindow");
    return (void *)(intptr_t)CONSOLE_WND;
}

typedef struct {
    int cbSize;
    void *hWnd;
    unsigned int uCallbackMessage;
    unsigned int uEdge;
    int rc[4];
    intptr_t lParam;
} APPBARDATA;

intptr_t SHAppBarMessage(unsigned int message, APPBARDATA *data)
{
    if (message == 0x0A)
        say("shell32 SHAppBarMessage(ABM_SETSTATE, %s)",
            data->lParam == 1 ? "ABS_AUTOHIDE" : data->lParam == 2 ? "ABS_ALWAYSONTOP" : "0");
    else
        say("shell32 SHAppBarMessage(%#x)", message);
    return 1;
}
