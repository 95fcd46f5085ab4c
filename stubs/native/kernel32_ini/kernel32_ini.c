/*
 * Stand-in for the ini calls of KERNEL32.DLL that 001_Installer's clsIniFile makes:
 * GetPrivateProfileStringA, GetPrivateProfileIntA and WritePrivateProfileStringA.
 * Built as libKERNEL32.so beside Installer.exe (a dllmap in Installer.exe.config points
 * KERNEL32.DLL at it).
 *
 * Mono hands "Ansi" strings over as UTF-8; the ini files are Shift-JIS (CP932). Names and
 * values are converted with iconv where they meet the file, and every line that is not
 * changed is written back byte for byte. As on Windows, section and key names match without
 * regard to case, a "\" in the file name is a path separator and the file name's case need
 * not match the file on disk.
 */
#include <ctype.h>
#include <dirent.h>
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Converts between encodings; returns a malloc'd string (a copy when iconv fails). */
static char *conv(const char *s, const char *to, const char *from)
{
    size_t inleft = strlen(s), outleft = inleft * 3 + 1;
    char *out = malloc(outleft), *o = out, *in = (char *)s;
    iconv_t cd = iconv_open(to, from);
    if (cd == (iconv_t)-1 || iconv(cd, &in, &inleft, &o, &outleft) == (size_t)-1) {
        if (cd != (iconv_t)-1) iconv_close(cd);
        free(out);
        return strdup(s);
    }
    iconv_close(cd);
    *o = 0;
    return out;
}

/* Windows-style path: "\" becomes "/", and each part is found without regard to case. */
static char *map_path(const char *name)
{
    char *p = strdup(name), *out, *part, *save = NULL;
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    out = calloc(1, strlen(p) + 2);
    if (p[0] == '/') strcpy(out, "/");
    for (part = strtok_r(p, "/", &save); part; part = strtok_r(NULL, "/", &save)) {
        const char *dirname = out[0] ? out : ".";
        char *found = NULL;
        DIR *d = opendir(dirname);
        if (d) {
            struct dirent *e;
            while ((e = readdir(d)) != NULL) {
                if (strcmp(e->d_name, part) == 0) { free(found); found = strdup(e->d_name); break; }
                if (!found && strcasecmp(e->d_name, part) == 0) found = strdup(e->d_name);
            }
            closedir(d);
        }
        if (out[0] && out[strlen(out) - 1] != '/') strcat(out, "/");
        strcat(out, found ? found : part);
        free(found);
    }
    free(p);
    return out;
}

typedef struct { char **lines; int count; } IniFile;

