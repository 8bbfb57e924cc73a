/*
 * Stand-in for the Windows system DLLs kernel32 and user32, as far as the program calls them
 * through P/Invoke (008 MeteoSynWrapper, 009 IniFileHelper, ConfigurationHelper, MeteoSynModul).
 * Built as libwin32.so by gcc and mapped with Mono dllmaps ("kernel32", "kernel32.dll",
 * "user32.dll"), so the DllImport lines stay as written.
 *
 * - GetPrivateProfileString / WritePrivateProfileString read and write ini files for real:
 *   "[section]" lines, "key=value" lines, section and key names compared without case, value
 *   trimmed and freed of one pair of enclosing quotes; a missing file, section or key gives the
 *   default. Written files are UTF-8 with CRLF line ends. The A entry points take the callers'
 *   Ansi strings (UTF-8 under Mono), the W entry points UTF-16 (CharSet.Unicode); Mono tries the
 *   exact name first and then the A/W suffix, so only the suffixed names are exported.
 * - AttachConsole: the process already writes to its parent's terminal here; answers TRUE.
 * - HideCaret: there is no Win32 caret under Mono's WinForms; answers success, does nothing.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Windows paths ("C:\x\y.ini" or "dir\y.ini") may reach us; MONO_IOMAP does that mapping only
 * for managed IO, so backslashes become slashes here. */
static FILE *open_path(const char *path, const char *mode)
{
    char *p = strdup(path), *c;
    FILE *f;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    f = fopen(p, mode);
    free(p);
    return f;
}

/* The whole file as lines (without line ends). */
typedef struct { char **line; int count; } Lines;

static Lines read_lines(const char *path)
{
    Lines l = { NULL, 0 };
    FILE *f = open_path(path, "rb");
    char *buf = NULL;
    size_t cap = 0;
    ssize_t n;
    if (!f)
        return l;
    while ((n = getline(&buf, &cap, f)) >= 0) {
        while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == '\r'))
            buf[--n] = 0;
        l.line = realloc(l.line, (l.count + 1) * sizeof(char *));
        l.line[l.count++] = strdup(buf);
    }
    free(buf);
    fclose(f);
    return l;
}

static void free_lines(Lines *l)
{
    for (int i = 0; i < l->count; i++)
        free(l->line[i]);
    free(l->line);
}

/* s without leading/trailing blanks, copied into out (len bytes). */
static void trimmed(const char *s, size_t len, char *out)
{
    while (len > 0 && isspace((unsigned char)*s)) { s++; len--; }
    while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
    memcpy(out, s, len);
    out[len] = 0;
}

/* 1 if line is a "[name]" header and, when section is given, name equals it (without case). */
static int is_section(const char *line, const char *section)
{
    const char *s = line, *e;
    char *name;
    int hit;
    while (isspace((unsigned char)*s)) s++;
    if (*s != '[' || !(e = strchr(s, ']')))
        return 0;
    if (!section)
        return 1;
    name = malloc(e - s);
    trimmed(s + 1, e - s - 1, name);
    hit = !strcasecmp(name, section);
    free(name);
    return hit;
}

/* If line is "key=value", copies the trimmed key into out and returns the value's start. */
static const char *key_of(const char *line, char *out)
{
    const char *eq = strchr(line, '=');
    if (!eq)
        return NULL;
    trimmed(line, eq - line, out);
    if (out[0] == ';' || out[0] == '[' || out[0] == 0)
        return NULL;
    return eq + 1;
}

/* Index of the line "[section]", or -1. */
static int find_section(Lines *l, const char *section)
{
    for (int i = 0; i < l->count; i++)
        if (is_section(l->line[i], section))
            return i;
    return -1;
}

/* End (exclusive) of the section starting at line sec. */
static int section_end(Lines *l, int sec)
{
    int i = sec + 1;
    while (i < l->count && !is_section(l->line[i], NULL))
        i++;
    return i;
}

/* Index of the key's line inside the section starting at sec, or -1. */
static int find_key(Lines *l, int sec, const char *key)
{
    int end = section_end(l, sec);
    for (int i = sec + 1; i < end; i++) {
        char *name = malloc(strlen(l->line[i]) + 1);
        int hit = key_of(l->line[i], name) && !strcasecmp(name, key);
        free(name);
        if (hit)
            return i;
    }
    return -1;
}

/* The ini value (UTF-8) for section/key into ret (size chars incl. the terminating 0), or def.
 * Returns the number of chars copied, as GetPrivateProfileString does. */
