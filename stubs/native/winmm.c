/* Stand-in for the winmm.dll functions that Microphone calls: the wave-in devices are the
   stand-in microphones of devices.h; each one's mixer has one wave-in destination line with one
   mute control, and setting it mutes (off) or unmutes (on) that microphone. */
#include <stdint.h>
#include "devices.h"

#pragma pack(push, 1)
typedef struct { uint32_t cbStruct, dwDestination, dwSource, dwLineID, fdwLine; uint64_t dwUser;
                 uint32_t dwComponentType, cChannels, cConnections, cControls; } MIXERLINEW;
typedef struct { uint32_t cbStruct, dwControlID, dwControlType, fdwControl; } MIXERCONTROLW;
typedef struct { uint32_t cbStruct, dwLineID, dwControlType, cControls, cbmxctrl; MIXERCONTROLW *pamxctrl; } MIXERLINECONTROLSW;
typedef struct { uint32_t cbStruct, dwControlID, cChannels; uint64_t hwndOwner; uint32_t cbDetails; int32_t *paDetails; } MIXERCONTROLDETAILS;
#pragma pack(pop)

#define MMSYSERR_BADDEVICEID 2
#define MIXERR_INVALLINE 1024
#define MIXERLINE_COMPONENTTYPE_DST_WAVEIN 7
#define MIXERCONTROL_CONTROLTYPE_MUTE 0x20010002

uint32_t waveInGetNumDevs(void)
{
    uint32_t n = 0;
    load_devices();
    while (find_device("microphone", n)) n++;
    return n;
}

/* The mixer object is given as the wave-in device number (MIXER_OBJECTF_WAVEIN). */
static device *microphone(void *mixer) { return find_device("microphone", (uint32_t)(uintptr_t)mixer); }

uint32_t mixerGetLineInfoW(void *mixer, MIXERLINEW *line, uint32_t flags)
{
    load_devices();
    if (!microphone(mixer)) return MMSYSERR_BADDEVICEID;
    if (line->dwComponentType != MIXERLINE_COMPONENTTYPE_DST_WAVEIN) return MIXERR_INVALLINE;
    line->dwLineID = 0xFFFF0000;
    line->cControls = 1;
    return 0;
}

uint32_t mixerGetLineControlsW(void *mixer, MIXERLINECONTROLSW *controls, uint32_t flags)
{
    if (controls->dwControlType != MIXERCONTROL_CONTROLTYPE_MUTE) return MIXERR_INVALLINE;
    controls->pamxctrl->dwControlID = 1;
    controls->pamxctrl->dwControlType = MIXERCONTROL_CONTROLTYPE_MUTE;
    return 0;
}

uint32_t mixerSetControlDetails(void *mixer, MIXERCONTROLDETAILS *details, uint32_t flags)
{
    device *d = microphone(mixer);
    if (!d) return MMSYSERR_BADDEVICEID;
    d->on = !details->paDetails[0];
    return save_devices() ? 0 : MMSYSERR_BADDEVICEID;
}
