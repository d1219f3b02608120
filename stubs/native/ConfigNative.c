/*
 * Stand-in for the configuration tool's native library (ConfigNative.dll, built here as
 * libConfigNative.so beside the program). It exports what DllExterns declares.
 *
 * - Hardware it can't have (graphics adapters and their modes, audio outputs and inputs, an Xbox
 *   pad, legacy pads) comes from the devices file that CONFIGTOOL_DEVICES points at.
 * - A legacy pad's press is read once from the file that CONFIGTOOL_PADPRESS points at, then the
 *   file is removed.
 * - The mouse buttons are read from the X display.
 * - The user config is written to and read from the file that CONFIGTOOL_USERCONFIG points at
 *   (UserConfig.cfg in the working folder when unset).
 * - The per-card graphics defaults are read from GraphicsDefaults.csv beside this library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <X11/Xlib.h>

#define MAX_ADAPTERS 8
#define MAX_RESOLUTIONS 250
#define MAX_AUDIO 16
#define MAX_PADS 32
#define MAX_BUTTONS 22
#define MAX_DEFAULTS 64

/* sPressInfo.PressType */
enum { PT_None, PT_Axis, PT_Rotation, PT_Slider, PT_Pov, PT_Button };
#define PAD_TYPE_LEGACY 3

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } Guid;

/* The layouts below are those the managed declarations marshal to. */
#pragma pack(push, 1)
typedef struct { int width, height, refresh; } Resolution;

typedef struct
{
    int aaList[16];
    int numberOfAA;
    char adapterName[32];
    char adapterDescription[512];
    Guid deviceGuid;
    char adapterID[512];
    int displayNo;
    Resolution resolutions[MAX_RESOLUTIONS];
    int numberOfResolutions;
    int intelSpecified;
    int vendorId, deviceId;
} AdapterSettings;

typedef struct { uint16_t deviceID[256], deviceName[256], displayName[256]; } SoundCardInfo;
#pragma pack(pop)

typedef struct { Guid audioGuid; char description[100]; } InputAudioDevice;
typedef struct { Guid productGuid, instanceGuid; int padType, instanceID; char productName[260]; } PadInfo;
typedef struct { int type, index; char name[260]; } PressInfo;
typedef struct { int vendorId, deviceId, width, height, refresh, aa, shadow, ssao, motionBlur, windowed, vsync; } GraphicsDevice;

typedef struct
{
    Guid graphicsDeviceGuid;
    char adapterID[512];
    char graphicsAdapterDescription[512];
    int width, height, refresh, antiAlias, shadow, ssao, windowed, motionBlur, vsync, fovGame, fovAim;
    int inputDisplayIcon, axisInversion, controlLayout, vibration;
    char audioAdapterName[256];
    char inputAudioAdapterDescription[100];
    int volume;
    int voiceLanguage;
} SystemConfigFile;

typedef struct { uint32_t keyboardButtons[MAX_BUTTONS]; int32_t mouseButtons[MAX_BUTTONS]; int mouseSensitivity; } KeyboardConfig;
typedef struct { int type, index; } SavePressInfo;
typedef struct { char padName[260]; Guid productGuid; int sensitivity; SavePressInfo keyConfig[MAX_BUTTONS]; } PadSaveData;

/* The user config file holds this record as it is. */
typedef struct
{
    SystemConfigFile config;
    KeyboardConfig keyboard;
    PadSaveData pads[MAX_PADS];
    int numPads;
    int xboxSensitivity;
} UserConfig;

static AdapterSettings g_Adapters[MAX_ADAPTERS];
static int g_NumAdapters;
static SoundCardInfo g_AudioOutputs[MAX_AUDIO];
static int g_NumAudioOutputs;
static InputAudioDevice g_AudioInputs[MAX_AUDIO];
static int g_NumAudioInputs;
static PadInfo g_Pads[MAX_PADS];
static int g_NumPads;
static int g_HasXboxPad;
static int g_DevicesRead;

static GraphicsDevice g_Defaults[MAX_DEFAULTS];
static int g_NumDefaults = -1;

static UserConfig g_UserConfig;
static int g_UserConfigLoaded;

static Display* g_Display;
static unsigned int g_MouseMask;
static int g_MouseButtonPressed = -1;

