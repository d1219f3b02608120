using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using BinaryDomainConfiguration;
using Microsoft.DirectX.DirectInput;

public struct sSavePressInfo
{
    public enum PressType
    {
        PT_None = 0,    // We should always save a keyconfig for every button on the pad, else if we alter the button mappings then we might just load nulls if the vars had never been set aka game supports more buttons than last build
        PT_Axis,
        PT_Rotation,
        PT_Slider,
        PT_Pov,
        PT_Button,
    }

    public PressType m_Type;
    public int m_Index;

    /// <summary>
    /// Gives the same values as a default struct, since PT_None is 0.
    /// </summary>
    public void Initialise()
    {
        m_Index = 0;
        m_Type = sSavePressInfo.PressType.PT_None;
    }
};

public struct PadSaveData
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string m_PadName;

    public Guid m_ProductGuid;
    public int m_Sensitiviy;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)KeyCaps.InputDataKey.MAX_BUTTONS)]
    public sSavePressInfo[] m_KeyCofig;

    public void Initialise()
    {
        m_ProductGuid = new Guid();
        // The array length is MAX_BUTTONS, the SizeConst above.
        m_KeyCofig = new sSavePressInfo[(int)KeyCaps.InputDataKey.MAX_BUTTONS];
        for(int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
        {
            m_KeyCofig[i] = new sSavePressInfo();
        }
    }
};

//Used in the graphics step to state which mode we want to run at
public struct Resolution
{
	public int      m_Width;              //Viewport width in pixels
	public int      m_Height;             //Viewport height in pixels
	public int      m_Refresh;            //Refresh rate in Hz

    public Resolution(int w, int h, int r)
    {
        this.m_Width = w;
        this.m_Height = h;
        this.m_Refresh = r;
    }

    public string DisplayName
    {
        // Gives text such as "1920 x 1080 @ 60Hz".
        get { return m_Width + " x " + m_Height + " @ " + m_Refresh + "Hz"; }
    }

} ;



//Used to record the data we need for antialias
public struct Antialias
{
    public int m_AALevel;

    public string DisplayName
    {
        get 
        {
            // A level of 0 shows as "None" and 4 shows as "x4".
            if (m_AALevel == 0)
            { return "None"; }
            else
            { return "x" + m_AALevel; }
        }
    }
};



//Used as the output of information for which device to use
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct AdapterSettings
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public Antialias[] m_AAList;

    public int m_NumberOfAA;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string m_AdapterName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
    public string m_AdapterDescription;

    public Guid m_DeviceGUID;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
    public string m_AdapterID;

    public int m_DisplayNo; // we use this for multi display stuff; -1 for proper adapters

    //-------------------------------------------

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 250)]
    public Resolution[] m_Resolutions;

    public int m_NumberOfResolutions;
    public bool m_bIntelSpecified;

    public int m_VendorId;
    public int m_DeviceId;

    public string DisplayName
    {
        get 
        {
            // A display number is appended only for entries that are not -1.
            if (m_DisplayNo == -1)
            { return m_AdapterDescription; }
            else
            { return m_AdapterDescription + " (#" + m_DisplayNo + ")"; }
        }
    }

};





//This will be sent to our game.exe
//It gathers all the information we can get from the menu about the users device setup
public class OuputAdapterInfo
{
    public Resolution m_Resolution;

    public string m_AdapterName;
    public string m_AdapaterDescription;
    public string m_AdapterID;

    public int m_AntiAlias;
    public bool m_bVSync;

    public Guid m_DeviceGuid;

    //Used for the error logging
    public int m_VendorId;
    public int m_DeviceId;

    public int m_Reflection;
    public int m_SSAO;
    public int m_Shadow;
    public int m_Windowed;
    public int m_MotionBlur;
    public int m_InputDisplayIcon;
    public int m_AxisInversion;

    public int m_ControlLayout;

    public int m_Vibration;

    public OuputAdapterInfo()
    {
    }
};




// Stuff for audio setup
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct SoundCardInfo
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string DeviceID;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string DeviceName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string mDisplayName;

    public string DisplayName
    {
        get { return mDisplayName; }
    }
}

//Used as the output of information for which device to use
public struct InputAudioDevice
{
    public Guid AudioGuid;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
    public string m_Description;

    public string DisplayName
    {
        get
        {
            return m_Description;
        }
    }

};



public class KeyCaps
{
    /// <summary>
    /// A single instance is created eagerly when the class is first used.
    /// </summary>
    public static KeyCaps m_Instance = new KeyCaps();

    /// <summary>
    /// The game's way in: KeyCapSheet.GetKeyName names keys through the first attached keyboard,
    /// as the Input page does.
    /// </summary>
    public void InitialiseKeyCap()
    {
        foreach (DeviceInstance di in Manager.GetDevices(DeviceClass.Keyboard, EnumDevicesFlags.AttachedOnly))
        {
            BD_Keyboard.g_Keyboard = new BD_Keyboard(new Device(di.InstanceGuid));
            break;
        }
    }

