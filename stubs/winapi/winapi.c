/*
 * Stand-in for the Windows API calls that Common makes (kernel32's private-profile ini functions,
 * user32's GetDC/ReleaseDC and gdi32's GetDeviceCaps), for running under Mono on Linux.
 * Common.dll.config maps kernel32, user32.dll and gdi32.dll to this library.
 */
#include <ctype.h>
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_LINES 4096
#define LINE_LEN 1024

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Reads the file into lines; returns the count, or -1 when it can't be opened. */
static int read_lines(const char *path, char lines[][LINE_LEN])
{
    FILE *f = fopen(path, "r");
    int n = 0;
    if (!f) return -1;
    while (n < MAX_LINES && fgets(lines[n], LINE_LEN, f)) {
        lines[n][strcspn(lines[n], "\r\n")] = '\0';
        n++;
    }
    fclose(f);
    return n;
}

/* Is the line the header of the section? */
static int is_section(const char *line, const char *section)
{
    char buf[LINE_LEN], *s, *close;
    strcpy(buf, line);
    s = trim(buf);
    if (*s != '[' || !(close = strchr(s, ']'))) return 0;
    *close = '\0';
    return section && strcasecmp(trim(s + 1), section) == 0;
}

/* Returns the value of the line when it holds the key, else NULL; buf keeps the text. */
static char *key_value(const char *line, const char *key, char *buf)
{
    char *eq;
    strcpy(buf, line);
    eq = strchr(buf, '=');
    if (!eq) return NULL;
    *eq = '\0';
    return strcasecmp(trim(buf), key) == 0 ? trim(eq + 1) : NULL;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    static char lines[MAX_LINES][LINE_LEN];
    char buf[LINE_LEN];
    const char *value = def ? def : "";
    int n = read_lines(path, lines), i, in_section = 0;
    size_t len;

    for (i = 0; i < n; i++) {
        char *v, *s = trim(strcpy(buf, lines[i]));
        if (*s == '[') { in_section = is_section(lines[i], section); continue; }
        if (in_section && key && (v = key_value(lines[i], key, buf)) != NULL) {
            len = strlen(v);
            if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) { v[len - 1] = '\0'; v++; }
            value = v;
            break;
        }
    }
    if (size <= 0) return 0;
    len = strlen(value);
    if (len > (size_t)size - 1) len = size - 1;
    memcpy(ret, value, len);
    ret[len] = '\0';
    return (long)len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    static char lines[MAX_LINES][LINE_LEN];
    char buf[LINE_LEN];
    int n = read_lines(path, lines), i, start = -1, end = -1, found = -1, after = -1;
    FILE *f;

    if (!section) return 0;
    if (n < 0) n = 0;
    for (i = 0; i < n; i++) {
        char *s = trim(strcpy(buf, lines[i]));
        if (*s == '[') {
            if (start >= 0 && end < 0) end = i;
            if (start < 0 && is_section(lines[i], section)) after = start = i;
        } else if (start >= 0 && end < 0 && *s) {
            after = i;                                       /* last line of the section that is not blank */
            if (key && found < 0 && key_value(lines[i], key, buf)) found = i;
        }
    }

    if (!(f = fopen(path, "w"))) return 0;
    for (i = 0; i < n; i++) {
        if (!key && start >= 0 && i >= start && (end < 0 || i < end)) continue; /* key NULL: drop the section */
        if (i == found) {
            if (val) fprintf(f, "%s=%s\n", key, val);                          /* val NULL: drop the key */
            continue;
        }
        fprintf(f, "%s\n", lines[i]);
        if (i == after && found < 0 && key && val) fprintf(f, "%s=%s\n", key, val);
    }
    if (start < 0 && key && val) fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    fclose(f);
    return 1;
}

/* Screen figures: the X display's size; the physical and the logical resolution are the same there. */
enum { HORZRES = 8, VERTRES = 10, LOGPIXELSX = 88, LOGPIXELSY = 90, DESKTOPVERTRES = 117, DESKTOPHORZRES = 118 };

static void *x11(const char *name)
{
    static void *lib;
    if (!lib) lib = dlopen("libX11.so.6", RTLD_LAZY);
    return lib ? dlsym(lib, name) : NULL;
}

void *GetDC(void *hwnd)
{
    void *(*open_display)(const char *) = (void *(*)(const char *))x11("XOpenDisplay");
    (void)hwnd;
    return open_display ? open_display(NULL) : NULL;
}

int GetDeviceCaps(void *hdc, int index)
{
    int (*width)(void *, int) = (int (*)(void *, int))x11("XDisplayWidth");
    int (*height)(void *, int) = (int (*)(void *, int))x11("XDisplayHeight");
    int (*screen)(void *) = (int (*)(void *))x11("XDefaultScreen");
    if (!hdc || !width || !height || !screen) return 0;
    switch (index) {
    case HORZRES: case DESKTOPHORZRES: return width(hdc, screen(hdc));
    case VERTRES: case DESKTOPVERTRES: return height(hdc, screen(hdc));
    case LOGPIXELSX: case LOGPIXELSY: return 96;
    default: return 0;
    }
}

void *ReleaseDC(void *hwnd, void *hdc)
{
    int (*close_display)(void *) = (int (*)(void *))x11("XCloseDisplay");
    (void)hwnd;
    if (hdc && close_display) close_display(hdc);
    return (void *)1;
}