static PressInfo g_PadPress;
static int g_PadPressInstance = -1;

static const char* const g_InputNames[] = { "None", "Axis", "Rotation", "Slider", "POV", "Button" };

static void CopyString(char* to, size_t size, const char* from)
{
    snprintf(to, size, "%s", from);
}

static void CopyWideString(uint16_t* to, size_t size, const char* from)
{
    size_t i;
    for (i = 0; i + 1 < size && from[i]; i++)
    {
        to[i] = (unsigned char)from[i];
    }
    to[i] = 0;
}

/* Reads "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}", braces optional. */
static void ParseGuid(const char* text, Guid* guid)
{
    memset(guid, 0, sizeof *guid);
    sscanf(text + (text[0] == '{'), "%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx",
           &guid->data1, &guid->data2, &guid->data3, &guid->data4[0], &guid->data4[1], &guid->data4[2],
           &guid->data4[3], &guid->data4[4], &guid->data4[5], &guid->data4[6], &guid->data4[7]);
}

/*
 * The devices file has one device a line, '#' starting a comment:
 *   adapter <vendor id> <device id> <guid> <name> <adapter id> <description>
 *   mode <width> <height> <refresh>            (a mode of the adapter above it)
 *   output <device id> <name>                  (an audio output)
 *   input <guid> <description>                 (an audio input)
 *   xbox                                       (an Xbox pad is attached)
 *   pad <instance guid> <product guid> <name>  (a legacy pad; its instance id is its place among the pads)
 */
static void ReadDevices(void)
{
    const char* path = getenv("CONFIGTOOL_DEVICES");
    FILE* file = path ? fopen(path, "r") : NULL;
    char line[1024];

    g_NumAdapters = g_NumAudioOutputs = g_NumAudioInputs = g_NumPads = g_HasXboxPad = 0;
    memset(g_Adapters, 0, sizeof g_Adapters);
    g_DevicesRead = 1;
    if (file == NULL)
    {
        return;
    }

    while (fgets(line, sizeof line, file))
    {
        char kind[16], guid1[256], guid2[256];
        int start = 0, rest = 0;

        line[strcspn(line, "\r\n")] = 0;
        if (sscanf(line, "%15s %n", kind, &start) != 1 || kind[0] == '#')
        {
            continue;
        }

        if (strcmp(kind, "adapter") == 0 && g_NumAdapters < MAX_ADAPTERS)
        {
            AdapterSettings* adapter = &g_Adapters[g_NumAdapters++];
            sscanf(line + start, "%i %i %255s %31s %511s %n", &adapter->vendorId, &adapter->deviceId, guid1,
                   adapter->adapterName, adapter->adapterID, &rest);
            ParseGuid(guid1, &adapter->deviceGuid);
            CopyString(adapter->adapterDescription, sizeof adapter->adapterDescription, line + start + rest);
            adapter->displayNo = -1;
        }
        else if (strcmp(kind, "mode") == 0 && g_NumAdapters > 0
                 && g_Adapters[g_NumAdapters - 1].numberOfResolutions < MAX_RESOLUTIONS)
        {
            AdapterSettings* adapter = &g_Adapters[g_NumAdapters - 1];
            Resolution* mode = &adapter->resolutions[adapter->numberOfResolutions++];
            sscanf(line + start, "%d %d %d", &mode->width, &mode->height, &mode->refresh);
        }
        else if (strcmp(kind, "output") == 0 && g_NumAudioOutputs < MAX_AUDIO)
        {
            SoundCardInfo* output = &g_AudioOutputs[g_NumAudioOutputs++];
            sscanf(line + start, "%255s %n", guid1, &rest);
            CopyWideString(output->deviceID, 256, guid1);
            CopyWideString(output->deviceName, 256, line + start + rest);
            CopyWideString(output->displayName, 256, line + start + rest);
        }
        else if (strcmp(kind, "input") == 0 && g_NumAudioInputs < MAX_AUDIO)
        {
            InputAudioDevice* input = &g_AudioInputs[g_NumAudioInputs++];
            sscanf(line + start, "%255s %n", guid1, &rest);
            ParseGuid(guid1, &input->audioGuid);
            CopyString(input->description, sizeof input->description, line + start + rest);
        }
        else if (strcmp(kind, "xbox") == 0)
        {
            g_HasXboxPad = 1;
        }
        else if (strcmp(kind, "pad") == 0 && g_NumPads < MAX_PADS)
        {
            PadInfo* pad = &g_Pads[g_NumPads];
            sscanf(line + start, "%255s %255s %n", guid1, guid2, &rest);
            ParseGuid(guid1, &pad->instanceGuid);
            ParseGuid(guid2, &pad->productGuid);
            CopyString(pad->productName, sizeof pad->productName, line + start + rest);
            pad->padType = PAD_TYPE_LEGACY;
            pad->instanceID = g_NumPads++;
        }
    }
    fclose(file);
}

