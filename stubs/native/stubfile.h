/* The file a stand-in keeps its list in (devices.h, accounts.h): the one named by the environment
   variable, else ~/.config/<name>. */
#include <stdio.h>
#include <stdlib.h>

static const char *stub_file(const char *variable, const char *name)
{
    static char path[4096];
    const char *file = getenv(variable);
    if (file && *file) return file;
    snprintf(path, sizeof path, "%s/.config/%s", getenv("HOME") ? getenv("HOME") : ".", name);
    return path;
}
