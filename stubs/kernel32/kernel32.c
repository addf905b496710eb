/* Stand-in for the Windows kernel32 calls that part 009 makes through DllImport("kernel32"):
 * GetPrivateProfileString and WritePrivateProfileString, which read and write real INI files, and
 * GetShortPathName. Built with gcc into libkernel32.so beside the assemblies, where Mono finds it.
 * Mono hands strings over as UTF-8 char*; a path's backslashes are taken as folder separators.
 */
#include <ctype.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

/* Section, key and values come as zero-terminated byte strings, as the Windows API takes them. */
static char *arg(const unsigned char *p)
{
    return p == NULL ? NULL : strdup((const char *)p);
}

static char *unix_path(const char *path)
{
    char *s = strdup(path), *c;
    for (c = s; *c; c++)
        if (*c == '\\')
            *c = '/';
    return s;
}

static char *trim(char *s)
{
    char *e = s + strlen(s);
    while (*s && isspace((unsigned char)*s))
        s++;
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* The file as lines, without their line ends. */
struct ini { char **lines; int count; };

static void ini_load(const char *path, struct ini *ini)
{
    ini->lines = NULL;
    ini->count = 0;
    FILE *f = fopen(path, "rb");
    if (f == NULL)
        return;
    char *line = NULL;
    size_t cap = 0;
    ssize_t n;
    while ((n = getline(&line, &cap, f)) >= 0) {
        while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r'))
            line[--n] = 0;
        ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
        ini->lines[ini->count++] = strdup(line);
    }
    free(line);
    fclose(f);
}

static void ini_free(struct ini *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    free(ini->lines);
}

/* The section name of a "[name]" line, or NULL; the result is to be freed. */
static char *section_of(const char *line)
{
    char *s = strdup(line), *t = trim(s), *e;
    if (*t != '[' || (e = strchr(t, ']')) == NULL) {
        free(s);
        return NULL;
    }
    *e = 0;
    char *name = strdup(trim(t + 1));
    free(s);
    return name;
}

static int is_header(const char *line)
{
    char *name = section_of(line);
    int header = name != NULL;
    free(name);
    return header;
}

/* The key of a "key=value" line, or NULL; the result is to be freed. */
static char *key_of(const char *line)
{
    const char *eq = strchr(line, '=');
    if (eq == NULL)
        return NULL;
    char *s = strndup(line, eq - line), *k = strdup(trim(s));
    free(s);
    return k;
}

/* The index of the section's header line, or -1. Names match without regard to case. */
static int find_section(struct ini *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++) {
        char *name = section_of(ini->lines[i]);
        int found = name != NULL && strcasecmp(name, section) == 0;
        free(name);
        if (found)
            return i;
    }
    return -1;
}

/* One past the section's last line. */
static int section_end(struct ini *ini, int header)
{
    int i = header + 1;
    while (i < ini->count && !is_header(ini->lines[i]))
        i++;
    return i;
}

static int find_key(struct ini *ini, int header, const char *key)
{
    int end = section_end(ini, header);
    for (int i = header + 1; i < end; i++) {
        char *k = key_of(ini->lines[i]);
        int found = k != NULL && strcasecmp(k, key) == 0;
        free(k);
        if (found)
            return i;
    }
    return -1;
}

/* Copies one string, cut to size - 1 bytes, and returns the bytes copied without the zero. */
static int copy_string(const char *s, unsigned char *ret, int size)
{
    int n = (int)strlen(s);
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, s, n);
    ret[n] = 0;
    return n;
}

/* Copies names each followed by a zero, and one more zero at the end. Cut short, the last name
 * is followed by two zeros and size - 2 is returned. */
static int copy_names(char **names, int count, unsigned char *ret, int size)
{
    int n = 0;
    if (size < 2) {
        ret[0] = 0;
        return 0;
    }
    for (int i = 0; i < count; i++) {
        int len = (int)strlen(names[i]);
        if (n + len + 1 > size - 1) {
            memcpy(ret + n, names[i], size - 2 - n);
            ret[size - 2] = ret[size - 1] = 0;
            return size - 2;
        }
        memcpy(ret + n, names[i], len);
        n += len;
        ret[n++] = 0;
    }
    ret[n] = 0;
    return n;
}

/* Writes the value, the default when the key or file is missing (with trailing blanks cut), the
 * section names when section is NULL, or the section's keys when key is NULL. Returns the bytes
 * copied, without the terminating zero. */
