/*
 * Holds process-wide configuration in static fields and resets it with SetupDefaults.
 * SetupDefaults fills all 32 pad slots with fresh entries marked empty, sizes the keyboard and
 * mouse button arrays, clears the loaded-config flag, and sets sensitivity, field-of-view and
 * sound-device defaults.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

public class GlobalDefs
{
    public static Guid GUID_KEYBOARD = new Guid("11111111-1111-1111-1111-111111111111");
    public static Guid GUID_XBOX =     new Guid("22222222-2222-2222-2222-222222222222");
    public static Guid GUID_PS3 =      new Guid("33333333-3333-3333-3333-333333333333");
    public static Guid GUID_NULL =     new Guid("00000000-0000-0000-0000-000000000000");
    public static Guid GUID_NONE =     new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");
    
    public static SoundCardInfo g_SoundConfig = new SoundCardInfo();
    public static InputAudioDevice g_InputSoundConfig = new InputAudioDevice();
    public static OuputAdapterInfo g_GraphicsConfig = new OuputAdapterInfo();
    public static SystemConfigFile g_SystemConfigFile = new SystemConfigFile();
    public static List<sGraphicsDevice> g_DefaultGraphicsCFGList = new List<sGraphicsDevice>();
    public static KeyboardConfig g_KeyboardConfig = new KeyboardConfig();
    /// <summary>
    /// Fixed at 32 slots; g_NumPadSaveData counts the slots in use and starts at zero.
    /// </summary>
    public static PadSaveData[] g_PadSaveData = new PadSaveData[32];
    public static int g_NumPadSaveData = 0;
    public static bool g_bLoadedUserConfig = false;
    public static int g_XboxSensitivity = 0;

    public static void SetupDefaults()
    {
        // The bound of 32 must match the array length above, or indexing past it throws.
        for (int i = 0; i < 32; i++)
        {
            g_PadSaveData[i] = new PadSaveData();
            g_PadSaveData[i].Initialise();
            // GUID_NULL marks a slot as holding no device.
            g_PadSaveData[i].m_ProductGuid = GlobalDefs.GUID_NULL;
        }

        g_NumPadSaveData = 0;
        
        // Both arrays share the MAX_BUTTONS length, so one button index works for keyboard and
        // mouse; any earlier bindings are discarded.
        g_KeyboardConfig.m_KeyboardButtons = new UInt32[(int)KeyCaps.InputDataKey.MAX_BUTTONS];
        g_KeyboardConfig.m_MouseButtons =    new Int32[(int)KeyCaps.InputDataKey.MAX_BUTTONS];
        g_bLoadedUserConfig = false;

        g_XboxSensitivity = 4;

        // The graphics page sets the fields of view only when there is an adapter; without one
        // these are saved, and a saved value outside the sliders' 20..80 would throw on the next
        // start.
        g_SystemConfigFile.m_FOVGame = 38;
        g_SystemConfigFile.m_FOVAim = 26;

        // All three sound fields start as the text "None".
        g_SoundConfig.mDisplayName = "None";
        g_SoundConfig.DeviceName= "None";
        g_SoundConfig.DeviceID= "None";
    }
}
