using System;
using System.Runtime.InteropServices;

//The user's saved settings, as the native library reads and writes them
[StructLayout(LayoutKind.Sequential)]
public struct SystemConfigFile
{
    // Graphics
    public Guid m_GraphicsDeviceGuid;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
    public string m_AdapterID;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
    public string m_GraphicsAdapaterDescription;

    public int m_Width;
    public int m_Height;
    public int m_Refresh;
    public int m_AntiAlias;
    public int m_Shadow;
    public int m_SSAO;
    public int m_Windowed;
    public int m_MotionBlur;
    public bool m_bVSync;
    public int m_FOVGame;
    public int m_FOVAim;

    // Input
    public int m_InputDisplayIcon;
    public int m_AxisInversion;
    public int m_ControlLayout;
    public int m_Vibration;

    // Audio
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string m_AudioAdapterName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
    public string m_InputAudioAdapterDescription;

    public int m_Volume;

    // Language
    public int m_VoiceLanguage;
};

//One row of the per-card graphics defaults
[StructLayout(LayoutKind.Sequential)]
public struct sGraphicsDevice
{
    public int m_VendorId;
    public int m_DeviceId;
    public int m_Width;
    public int m_Height;
    public int m_Refresh;
    public int m_AA;
    public int m_Shadow;
    public int m_Ssao;
    public int m_Motionblur;
    public int m_Windowed;
    public int m_Vsync;
};

//Keyboard and mouse bindings, one entry per KeyCaps.InputDataKey
[StructLayout(LayoutKind.Sequential)]
public class KeyboardConfig
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)KeyCaps.InputDataKey.MAX_BUTTONS)]
    public UInt32[] m_KeyboardButtons;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)KeyCaps.InputDataKey.MAX_BUTTONS)]
    public Int32[] m_MouseButtons;

    public int m_MouseSensitivity;
};

//One input of a device: a key, or a pad's button, axis, rotation, slider or POV direction
[StructLayout(LayoutKind.Sequential)]
public class sPressInfo
{
    // Numbered as sSavePressInfo.PressType, since saved bindings are cast between the two.
    public enum PressType
    {
        PT_None = 0,
        PT_Axis,
        PT_Rotation,
        PT_Slider,
        PT_Pov,
        PT_Button,
    }

    public PressType m_Type;
    public int m_Index;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string m_tszName;
};

//An input device for the Input page's drop-down
[StructLayout(LayoutKind.Sequential)]
public class PadInfo
{
    public enum PAD_TYPE
    {
        PAD_TYPE_KEYBOARD = 0,
        PAD_TYPE_XBOX,
        PAD_TYPE_PS3,
        PAD_TYPE_LEGACY,
    }

    public Guid mProductGuid;
    public Guid mInstanceGuid;
    public PAD_TYPE mPadType;
    public int mInstanceID;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string mProductName;

    public string DisplayName
    {
        get { return mProductName; }
    }
};
