/* The stand-in machine's Windows accounts behind advapi32.c (LogonUserW) and what the user types
   into the credential dialog of credui.c: a plain list kept in the file named by STUB_ACCOUNTS
   (default ~/.config/stub-accounts), one entry a line, "account <name> <password>" for each
   account and "typed <name> <password>" for the dialog's answer (a missing password is blank).
   Without the file there are no accounts and nothing is typed. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "stubfile.h"

#define NAME_MAX_CHARS 256

typedef struct { uint16_t name[NAME_MAX_CHARS]; uint16_t password[NAME_MAX_CHARS]; } credential;

/* UTF-8 to UTF-16 (the Basic Multilingual Plane), ending with a NUL. */
static void to_utf16(const char *s, uint16_t *out)
{
    const unsigned char *p = (const unsigned char *)s;
    int n = 0;
    while (*p && n < NAME_MAX_CHARS - 1) {
        if (*p < 0x80) out[n++] = *p++;
        else if ((*p & 0xE0) == 0xC0 && p[1]) { out[n++] = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if ((*p & 0xF0) == 0xE0 && p[1] && p[2]) { out[n++] = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else p++;
    }
    out[n] = 0;
}

/* The n-th entry of a kind ("account" or "typed"); 0 when there is none. */
static int find_credential(const char *kind, int n, credential *found)
{
    char line[1024], entry[16], name[512], password[512];
    FILE *f = fopen(stub_file("STUB_ACCOUNTS", "stub-accounts"), "r");
    if (!f) return 0;
    while (fgets(line, sizeof line, f)) {
        password[0] = 0;
        if (sscanf(line, " %15s %511s %511[^\r\n]", entry, name, password) < 2 || strcmp(entry, kind) != 0 || n-- > 0) continue;
        to_utf16(name, found->name);
        to_utf16(password, found->password);
        fclose(f);
        return 1;
    }
    fclose(f);
    return 0;
}

static int utf16_length(const uint16_t *s)
{
    int n = 0;
    while (s && s[n]) n++;
    return n;
}

/* Equal strings; user names, as on Windows, ignore the case of ASCII letters. */
static int utf16_equal(const uint16_t *a, const uint16_t *b, int ignoreCase)
{
    for (;; a++, b++) {
        uint16_t x = *a, y = *b;
        if (ignoreCase && x >= 'A' && x <= 'Z') x += 32;
        if (ignoreCase && y >= 'A' && y <= 'Z') y += 32;
        if (x != y) return 0;
        if (!x) return 1;
    }
}
