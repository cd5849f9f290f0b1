/* Stand-in for the machine's sound card behind the Windows multimedia mixer functions (winmm):
   one mixer, "StandInCard", whose recording destination has three source lines. Built as
   libwinmm.so, which Mono loads for DllImport("winmm.dll"). */
#include <stdint.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MIXERR_INVALLINE 1024
#define MIXER_GETLINEINFOF_DESTINATION 0
#define MIXER_GETLINEINFOF_SOURCE 1
#define MIXER_GETLINEINFOF_COMPONENTTYPE 3
#define MIXERLINE_COMPONENTTYPE_DST_SPEAKERS 4
#define MIXERLINE_COMPONENTTYPE_DST_WAVEIN 7

typedef struct {
    uint16_t wMid, wPid;
    uint32_t vDriverVersion;
    char szPname[32];
    uint32_t fdwSupport, cDestinations;
} MIXERCAPSA;

typedef struct {
    uint32_t cbStruct, dwDestination, dwSource, dwLineID, fdwLine;
    uintptr_t dwUser;
    uint32_t dwComponentType, cChannels, cConnections, cControls;
    char szShortName[16];
    char szName[64];
    uint32_t dwType, dwDeviceID;
    uint16_t wMid, wPid;
    uint32_t vDriverVersion;
    char szPname[32];
} MIXERLINEA;

static const char *card = "StandInCard";
/* Destination 0 plays, destination 1 records; the recording sources: */
static const char *sources[] = { "Microphone", "LineIn", "CD" };

uint32_t mixerGetNumDevs(void) { return 1; }

uint32_t mixerGetDevCapsA(uintptr_t id, MIXERCAPSA *caps, uint32_t size)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    memset(caps, 0, size);
    caps->vDriverVersion = 0x0100;
    strncpy(caps->szPname, card, sizeof caps->szPname - 1);
    caps->cDestinations = 2;
    return MMSYSERR_NOERROR;
}

static void destination(MIXERLINEA *line, uint32_t index)
{
    line->dwDestination = index;
    line->dwLineID = 0xFFFF0000u | index;
    line->dwComponentType = index == 1 ? MIXERLINE_COMPONENTTYPE_DST_WAVEIN : MIXERLINE_COMPONENTTYPE_DST_SPEAKERS;
    line->cChannels = 2;
    line->cConnections = index == 1 ? 3 : 0;
    strcpy(line->szShortName, index == 1 ? "Recording" : "Playback");
    strcpy(line->szName, index == 1 ? "Recording Control" : "Playback Control");
}

uint32_t mixerGetLineInfoA(uintptr_t mixer, MIXERLINEA *line, uint32_t flags)
{
    if (mixer != 0) return MMSYSERR_BADDEVICEID;
    switch (flags & 0xF) {
    case MIXER_GETLINEINFOF_DESTINATION:
        if (line->dwDestination > 1) return MIXERR_INVALLINE;
        destination(line, line->dwDestination);
        break;
    case MIXER_GETLINEINFOF_COMPONENTTYPE:
        if (line->dwComponentType == MIXERLINE_COMPONENTTYPE_DST_WAVEIN) destination(line, 1);
        else if (line->dwComponentType == MIXERLINE_COMPONENTTYPE_DST_SPEAKERS) destination(line, 0);
        else return MIXERR_INVALLINE;
        break;
    case MIXER_GETLINEINFOF_SOURCE:
        if (line->dwDestination != 1 || line->dwSource > 2) return MIXERR_INVALLINE;
        line->dwLineID = (line->dwSource << 16) | 1;
        line->cChannels = 1;
        strncpy(line->szShortName, sources[line->dwSource], sizeof line->szShortName - 1);
        strncpy(line->szName, sources[line->dwSource], sizeof line->szName - 1);
        break;
    default:
        return MIXERR_INVALLINE;
    }
    strncpy(line->szPname, card, sizeof line->szPname - 1);
    return MMSYSERR_NOERROR;
}
