/*
 * Stand-in for Windows' kernel32 profile functions, WritePrivateProfileString and
 * GetPrivateProfileString, which Ini.IniFile (003_gw7663Properties/src/gw7663.cs) calls. Mono on Linux
 * has no kernel32; PFN_Tool.exe.config maps "kernel32" to this library. It does what IniFile relies on:
 * writing creates the file, the [section] and the key, or replaces the key's value; reading gives the
 * key's value, or the default when the file, section or key is missing. Names compare without case.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Reads the whole file into a NUL-terminated buffer ("" when it is missing). */
static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n = 0;
    char *text;
    if (f && fseek(f, 0, SEEK_END) == 0) n = ftell(f), rewind(f);
    text = calloc(1, n + 1);
    if (f) { if (fread(text, 1, n, f) != (size_t)n) text[0] = 0; fclose(f); }
    return text;
}

/* Trims spaces at both ends of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/*
 * Finds the key's line in the section. Sets *sec_end to where the section's last line ends (NULL when
 * there is no such section) and returns the start of the key's line, or NULL.
 */
static const char *find(const char *text, const char *section, const char *key, const char **sec_end,
                        const char **value, const char **value_end)
{
    const char *line = text, *hit = NULL;
    int inside = 0;
    *sec_end = NULL;
    while (*line) {
        const char *end = strchr(line, '\n'), *s = line, *e;
        if (!end) end = line + strlen(line);
        e = end;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *n = s + 1, *ne = memchr(s, ']', e - s);
            if (inside && !hit) return NULL;
            if (!ne) ne = e;
            trim(&n, &ne);
            inside = same(n, ne, section);
            if (inside) *sec_end = *end ? end + 1 : end;
        } else if (inside) {
            const char *eq = memchr(s, '=', e - s), *k = s, *ke = eq;
            *sec_end = *end ? end + 1 : end;
            if (eq && !hit) {
                trim(&k, &ke);
                if (same(k, ke, key)) {
                    hit = line;
                    *value = eq + 1;
                    *value_end = e;
                    trim(value, value_end);
                }
            }
        }
        line = *end ? end + 1 : end;
    }
    return hit;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char *text = read_all(path);
    const char *sec_end, *value, *value_end, *hit = find(text, section, key, &sec_end, &value, &value_end);
    FILE *f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    if (hit) {
        const char *next = strchr(hit, '\n');
        fwrite(text, 1, hit - text, f);
        fprintf(f, "%s=%s\n", key, val);
        if (next) fputs(next + 1, f);
    } else if (sec_end) {
        fwrite(text, 1, sec_end - text, f);
        if (sec_end > text && sec_end[-1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(sec_end, f);
    } else {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size,
                            const char *path)
{
    char *text = read_all(path);
    const char *sec_end, *value = def, *value_end = def + strlen(def);
    int n;
    find(text, section, key, &sec_end, &value, &value_end);
    n = (int)(value_end - value);
    if (size <= 0) { free(text); return 0; }
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    free(text);
    return n;
}
