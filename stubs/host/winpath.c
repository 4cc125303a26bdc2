/*
 * Stand-in for Windows paths and file associations, loaded with LD_PRELOAD.
 * Paths: libc's file calls get the program's Windows paths mapped the way Mono's own process start
 * maps them: a drive prefix "X:\" (at the start, or after a "/" where Mono made the path absolute
 * against the current folder) becomes "/", a UNC "\\server\share" becomes "/server/share", and
 * every "\" becomes "/". So D:\MOVIES\ is /MOVIES/ and C:\PCSTAT is /PCSTAT. mkdir creates the
 * missing parents.
 * Associations: a .bat, .mp4, .mkv or .wmv file, or an http(s) URL, is reported executable, and
 * starting it runs the handler script named by PCSTAT_OPEN with the file or URL, as Windows'
 * shell would open it with the program associated with it.
 * Process names: Windows names a running program after its .exe; Mono here names every managed
 * program after the mono binary. Starting mono with NAME.exe runs the copy of mono called NAME in
 * the folder PCSTAT_PROCESS_NAMES instead, when there is one, so the program runs under its name.
 */
#define _GNU_SOURCE
#define _LARGEFILE64_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <unistd.h>
#include <utime.h>

#define REAL(name) static __typeof__(name) *real_##name; if (!real_##name) real_##name = dlsym(RTLD_NEXT, #name)

static const char *map(const char *path, char *buf)
{
    if (!path || !strchr(path, '\\')) return path;
    const char *start = path;
    for (const char *p = path; *p; p++) {
        int at_root = p == path || p[-1] == '/';
        if (!at_root) continue;
        if (((*p >= 'A' && *p <= 'Z') || (*p >= 'a' && *p <= 'z')) && p[1] == ':' && (p[2] == '\\' || p[2] == '/'))
            start = p + 2;
        else if (p[0] == '\\' && p[1] == '\\')
            start = p + 1;
    }
    size_t n = strlen(start);
    if (n >= PATH_MAX) n = PATH_MAX - 1;
    for (size_t i = 0; i < n; i++) buf[i] = start[i] == '\\' ? '/' : start[i];
    buf[n] = 0;
    return buf;
}

static const char *url_of(const char *path)
{
    if (!path) return NULL;
    const char *u = strstr(path, "http:/");
    return u ? u : strstr(path, "https:/");
}

static int is_associated(const char *path)
{
    if (!path) return 0;
    if (url_of(path)) return 1;
    size_t n = strlen(path);
    if (n < 4) return 0;
    const char *ext = path + n - 4;
    return !strcasecmp(ext, ".bat") || !strcasecmp(ext, ".mp4") || !strcasecmp(ext, ".mkv") || !strcasecmp(ext, ".wmv");
}

static int fake_stat(const char *path, int rc, mode_t *mode)
{
    if (!is_associated(path)) return rc;
    if (rc == 0) { *mode |= S_IXUSR | S_IXGRP | S_IXOTH; return 0; }
    if (url_of(path)) { *mode = S_IFREG | 0755; errno = 0; return 0; }
    return rc;
}

int open(const char *path, int flags, ...)
{
    char b[PATH_MAX]; va_list ap; va_start(ap, flags); mode_t m = va_arg(ap, int); va_end(ap);
    REAL(open); return real_open(map(path, b), flags, m);
}
int open64(const char *path, int flags, ...)
{
    char b[PATH_MAX]; va_list ap; va_start(ap, flags); mode_t m = va_arg(ap, int); va_end(ap);
    REAL(open64); return real_open64(map(path, b), flags, m);
}
int openat(int dir, const char *path, int flags, ...)
{
    char b[PATH_MAX]; va_list ap; va_start(ap, flags); mode_t m = va_arg(ap, int); va_end(ap);
    REAL(openat); return real_openat(dir, map(path, b), flags, m);
}
int openat64(int dir, const char *path, int flags, ...)
{
    char b[PATH_MAX]; va_list ap; va_start(ap, flags); mode_t m = va_arg(ap, int); va_end(ap);
    REAL(openat64); return real_openat64(dir, map(path, b), flags, m);
}
int creat(const char *path, mode_t m) { char b[PATH_MAX]; REAL(creat); return real_creat(map(path, b), m); }

