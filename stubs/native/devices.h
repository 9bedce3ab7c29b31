/* The stand-in devices behind setupapi.c (cameras) and winmm.c (microphones): a plain list kept
   in the file named by STUB_DEVICES (default ~/.config/stub-devices), one device a line,
   "<camera|microphone> <on|off> <name>". "off" is a disabled camera or a muted microphone.
   Without the file there is one camera and one microphone, both on. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "stubfile.h"

#define MAX_DEVICES 16

typedef struct { char kind[16]; int on; char name[128]; } device;

static device devices[MAX_DEVICES];
static int device_count;

static void load_devices(void)
{
    char state[8];
    FILE *f = fopen(stub_file("STUB_DEVICES", "stub-devices"), "r");
    device_count = 0;
    if (!f) {
        devices[device_count++] = (device){ "camera", 1, "Stand-in Camera" };
        devices[device_count++] = (device){ "microphone", 1, "Stand-in Microphone" };
        return;
    }
    while (device_count < MAX_DEVICES
           && fscanf(f, " %15s %7s %127[^\n]", devices[device_count].kind, state, devices[device_count].name) == 3)
        devices[device_count++].on = strcmp(state, "on") == 0;
    fclose(f);
}

static int save_devices(void)
{
    FILE *f = fopen(stub_file("STUB_DEVICES", "stub-devices"), "w");
    if (!f) return 0;
    for (int i = 0; i < device_count; i++)
        fprintf(f, "%s %s %s\n", devices[i].kind, devices[i].on ? "on" : "off", devices[i].name);
    return fclose(f) == 0;
}

/* The n-th device of a kind, or NULL. */
static device *find_device(const char *kind, unsigned n)
{
    for (int i = 0; i < device_count; i++)
        if (strcmp(devices[i].kind, kind) == 0 && n-- == 0) return &devices[i];
    return NULL;
}