static int get_value(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    Lines l = read_lines(file);
    const char *src = def ? def : "";
    char *value = NULL;
    int sec = find_section(&l, section), k;
    size_t len;
    if (sec >= 0 && (k = find_key(&l, sec, key)) >= 0) {
        const char *v = strchr(l.line[k], '=') + 1;
        value = malloc(strlen(v) + 1);
        trimmed(v, strlen(v), value);
        len = strlen(value);
        if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
            memmove(value, value + 1, len - 2);
            value[len - 2] = 0;
        }
        src = value;
    }
    len = strlen(src);
    if (size <= 0)
        len = 0;
    else if (len > (size_t)size - 1)
        len = size - 1;
    if (size > 0) {
        memcpy(ret, src, len);
        ret[len] = 0;
    }
    free(value);
    free_lines(&l);
    return (int)len;
}

/* Sets section/key to value (value NULL removes the key, key NULL the whole section). */
static int put_value(const char *section, const char *key, const char *value, const char *file)
{
    Lines l = read_lines(file);
    FILE *f;
    int sec = find_section(&l, section), k = -1, from = -1, to = -1, insert = -1;
    char *newline = NULL;
    if (key && value) {
        newline = malloc(strlen(key) + strlen(value) + 2);
        sprintf(newline, "%s=%s", key, value);
    }
    if (sec >= 0 && key)
        k = find_key(&l, sec, key);
    if (!key && sec >= 0) {                 /* drop the section */
        from = sec;
        to = section_end(&l, sec);
    } else if (key && !value && k >= 0) {   /* drop the key */
        from = k;
        to = k + 1;
    } else if (newline && k >= 0) {         /* replace the key's line */
        free(l.line[k]);
        l.line[k] = newline;
        newline = NULL;
    } else if (newline && sec >= 0) {       /* new key after the section's last entry */
        insert = section_end(&l, sec);
        while (insert > sec + 1 && l.line[insert - 1][0] == 0)
            insert--;
    }
    f = open_path(file, "wb");
    if (!f) {
        free(newline);
        free_lines(&l);
        return 0;
    }
    for (int i = 0; i < l.count; i++) {
        if (i == insert)
            fprintf(f, "%s\r\n", newline);
        if (i < from || i >= to)
            fprintf(f, "%s\r\n", l.line[i]);
    }
    if (insert == l.count)
        fprintf(f, "%s\r\n", newline);
    if (newline && sec < 0)                 /* new section at the end */
        fprintf(f, "[%s]\r\n%s\r\n", section, newline);
    fclose(f);
    free(newline);
    free_lines(&l);
    return 1;
}

/* ---- UTF-16 <-> UTF-8 for the W entry points ---- */

static char *utf8_of(const uint16_t *w)
{
    size_t n = 0, o = 0;
    char *s;
    if (!w)
        return NULL;
    while (w[n]) n++;
    s = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) s[o++] = (char)c;
        else if (c < 0x800) { s[o++] = 0xC0 | (c >> 6); s[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[o++] = 0xE0 | (c >> 12); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
        else { s[o++] = 0xF0 | (c >> 18); s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    }
    s[o] = 0;
    return s;
}

/* Writes UTF-8 s as UTF-16 into w (size units incl. the 0); returns the units written. */
static int utf16_into(const char *s, uint16_t *w, int size)
{
    const unsigned char *p = (const unsigned char *)s;
    int o = 0;
    if (size <= 0)
        return 0;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- > 0 && (*p & 0xC0) == 0x80)
            c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (o + 2 > size - 1) break;
            w[o++] = 0xD800 + ((c - 0x10000) >> 10);
            w[o++] = 0xDC00 + ((c - 0x10000) & 0x3FF);
        } else {
            if (o + 1 > size - 1) break;
            w[o++] = (uint16_t)c;
        }
    }
    w[o] = 0;
    return o;
}

/* ---- kernel32 ---- */

int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    return get_value(section, key, def, ret, size, file);
}

/* Declared with a long return (8 bytes) by the callers; any nonzero value is success. */
int64_t WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *file)
{
    return put_value(section, key, value, file);
}

int GetPrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *def, uint16_t *ret, int size, const uint16_t *file)
{
    char *s = utf8_of(section), *k = utf8_of(key), *d = utf8_of(def), *f = utf8_of(file);
    char *buf = malloc((size_t)(size > 0 ? size : 1) * 4 + 1);
    int n;
    get_value(s, k, d, buf, size * 4 + 1, f);
    n = utf16_into(buf, ret, size);
    free(s); free(k); free(d); free(f); free(buf);
    return n;
}

int64_t WritePrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *value, const uint16_t *file)
{
    char *s = utf8_of(section), *k = utf8_of(key), *v = utf8_of(value), *f = utf8_of(file);
    int ok = put_value(s, k, v, f);
    free(s); free(k); free(v); free(f);
    return ok;
}

int AttachConsole(int processId)
{
    (void)processId;
    return 1;
}

/* ---- user32 ---- */

int64_t HideCaret(void *hwnd)
{
    (void)hwnd;
    return 1;
}
