/* Stand-in for the DRS settings library cdrs_ini.dll: DRS_GetProfileString, DRS_GetProfileInt and
 * DRS_WriteProfileString over an ini file, like the Windows profile calls. The file stays in
 * Shift-JIS; the strings the program passes and gets are UTF-8 (Mono's marshalling). A relative
 * file name is taken from the folder the program was started in ($PWD, the DRS win3 folder), as
 * the callers switch the current directory to the folder of their assembly for the call. */
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *conv(const char *from, const char *to, const char *in, size_t len)
{
    size_t outsize = len * 3 + 1, inleft = len, outleft = outsize - 1;
    char *out = calloc(outsize, 1), *ip = (char *)in, *op = out;
    iconv_t cd = iconv_open(to, from);
    while (inleft > 0 && iconv(cd, &ip, &inleft, &op, &outleft) == (size_t)-1) {
        *op++ = *ip++; inleft--; outleft--;   /* keep a byte that does not convert */
    }
    iconv_close(cd);
    return out;
}

static void path_of(const char *name, char *path, size_t size)
{
    const char *pwd = getenv("PWD");
    if (name[0] != '/' && name[0] != '\\' && pwd)
        snprintf(path, size, "%s/%s", pwd, name);
    else
        snprintf(path, size, "%s", name);
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
}

/* The file as UTF-8 text, or NULL when it cannot be read. */
static char *load(const char *name)
{
    char path[4096];
    path_of(name, path, sizeof path);
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *raw = malloc(n + 1);
    n = fread(raw, 1, n, f);
    fclose(f);
    char *text = conv("CP932", "UTF-8", raw, n);
    free(raw);
    return text;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r')) *--e = 0;
    return s;
}

/* Finds app/key in text: the start and end of the key's line and of the section, or -1. */
static void find(const char *text, const char *app, const char *key,
                 long *line_start, long *line_end, long *sec_end)
{
    *line_start = *line_end = *sec_end = -1;
    int in_app = 0;
    const char *p = text;
    while (*p) {
        const char *nl = strchr(p, '\n');
        long len = nl ? nl - p : (long)strlen(p);
        char *line = strndup(p, len), *t = trim(line);
        if (t[0] == '[') {
            char *close = strchr(t, ']');
            if (close) *close = 0;
            in_app = strcasecmp(trim(t + 1), app) == 0;
        } else if (in_app) {
            char *eq = strchr(t, '=');
            if (eq && t[0] != ';') {
                *eq = 0;
                if (strcasecmp(trim(t), key) == 0) {
                    *line_start = p - text;
                    *line_end = p - text + len + (nl ? 1 : 0);
                }
            }
        }
        if (in_app) *sec_end = p - text + len + (nl ? 1 : 0);
        free(line);
        if (!nl) break;
        p = nl + 1;
    }
}

int DRS_GetProfileString(const char *file, const char *app, const char *key, const char *def,
                         char *buf, int size)
{
    const char *val = def ? def : "";
    char *text = load(file), *copy = NULL;
    if (text) {
        long ls, le, se;
        find(text, app, key, &ls, &le, &se);
        if (ls >= 0) {
            copy = strndup(text + ls, le - ls);
            char *t = strchr(copy, '=') + 1;
            char *nl = strchr(t, '\n');
            if (nl) *nl = 0;
            val = trim(t);
        }
    }
    snprintf(buf, size, "%s", val);
    free(copy);
    free(text);
    return (int)strlen(buf);
}

int DRS_GetProfileInt(const char *file, const char *app, const char *key, int def)
{
    char buf[256];
    DRS_GetProfileString(file, app, key, "", buf, sizeof buf);
    char *end;
    long v = strtol(buf, &end, 10);
    return end == buf ? def : (int)v;
}

int DRS_WriteProfileString(const char *file, const char *app, const char *key, const char *value)
{
    char *text = load(file);
    if (!text) text = calloc(1, 1);
    long ls, le, se;
    find(text, app, key, &ls, &le, &se);
    size_t n = strlen(text) + strlen(app) + strlen(key) + strlen(value) + 16;
    char *out = calloc(n, 1);
    if (ls >= 0) {            /* replace the line */
        memcpy(out, text, ls);
        sprintf(out + ls, "%s=%s\r\n%s", key, value, text + le);
    } else if (se >= 0) {     /* add the key at the end of its section */
        memcpy(out, text, se);
        if (se > 0 && text[se - 1] != '\n') strcat(out, "\r\n");
        sprintf(out + strlen(out), "%s=%s\r\n%s", key, value, text + se);
    } else {                  /* add the section */
        strcpy(out, text);
        if (out[0] && out[strlen(out) - 1] != '\n') strcat(out, "\r\n");
        sprintf(out + strlen(out), "[%s]\r\n%s=%s\r\n", app, key, value);
    }
    char path[4096];
    path_of(file, path, sizeof path);
    char *raw = conv("UTF-8", "CP932", out, strlen(out));
    FILE *f = fopen(path, "wb");
    int ok = f != NULL;
    if (f) { fwrite(raw, 1, strlen(raw), f); fclose(f); }
    free(raw); free(out); free(text);
    return ok;
}