int stat(const char *path, struct stat *st)
{
    char b[PATH_MAX]; REAL(stat); const char *p = map(path, b);
    return fake_stat(p, real_stat(p, st), &st->st_mode);
}
int stat64(const char *path, struct stat64 *st)
{
    char b[PATH_MAX]; REAL(stat64); const char *p = map(path, b);
    return fake_stat(p, real_stat64(p, st), &st->st_mode);
}
int lstat(const char *path, struct stat *st)
{
    char b[PATH_MAX]; REAL(lstat); const char *p = map(path, b);
    return fake_stat(p, real_lstat(p, st), &st->st_mode);
}
int lstat64(const char *path, struct stat64 *st)
{
    char b[PATH_MAX]; REAL(lstat64); const char *p = map(path, b);
    return fake_stat(p, real_lstat64(p, st), &st->st_mode);
}
int fstatat(int dir, const char *path, struct stat *st, int flags)
{
    char b[PATH_MAX]; REAL(fstatat); const char *p = map(path, b);
    return fake_stat(p, real_fstatat(dir, p, st, flags), &st->st_mode);
}
int fstatat64(int dir, const char *path, struct stat64 *st, int flags)
{
    char b[PATH_MAX]; REAL(fstatat64); const char *p = map(path, b);
    return fake_stat(p, real_fstatat64(dir, p, st, flags), &st->st_mode);
}
int __xstat(int ver, const char *path, struct stat *st);
int __xstat(int ver, const char *path, struct stat *st)
{
    char b[PATH_MAX]; REAL(__xstat); const char *p = map(path, b);
    return fake_stat(p, real___xstat(ver, p, st), &st->st_mode);
}
int __lxstat(int ver, const char *path, struct stat *st);
int __lxstat(int ver, const char *path, struct stat *st)
{
    char b[PATH_MAX]; REAL(__lxstat); const char *p = map(path, b);
    return fake_stat(p, real___lxstat(ver, p, st), &st->st_mode);
}

int access(const char *path, int mode)
{
    char b[PATH_MAX]; REAL(access); const char *p = map(path, b);
    if (is_associated(p) && (url_of(p) || real_access(p, F_OK) == 0)) return 0;
    return real_access(p, mode);
}
int faccessat(int dir, const char *path, int mode, int flags)
{
    char b[PATH_MAX]; REAL(faccessat); const char *p = map(path, b);
    if (is_associated(p) && (url_of(p) || real_faccessat(dir, p, F_OK, flags) == 0)) return 0;
    return real_faccessat(dir, p, mode, flags);
}

int mkdir(const char *path, mode_t m)
{
    char b[PATH_MAX]; REAL(mkdir); const char *p = map(path, b);
    if (p == b) {
        for (char *s = b + 1; *s; s++) {
            if (*s != '/') continue;
            *s = 0; real_mkdir(b, m); *s = '/';
        }
    }
    return real_mkdir(p, m);
}
int rmdir(const char *path) { char b[PATH_MAX]; REAL(rmdir); return real_rmdir(map(path, b)); }
int unlink(const char *path) { char b[PATH_MAX]; REAL(unlink); return real_unlink(map(path, b)); }
int chmod(const char *path, mode_t m) { char b[PATH_MAX]; REAL(chmod); return real_chmod(map(path, b), m); }
int rename(const char *from, const char *to)
{
    char b1[PATH_MAX], b2[PATH_MAX]; REAL(rename); return real_rename(map(from, b1), map(to, b2));
}
int utime(const char *path, const struct utimbuf *t) { char b[PATH_MAX]; REAL(utime); return real_utime(map(path, b), t); }
int utimes(const char *path, const struct timeval t[2]) { char b[PATH_MAX]; REAL(utimes); return real_utimes(map(path, b), t); }
DIR *opendir(const char *path) { char b[PATH_MAX]; REAL(opendir); return real_opendir(map(path, b)); }
char *realpath(const char *path, char *out) { char b[PATH_MAX]; REAL(realpath); return real_realpath(map(path, b), out); }

int execve(const char *path, char *const argv[], char *const envp[])
{
    char b[PATH_MAX]; REAL(execve); const char *p = map(path, b);
    const char *handler = getenv("PCSTAT_OPEN");
    if (handler && is_associated(p)) {
        char url[PATH_MAX];
        const char *target = p, *u = url_of(p);
        if (u) {
            /* Mono looked the URL up as a file and folded its "//": give it back. */
            const char *rest = strchr(u, '/');
            while (*rest == '/') rest++;
            size_t scheme = strchr(u, ':') - u;
            snprintf(url, sizeof url, "%.*s://%s", (int)scheme, u, rest);
            target = url;
        }
        char *const args[] = { "sh", (char *)handler, (char *)target, NULL };
        return real_execve("/bin/sh", args, envp);
    }
    const char *names = getenv("PCSTAT_PROCESS_NAMES"), *base = strrchr(p, '/');
    base = base ? base + 1 : p;
    if (names && !strncmp(base, "mono", 4)) {
        for (int i = 1; argv[i]; i++) {
            size_t n = strlen(argv[i]);
            if (n <= 4 || strcasecmp(argv[i] + n - 4, ".exe")) continue;
            const char *assembly = argv[i];
            for (const char *c = argv[i]; *c; c++)
                if (*c == '/' || *c == '\\') assembly = c + 1;
            char named[PATH_MAX];
            snprintf(named, sizeof named, "%s/%.*s", names, (int)strlen(assembly) - 4, assembly);
            REAL(access);
            if (real_access(named, X_OK) == 0) return real_execve(named, argv, envp);
            break;
        }
    }
    return real_execve(p, argv, envp);
}