    public enum InputDataKey
    {
        INPUT_A,            // on xbox
        INPUT_B,            // on xbox
        INPUT_X,            // on xbox
        INPUT_Y,            // on xbox
        INPUT_UP,           // on xbox
        INPUT_DOWN,         // on xbox
        INPUT_LEFT,         // on xbox
        INPUT_RIGHT,        // on xbox
        INPUT_START,        // on xbox
        INPUT_SELECT,       // on xbox
        INPUT_LB,           // on xbox
        INPUT_RB,           // on xbox
        INPUT_LT,           // on xbox
        INPUT_RT,           // on xbox
        INPUT_RUP,          // on xbox
        INPUT_RDOWN,        // on xbox
        INPUT_RLEFT,        // on xbox
        INPUT_RRIGHT,       // on xbox
        INPUT_DUP,          // on xbox
        INPUT_DDOWN,        // on xbox
        INPUT_DLEFT,        // on xbox
        INPUT_DRIGHT,       // on xbox
        MAX_BUTTONS,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KeyCapData
    {
        public uint m_XOff;             // In Pixels
        public uint m_YOff;             // In Pixels
        public uint m_Width;            // In Pixels
        public uint m_Height;           // In Pixels
        public InputDataKey m_Key;
        public KeyCapSheet.KeyCapSheetID m_Id;
        public int m_KeyId;
    }


    /// <summary>
    /// The bitmap of the last GetCap, kept locked so that the pixels it handed out stay valid.
    /// </summary>
    static System.Drawing.Bitmap m_CapBitmap;
    static System.Drawing.Imaging.BitmapData m_CapData;

    /// <summary>
    /// Draws Key in bold white, centred, into a width x height 32-bit ARGB bitmap and returns the
    /// pixel pointer and byte count through data and dataSize. The pixels stay valid until the
    /// next call.
    /// </summary>
    public static void GetCap(uint width, uint height, string Key, ref IntPtr data, ref int dataSize)
    {
        if (m_CapBitmap != null)
        {
            m_CapBitmap.UnlockBits(m_CapData);
            m_CapBitmap.Dispose();
        }

        int size = (int)height;
        FontStyle style = FontStyle.Bold;


        float FontSize = size * 4;
        Font font = new Font("Lucida Sans Unicode", FontSize, style);

        System.Drawing.Bitmap bitMap = new System.Drawing.Bitmap((int)width, (int)height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitMap);
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

        // The layout width is four times the bitmap width so the oversized first font wraps as
        // little as possible before rescaling.
        SizeF stringSize = g.MeasureString(Key, font, ((int)width) * 4, StringFormat.GenericTypographic);

        // Rescales the font so the measured text height matches the bitmap height. With height 32
        // the first font is 128pt; if that measures 150 px tall, the new size is 128 * 32 / 150,
        // about 27.3pt. An empty Key measures zero tall and keeps the first size.
        if (stringSize.Height > 0)
        {
            FontSize *= (float)size / stringSize.Height;
        }

        font.Dispose();
        font = new Font("Lucida Sans Unicode", FontSize, style);

        stringSize = g.MeasureString(Key, font, ((int)width) * 4, StringFormat.GenericTypographic);

        // The offsets go negative when the text is wider than the bitmap, so both sides are
        // clipped equally.
        g.DrawString(Key, font, System.Drawing.Brushes.White, new PointF(((float)width - stringSize.Width) / 2, ((float)height - stringSize.Height) / 2), StringFormat.GenericTypographic);

        // The text is centred, so the whole bitmap is locked. LockBits needs a rectangle inside
        // the bitmap.
        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bitMap.Width, bitMap.Height);
        rect.Height = Math.Min(rect.Height, bitMap.Height);
        rect.Width = Math.Min(rect.Width, bitMap.Width);

        // A zero-sized rectangle cannot be locked, so the whole bitmap is used instead.
        if (rect.Width == 0)
        {
            rect.Width = (int)width;
        }

        if (rect.Height == 0)
        {
            rect.Height = (int)height;
        }

        System.Drawing.Imaging.BitmapData bmpData = bitMap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, bitMap.PixelFormat);

        data = bmpData.Scan0;
        // Stride is negative for bottom-up bitmaps, hence Abs. With 64 x 32 pixels at 4 bytes
        // each, the stride is 256 and dataSize is 8192.
        dataSize = Math.Abs(bmpData.Stride) * bitMap.Height;

        m_CapBitmap = bitMap;
        m_CapData = bmpData;
        font.Dispose();
        g.Dispose();

    }
}