static void ini_read(const char *path, IniFile *ini)
{
    FILE *f = fopen(path, "rb");
    char buf[8192];
    ini->lines = NULL;
    ini->count = 0;
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static void ini_free(IniFile *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* Trimmed copy of s[0..len). */
static char *trimmed(const char *s, size_t len)
{
    while (len && isspace((unsigned char)*s)) { s++; len--; }
    while (len && isspace((unsigned char)s[len - 1])) len--;
    char *r = malloc(len + 1);
    memcpy(r, s, len);
    r[len] = 0;
    return r;
}

/* Section name of a "[name]" line, or NULL. */
static char *section_of(const char *line)
{
    const char *s = line;
    while (isspace((unsigned char)*s)) s++;
    if (*s != '[') return NULL;
    const char *e = strchr(s, ']');
    if (!e) return NULL;
    return trimmed(s + 1, e - s - 1);
}

/* Key of a "key=value" line (not a comment), or NULL; *value gets the trimmed value. */
static char *key_of(const char *line, char **value)
{
    const char *s = line, *eq;
    while (isspace((unsigned char)*s)) s++;
    if (*s == ';' || *s == 0 || !(eq = strchr(s, '='))) return NULL;
    if (value) *value = trimmed(eq + 1, strlen(eq + 1));
    return trimmed(s, eq - s);
}

/* Index of the section's header line, or -1. */
static int find_section(IniFile *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++) {
        char *name = section_of(ini->lines[i]);
        int hit = name && strcasecmp(name, section) == 0;
        free(name);
        if (hit) return i;
    }
    return -1;
}

/* End of the section that starts at header line h (index of the next header or count). */
static int section_end(IniFile *ini, int h)
{
    for (int i = h + 1; i < ini->count; i++) {
        char *name = section_of(ini->lines[i]);
        free(name);
        if (name) return i;
    }
    return ini->count;
}

static int find_key(IniFile *ini, int h, const char *key, char **value)
{
    int end = section_end(ini, h);
    for (int i = h + 1; i < end; i++) {
        char *v = NULL, *k = key_of(ini->lines[i], &v);
        int hit = k && strcasecmp(k, key) == 0;
        free(k);
        if (hit) { if (value) *value = v; else free(v); return i; }
        free(v);
    }
    return -1;
}

int GetPrivateProfileStringA(const char *app, const char *key, const char *def,
                             char *ret, int size, const char *file)
{
    IniFile ini;
    char *path = map_path(file), *sapp = app ? conv(app, "CP932", "UTF-8") : NULL;
    char *skey = key ? conv(key, "CP932", "UTF-8") : NULL, *value = NULL, *result;
    ini_read(path, &ini);
    int h = sapp ? find_section(&ini, sapp) : -1;
    if (h >= 0 && skey && find_key(&ini, h, skey, &value) >= 0) {
        /* A value in quotes is returned without them, as Windows does. */
        size_t n = strlen(value);
        if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
            memmove(value, value + 1, n - 2);
            value[n - 2] = 0;
        }
        result = conv(value, "UTF-8", "CP932");
    } else {
        result = strdup(def ? def : "");
    }
    int n = 0;
    if (size > 0) {
        n = (int)strlen(result);
        if (n > size - 1) n = size - 1;
        memcpy(ret, result, n);
        ret[n] = 0;
    }
    free(result); free(value); free(sapp); free(skey); free(path);
    ini_free(&ini);
    return n;
}

int GetPrivateProfileIntA(const char *app, const char *key, int def, const char *file)
{
    char buf[64];
    GetPrivateProfileStringA(app, key, "", buf, sizeof buf, file);
    return buf[0] ? atoi(buf) : def;
}

int WritePrivateProfileStringA(const char *app, const char *key, const char *value, const char *file)
{
    IniFile ini;
    if (!app) return 0;
    char *path = map_path(file), *sapp = conv(app, "CP932", "UTF-8");
    char *skey = key ? conv(key, "CP932", "UTF-8") : NULL;
    char *svalue = value ? conv(value, "CP932", "UTF-8") : NULL;
    char *newline = NULL;
    ini_read(path, &ini);
    int h = find_section(&ini, sapp), from = -1, to = -1;   /* lines [from, to) are replaced */

    if (!skey) {                              /* delete the section */
        if (h >= 0) { from = h; to = section_end(&ini, h); }
    } else if (h < 0) {                       /* new section at the end */
        if (svalue) {
            size_t n = strlen(sapp) + strlen(skey) + strlen(svalue) + 8;
            newline = malloc(n);
            snprintf(newline, n, "[%s]\r\n%s=%s\r\n", sapp, skey, svalue);
            from = to = ini.count;
        }
    } else {
        int k = find_key(&ini, h, skey, NULL);
        if (svalue) {
            size_t n = strlen(skey) + strlen(svalue) + 4;
            newline = malloc(n);
            snprintf(newline, n, "%s=%s\r\n", skey, svalue);
        }
        if (k >= 0) { from = k; to = k + 1; }
        else if (svalue) {                    /* new key after the section's last key line */
            int end = section_end(&ini, h), at = h + 1;
            for (int i = h + 1; i < end; i++) {
                char *k2 = key_of(ini.lines[i], NULL);
                if (k2) at = i + 1;
                free(k2);
            }
            from = to = at;
        }
    }

    int ok = 1;
    if (from >= 0) {
        FILE *f = fopen(path, "wb");
        if (!f) ok = 0;
        else {
            for (int i = 0; i < from; i++) fputs(ini.lines[i], f);
            if (newline && from > 0 && !strchr(ini.lines[from - 1], '\n')) fputs("\r\n", f);
            if (newline) fputs(newline, f);
            for (int i = to; i < ini.count; i++) fputs(ini.lines[i], f);
            fclose(f);
        }
    }
    free(newline); free(svalue); free(skey); free(sapp); free(path);
    ini_free(&ini);
    return ok;
}