static void ReadDevicesOnce(void)
{
    if (!g_DevicesRead)
    {
        ReadDevices();
    }
}

/* Each row: vendor id, device id, width, height, refresh, AA, shadow, SSAO, motion blur, windowed, VSync. */
static void ReadDefaults(void)
{
    Dl_info self;
    const char* slash;
    char path[4096], line[512];
    FILE* file;

    g_NumDefaults = 0;
    if (!dladdr((void*)ReadDefaults, &self) || self.dli_fname == NULL)
    {
        return;
    }
    slash = strrchr(self.dli_fname, '/');
    snprintf(path, sizeof path, "%.*sGraphicsDefaults.csv", slash ? (int)(slash + 1 - self.dli_fname) : 0, self.dli_fname);

    file = fopen(path, "r");
    if (file == NULL)
    {
        return;
    }
    while (fgets(line, sizeof line, file) && g_NumDefaults < MAX_DEFAULTS)
    {
        GraphicsDevice* row = &g_Defaults[g_NumDefaults];
        if (line[0] != '#'
            && sscanf(line, "%i , %i , %d , %d , %d , %d , %d , %d , %d , %d , %d", &row->vendorId, &row->deviceId,
                      &row->width, &row->height, &row->refresh, &row->aa, &row->shadow, &row->ssao,
                      &row->motionBlur, &row->windowed, &row->vsync) == 11)
        {
            g_NumDefaults++;
        }
    }
    fclose(file);
}

static const char* UserConfigPath(void)
{
    const char* path = getenv("CONFIGTOOL_USERCONFIG");
    return path ? path : "UserConfig.cfg";
}

/* Names an input of a pad from its type and index, such as "Button 5", "Axis 1" or "POV". */
static void NameInput(PressInfo* pressInfo)
{
    if (pressInfo->type == PT_Pov)
    {
        CopyString(pressInfo->name, sizeof pressInfo->name, g_InputNames[PT_Pov]);
    }
    else if (pressInfo->type > PT_None && pressInfo->type <= PT_Button)
    {
        snprintf(pressInfo->name, sizeof pressInfo->name, "%s %d", g_InputNames[pressInfo->type], pressInfo->index);
    }
    else
    {
        pressInfo->name[0] = 0;
    }
}

/* ---------------- User config ---------------- */

void _LoadUserConfig(SystemConfigFile* config, int* loaded)
{
    FILE* file = fopen(UserConfigPath(), "rb");

    g_UserConfigLoaded = file != NULL && fread(&g_UserConfig, sizeof g_UserConfig, 1, file) == 1;
    if (file != NULL)
    {
        fclose(file);
    }
    if (g_UserConfigLoaded)
    {
        *config = g_UserConfig.config;
    }
    *loaded = g_UserConfigLoaded;
}

void _LoadInputConfig(KeyboardConfig* keyboard, PadSaveData* pads, int* numPads, int* xboxSensitivity)
{
    if (g_UserConfigLoaded)
    {
        *keyboard = g_UserConfig.keyboard;
        memcpy(pads, g_UserConfig.pads, sizeof g_UserConfig.pads);
        *numPads = g_UserConfig.numPads;
        *xboxSensitivity = g_UserConfig.xboxSensitivity;
    }
}

void _SaveUserConfig(const SystemConfigFile* config, const KeyboardConfig* keyboard, const PadSaveData* pads, int numPads, int xboxSensitivity)
{
    FILE* file = fopen(UserConfigPath(), "wb");

    g_UserConfig.config = *config;
    g_UserConfig.keyboard = *keyboard;
    memcpy(g_UserConfig.pads, pads, sizeof g_UserConfig.pads);
    g_UserConfig.numPads = numPads;
    g_UserConfig.xboxSensitivity = xboxSensitivity;
    if (file != NULL)
    {
        fwrite(&g_UserConfig, sizeof g_UserConfig, 1, file);
        fclose(file);
    }
}

