/* Stand-in for Windows' setupapi.dll: the functions that DeviceManager calls, over the device file named by
 * STUB_DEVICE_FILE (one device a line, fields split by tabs: DeviceID, Name, "enabled" or "disabled", ...; see
 * stubs/devices.txt). SetupDiGetClassDevs lists the file's devices; DICS_ENABLE / DICS_DISABLE set by
 * SetupDiSetClassInstallParams and applied by SetupDiCallClassInstaller(DIF_PROPERTYCHANGE) are written back
 * to that device's line. Built as libsetupapi.so, which Mono loads for [DllImport("setupapi.dll")]. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DIF_PROPERTYCHANGE 0x12
#define DICS_ENABLE 1
#define DICS_DISABLE 2
#define INVALID_HANDLE_VALUE ((void *)-1)

typedef struct { uint32_t cbSize; uint8_t ClassGuid[16]; uint32_t DevInst; void *Reserved; } SP_DEVINFO_DATA;
typedef struct { uint32_t cbSize; uint32_t InstallFunction; } SP_CLASSINSTALL_HEADER;
typedef struct { SP_CLASSINSTALL_HEADER ClassInstallHeader; uint32_t StateChange; uint32_t Scope; uint32_t HwProfile; } SP_PROPCHANGE_PARAMS;

typedef struct { int count; char **ids; uint32_t *stateChange; } DeviceSet;

static const char *device_file(void)
{
    const char *path = getenv("STUB_DEVICE_FILE");
    return path ? path : "devices.txt";
}

/* The whole file, NUL-terminated, or NULL when it can't be read. */
static char *read_file(void)
{
    FILE *f = fopen(device_file(), "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(size + 1);
    size_t got = fread(text, 1, size, f);
    text[got] = '\0';
    fclose(f);
    return text;
}

static int is_device(const char *line)
{
    return line[0] != '\0' && line[0] != '#' && line[strspn(line, " \t\r")] != '\0';
}

void *SetupDiGetClassDevs(void *classGuid, const char *enumerator, void *hwndParent, uint32_t flags)
{
    char *text = read_file();
    if (!text) return INVALID_HANDLE_VALUE;
    DeviceSet *set = calloc(1, sizeof(DeviceSet));
    for (char *line = strtok(text, "\n"); line; line = strtok(NULL, "\n"))
    {
        if (!is_device(line)) continue;
        set->ids = realloc(set->ids, (set->count + 1) * sizeof(char *));
        set->stateChange = realloc(set->stateChange, (set->count + 1) * sizeof(uint32_t));
        set->ids[set->count] = strndup(line, strcspn(line, "\t\r"));
        set->stateChange[set->count++] = 0;
    }
    free(text);
    return set;
}

int SetupDiEnumDeviceInfo(void *deviceInfoSet, uint32_t memberIndex, SP_DEVINFO_DATA *deviceInfoData)
{
    DeviceSet *set = deviceInfoSet;
    if (set == INVALID_HANDLE_VALUE || memberIndex >= (uint32_t)set->count) return 0;
    deviceInfoData->DevInst = memberIndex;
    return 1;
}

int SetupDiGetDeviceInstanceId(void *deviceInfoSet, SP_DEVINFO_DATA *deviceInfoData, char *deviceInstanceId,
                               int deviceInstanceIdSize, int *requiredSize)
{
    const char *id = ((DeviceSet *)deviceInfoSet)->ids[deviceInfoData->DevInst];
    *requiredSize = (int)strlen(id) + 1;
    if (*requiredSize > deviceInstanceIdSize) return 0;
    strcpy(deviceInstanceId, id);
    return 1;
}

int SetupDiSetClassInstallParams(void *deviceInfoSet, SP_DEVINFO_DATA *deviceInfoData,
                                 SP_PROPCHANGE_PARAMS *classInstallParams, uint32_t classInstallParamsSize)
{
    ((DeviceSet *)deviceInfoSet)->stateChange[deviceInfoData->DevInst] = classInstallParams->StateChange;
    return 1;
}

/* Writes the device's new state into the third field of its line. */
int SetupDiCallClassInstaller(uint32_t installFunction, void *deviceInfoSet, SP_DEVINFO_DATA *deviceInfoData)
{
    DeviceSet *set = deviceInfoSet;
    uint32_t change = set->stateChange[deviceInfoData->DevInst];
    if (installFunction != DIF_PROPERTYCHANGE || (change != DICS_ENABLE && change != DICS_DISABLE)) return 0;
    const char *id = set->ids[deviceInfoData->DevInst];
    char *text = read_file();
    if (!text) return 0;
    char tmp[4096];
    snprintf(tmp, sizeof tmp, "%s.tmp", device_file());
    FILE *f = fopen(tmp, "wb");
    if (!f) { free(text); return 0; }
    for (char *line = text, *next; line && *line; line = next)
    {
        next = strchr(line, '\n');
        if (next) *next++ = '\0';
        char *name = strchr(line, '\t');
        char *state = name ? strchr(name + 1, '\t') : NULL;
        if (is_device(line) && state && strncmp(line, id, name - line) == 0 && id[name - line] == '\0')
        {
            char *rest = state + 1 + strcspn(state + 1, "\t");
            fprintf(f, "%.*s%s%s\n", (int)(state + 1 - line), line, change == DICS_ENABLE ? "enabled" : "disabled", rest);
        }
        else
            fprintf(f, "%s\n", line);
    }
    fclose(f);
    free(text);
    return rename(tmp, device_file()) == 0;
}

int SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
    DeviceSet *set = deviceInfoSet;
    if (set == INVALID_HANDLE_VALUE) return 0;
    for (int i = 0; i < set->count; i++) free(set->ids[i]);
    free(set->ids);
    free(set->stateChange);
    free(set);
    return 1;
}
