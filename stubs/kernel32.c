/*
 * Stand-in for Windows' kernel32 profile functions, for running SyumasGen under Mono.
 * Only GetPrivateProfileString and GetPrivateProfileInt, as Settings.ReadIniFile calls them.
 * Mono is pointed here by the dllmap in src/App.config; strings arrive as UTF-8.
 * Sections and keys match without regard to case; values are trimmed; the default is
 * given when the file, the section or the key is missing.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Copies the value of section/key in file into value (size bytes); 0 when it is missing. */
static int find_value(const char *section, const char *key, const char *file, char *value, size_t size)
{
    char line[4096];
    int in_section = 0, found = 0;
    FILE *fp = fopen(file, "r");
    if (fp == NULL) return 0;

    while (!found && fgets(line, sizeof line, fp) != NULL) {
        char *s = trim(line), *eq;
        if (*s == '[') {
            char *close = strchr(s, ']');
            if (close != NULL) *close = '\0';
            in_section = strcasecmp(trim(s + 1), section) == 0;
        } else if (in_section && *s != ';' && (eq = strchr(s, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(s), key) == 0) {
                snprintf(value, size, "%s", trim(eq + 1));
                found = 1;
            }
        }
    }
    fclose(fp);
    return found;
}

unsigned int GetPrivateProfileString(const char *appName, const char *keyName, const char *defaultValue,
                                     char *returnedString, unsigned int size, const char *fileName)
{
    char value[4096];
    const char *result = find_value(appName, keyName, fileName, value, sizeof value) ? value : defaultValue;
    if (size == 0) return 0;
    snprintf(returnedString, size, "%s", result ? result : "");
    return (unsigned int)strlen(returnedString);
}

unsigned int GetPrivateProfileInt(const char *appName, const char *keyName, int defaultValue, const char *fileName)
{
    char value[4096];
    if (!find_value(appName, keyName, fileName, value, sizeof value)) return (unsigned int)defaultValue;
    return (unsigned int)strtol(value, NULL, 10);
}