/* ---------------- Graphics ---------------- */

int _GetNumDefaultConfigs(void)
{
    if (g_NumDefaults < 0)
    {
        ReadDefaults();
    }
    return g_NumDefaults;
}

void _GetDefaultConfigAtIndex(int index, GraphicsDevice* config)
{
    *config = g_Defaults[index];
}

int _GetNumberOfAdapters(void)
{
    ReadDevicesOnce();
    return g_NumAdapters;
}

void _GetAdapterData(int index, AdapterSettings* settings)
{
    *settings = g_Adapters[index];
}

/* ---------------- Audio ---------------- */

void _Reset(void)
{
    ReadDevices();
}

int _GetNumberOfAudioDevices(void)
{
    ReadDevicesOnce();
    return g_NumAudioOutputs;
}

void _GetAudioData(int index, SoundCardInfo* info)
{
    *info = g_AudioOutputs[index];
}

int _GetNumberOfInputAudioDevices(void)
{
    ReadDevicesOnce();
    return g_NumAudioInputs;
}

void _GetInputAudioData(int index, InputAudioDevice* device)
{
    *device = g_AudioInputs[index];
}

/* ---------------- Input ---------------- */

int HasXboxPad(void)
{
    ReadDevicesOnce();
    return g_HasXboxPad;
}

int _GetPadListCount(void)
{
    ReadDevicesOnce();
    return g_NumPads;
}

void _GetPadInfo(PadInfo* pad, int index)
{
    *pad = g_Pads[index];
}

void _ResetPadLists(void)
{
    ReadDevices();
}

void _GetPadPressInfoTextGUID(PressInfo* pressInfo, Guid productGuid)
{
    (void)productGuid;
    NameInput(pressInfo);
}

/* The press file holds "<instance id> <button|axis|rotation|slider|pov> <index>". */
int _PollPad(void)
{
    const char* path = getenv("CONFIGTOOL_PADPRESS");
    FILE* file = path ? fopen(path, "r") : NULL;
    char kind[16];
    int type;

    g_PadPressInstance = -1;
    if (file == NULL)
    {
        return 0;
    }
    memset(&g_PadPress, 0, sizeof g_PadPress);
    if (fscanf(file, "%d %15s %d", &g_PadPressInstance, kind, &g_PadPress.index) != 3)
    {
        g_PadPressInstance = -1;
    }
    fclose(file);
    remove(path);

    for (type = PT_Axis; type <= PT_Button; type++)
    {
        if (strcasecmp(kind, g_InputNames[type]) == 0)
        {
            g_PadPress.type = type;
        }
    }
    NameInput(&g_PadPress);
    return g_PadPressInstance >= 0;
}

void _GetPadPressInfo(PressInfo* pressInfo, int instanceID)
{
    if (instanceID == g_PadPressInstance)
    {
        *pressInfo = g_PadPress;
        g_PadPressInstance = -1;
    }
    else
    {
        pressInfo->type = PT_None;
    }
}

int _PollMouse(void)
{
    /* DirectInput's order: 0 left, 1 right, 2 middle. */
    static const unsigned int buttonMasks[3] = { Button1Mask, Button3Mask, Button2Mask };
    Window root, child;
    int rootX, rootY, x, y, i;
    unsigned int mask;

    g_MouseButtonPressed = -1;
    if (g_Display == NULL && (g_Display = XOpenDisplay(NULL)) == NULL)
    {
        return 0;
    }
    if (!XQueryPointer(g_Display, DefaultRootWindow(g_Display), &root, &child, &rootX, &rootY, &x, &y, &mask))
    {
        return 0;
    }
    for (i = 0; i < 3; i++)
    {
        if ((mask & buttonMasks[i]) && !(g_MouseMask & buttonMasks[i]))
        {
            g_MouseButtonPressed = i;
            break;
        }
    }
    g_MouseMask = mask;
    return 1;
}

int _GetMouseButtonPressed(void)
{
    return g_MouseButtonPressed;
}