int GetPrivateProfileString(const unsigned char *section, const unsigned char *key,
                            const unsigned char *def, unsigned char *ret, int size,
                            const char *file)
{
    if (ret == NULL || size <= 0)
        return 0;
    char *s = arg(section), *k = arg(key), *d = arg(def), *path = unix_path(file);
    struct ini ini;
    ini_load(path, &ini);
    int header = s != NULL ? find_section(&ini, s) : -1, result;
    if (s == NULL || k == NULL) {
        char **names = malloc((ini.count + 1) * sizeof(char *));
        int count = 0;
        if (s == NULL) {
            for (int i = 0; i < ini.count; i++)
                if ((names[count] = section_of(ini.lines[i])) != NULL)
                    count++;
        } else if (header >= 0) {
            int end = section_end(&ini, header);
            for (int i = header + 1; i < end; i++)
                if ((names[count] = key_of(ini.lines[i])) != NULL)
                    count++;
        }
        result = copy_names(names, count, ret, size);
        while (count > 0)
            free(names[--count]);
        free(names);
    } else {
        int line = header >= 0 ? find_key(&ini, header, k) : -1;
        if (line >= 0) {
            char *v = trim(strchr(ini.lines[line], '=') + 1);
            size_t n = strlen(v);
            /* A value in matching quotes loses them. */
            if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) {
                v[n - 1] = 0;
                v++;
            }
            result = copy_string(v, ret, size);
        } else {
            char *dv = d != NULL ? d : "";
            size_t n = strlen(dv);
            while (n > 0 && dv[n - 1] == ' ')
                dv[--n] = 0;
            result = copy_string(dv, ret, size);
        }
    }
    ini_free(&ini);
    free(s);
    free(k);
    free(d);
    free(path);
    return result;
}

/* Sets a key (adding the section and the file when missing), deletes the key when val is NULL,
 * or the whole section when key is NULL. The file's folder must exist. Nonzero on success. */
int WritePrivateProfileString(const unsigned char *section, const unsigned char *key,
                              const unsigned char *val, const char *file)
{
    if (section == NULL)
        return key == NULL && val == NULL;
    char *s = arg(section), *k = arg(key), *v = arg(val), *path = unix_path(file);
    struct ini ini;
    ini_load(path, &ini);
    int header = find_section(&ini, s), from = -1, to = -1;
    char *entry = NULL;
    if (k == NULL) {
        if (header >= 0) {
            from = header;
            to = section_end(&ini, header);
        }
    } else {
        int line = header >= 0 ? find_key(&ini, header, k) : -1;
        if (v == NULL) {
            if (line >= 0) {
                from = line;
                to = line + 1;
            }
        } else {
            entry = malloc(strlen(k) + strlen(v) + 2);
            sprintf(entry, "%s=%s", k, v);
            if (line >= 0) {
                free(ini.lines[line]);
                ini.lines[line] = entry;
            } else {
                /* A new key goes after the section's last non-blank line; a new section at the end. */
                int at = ini.count, add = 1;
                if (header >= 0) {
                    at = section_end(&ini, header);
                    while (at > header + 1 && *trim(ini.lines[at - 1]) == 0)
                        at--;
                } else {
                    add = 2;
                }
                ini.lines = realloc(ini.lines, (ini.count + add) * sizeof(char *));
                memmove(ini.lines + at + add, ini.lines + at, (ini.count - at) * sizeof(char *));
                if (header < 0) {
                    ini.lines[at] = malloc(strlen(s) + 3);
                    sprintf(ini.lines[at], "[%s]", s);
                }
                ini.lines[at + add - 1] = entry;
                ini.count += add;
            }
        }
    }
    int ok = 0;
    FILE *f = fopen(path, "wb");
    if (f != NULL) {
        for (int i = 0; i < ini.count; i++)
            if (i < from || i >= to)
                fprintf(f, "%s\r\n", ini.lines[i]);
        ok = fclose(f) == 0;
    }
    ini_free(&ini);
    free(s);
    free(k);
    free(v);
    free(path);
    return ok;
}

/* Linux keeps no 8.3 names, so an existing path is its own short name. Returns its length, or the
 * size needed (with the zero) when the buffer is too small; 0 with the error set when the path is
 * missing (ERROR_FILE_NOT_FOUND, 2) or NULL (ERROR_INVALID_PARAMETER, 87). */
int GetShortPathName(const char *longPath, char *shortPath, int bufSize)
{
    struct stat st;
    if (longPath == NULL) {
        errno = 87;
        return 0;
    }
    char *path = unix_path(longPath);
    int exists = stat(path, &st) == 0;
    free(path);
    if (!exists) {
        errno = 2;
        return 0;
    }
    int n = (int)strlen(longPath);
    if (shortPath == NULL || n + 1 > bufSize)
        return n + 1;
    memcpy(shortPath, longPath, n + 1);
    return n;
}
