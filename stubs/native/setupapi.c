/* Stand-in for the setupapi.dll functions that Camera.DeviceHelper and DeviceManagerControl.exe
   call: the Camera device class holds the stand-in cameras of devices.h (other classes are empty),
   and a property change (DIF_PROPERTYCHANGE) enables or disables one of them. */
#include <stdint.h>
#include "devices.h"

typedef struct { uint32_t cbSize; unsigned char ClassGuid[16]; uint32_t DevInst; void *Reserved; } SP_DEVINFO_DATA;
typedef struct { uint32_t cbSize; uint32_t InstallFunction; uint32_t StateChange; uint32_t Scope; uint32_t HwProfile; } SP_PROPCHANGE_PARAMS;

#define CAMERAS ((void *)1)
#define EMPTY ((void *)2)
#define DIF_PROPERTYCHANGE 0x12
#define DICS_ENABLE 1

/* {ca3e7ab9-b4c3-4ae6-8251-579ef933890f}, the Camera class, as it lies in memory. */
static const unsigned char camera_class[16] = { 0xb9, 0x7a, 0x3e, 0xca, 0xc3, 0xb4, 0xe6, 0x4a, 0x82, 0x51, 0x57, 0x9e, 0xf9, 0x33, 0x89, 0x0f };
static uint32_t state_change[MAX_DEVICES];

void *SetupDiGetClassDevsW(const unsigned char *classGuid, const void *enumerator, void *hwndParent, uint32_t flags)
{
    load_devices();
    return classGuid && memcmp(classGuid, camera_class, 16) == 0 ? CAMERAS : EMPTY;
}

int SetupDiEnumDeviceInfo(void *set, uint32_t index, SP_DEVINFO_DATA *data)
{
    if (set != CAMERAS || !find_device("camera", index)) return 0;
    memcpy(data->ClassGuid, camera_class, 16);
    data->DevInst = index;
    return 1;
}

/* Every property asked for is the device's name, as a UTF-16 string. */
int SetupDiGetDeviceRegistryPropertyW(void *set, SP_DEVINFO_DATA *data, uint32_t property, uint32_t *type,
                                      uint16_t *buffer, uint32_t size, uint32_t *required)
{
    device *d = find_device("camera", data->DevInst);
    uint32_t length = d ? (uint32_t)strlen(d->name) + 1 : 0;
    if (!d) return 0;
    if (type) *type = 1;
    if (required) *required = length * 2;
    if (!buffer || size < length * 2) return 0;
    for (uint32_t i = 0; i < length; i++) buffer[i] = (unsigned char)d->name[i];
    return 1;
}

int SetupDiSetClassInstallParamsW(void *set, SP_DEVINFO_DATA *data, SP_PROPCHANGE_PARAMS *params, uint32_t size)
{
    if (data->DevInst >= MAX_DEVICES) return 0;
    state_change[data->DevInst] = params->StateChange;
    return 1;
}

int SetupDiCallClassInstaller(uint32_t function, void *set, SP_DEVINFO_DATA *data)
{
    device *d = find_device("camera", data->DevInst);
    if (function != DIF_PROPERTYCHANGE || !d) return 0;
    d->on = state_change[data->DevInst] == DICS_ENABLE;
    return save_devices();
}

int SetupDiDestroyDeviceInfoList(void *set) { return 1; }
