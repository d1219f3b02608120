// Stand-in for Managed DirectX's DirectInput (Microsoft.DirectX.DirectInput), which no package
// registry serves. It holds only the members the configuration tool calls. The keyboard is the X
// display's core keyboard: its state and key names are read from the display through libX11.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.DirectX.DirectInput
{
    public enum DeviceClass
    {
        Keyboard,
    }

    public enum EnumDevicesFlags
    {
        AttachedOnly,
    }

    public enum ParameterHow
    {
        ByOffset,
    }

    /// <summary>
    /// A DirectInput scan code (DIK value); no names are needed, the callers cast the codes.
    /// </summary>
    public enum Key
    {
    }

    public struct DeviceInstance
    {
        public Guid InstanceGuid;
    }

    public struct DeviceObjectInstance
    {
        public string Name;
    }

    public class DeviceList : List<DeviceInstance>
    {
    }

    public class Manager
    {
        /// <summary>
        /// The X display's core keyboard is the one attached keyboard; with no display there is none.
        /// </summary>
        static readonly Guid CoreKeyboardGuid = new Guid("6f1d2b61-0000-4000-8000-000000000001");

        public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
        {
            DeviceList list = new DeviceList();
            if (X11.Display != IntPtr.Zero)
            {
                list.Add(new DeviceInstance { InstanceGuid = CoreKeyboardGuid });
            }
            return list;
        }
    }

    public class KeyboardState
    {
        byte[] m_Keys;

        internal KeyboardState(byte[] keys)
        {
            m_Keys = keys;
        }

        public bool this[Key key]
        {
            get
            {
                int keycode = X11.ToKeycode((int)key);
                return keycode != 0 && (m_Keys[keycode >> 3] & (1 << (keycode & 7))) != 0;
            }
        }
    }

    public class Device
    {
        IntPtr m_Display = IntPtr.Zero;

        /// <summary>
        /// The core keyboard is the only device, so the instance needs no keeping.
        /// </summary>
        public Device(Guid instanceGuid)
        {
        }

        public void Acquire()
        {
            m_Display = X11.Display;
        }

        public void Unacquire()
        {
            m_Display = IntPtr.Zero;
        }

        public KeyboardState GetCurrentKeyboardState()
        {
            byte[] keys = new byte[32];
            X11.XQueryKeymap(m_Display, keys);
            return new KeyboardState(keys);
        }

        /// <summary>
        /// For the keyboard an object's offset is its scan code; its name is the key's name on the
        /// display's layout, a single character in upper case.
        /// </summary>
        public DeviceObjectInstance GetObjectInformation(int obj, ParameterHow how)
        {
            DeviceObjectInstance info = new DeviceObjectInstance { Name = "" };
            int keycode = X11.ToKeycode(obj);
            if (keycode != 0)
            {
                IntPtr name = X11.XKeysymToString(X11.XkbKeycodeToKeysym(m_Display, (byte)keycode, 0, 0));
                if (name != IntPtr.Zero)
                {
                    info.Name = Marshal.PtrToStringAnsi(name);
                    if (info.Name.Length == 1)
                    {
                        info.Name = info.Name.ToUpperInvariant();
                    }
                }
            }
            return info;
        }
    }

    static class X11
    {
        static IntPtr s_Display = IntPtr.Zero;

        /// <summary>
        /// One connection a process: the X server refuses connections made in quick succession.
        /// </summary>
        public static IntPtr Display
        {
            get
            {
                if (s_Display == IntPtr.Zero)
                {
                    s_Display = XOpenDisplay(IntPtr.Zero);
                }
                return s_Display;
            }
        }

        // Scan codes of the extended keys and the X keycodes of the same keys (evdev code + 8).
        // Below 0x59 a scan code is the evdev code, so its X keycode is the scan code + 8.
        static readonly int[] s_ExtendedScanCodes = { 0x9C, 0x9D, 0xB5, 0xB7, 0xB8, 0xC5, 0xC7, 0xC8, 0xC9, 0xCB, 0xCD, 0xCF, 0xD0, 0xD1, 0xD2, 0xD3, 0xDB, 0xDC, 0xDD };
        static readonly int[] s_ExtendedKeycodes = { 104, 105, 106, 107, 108, 127, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 133, 134, 135 };

        public static int ToKeycode(int scanCode)
        {
            if (scanCode > 0 && scanCode < 0x59)
            {
                return scanCode + 8;
            }
            int i = Array.IndexOf(s_ExtendedScanCodes, scanCode);
            return i < 0 ? 0 : s_ExtendedKeycodes[i];
        }

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        public static extern int XQueryKeymap(IntPtr display, byte[] keys);

        [DllImport("libX11.so.6")]
        public static extern UIntPtr XkbKeycodeToKeysym(IntPtr display, byte keycode, int group, int level);

        [DllImport("libX11.so.6")]
        public static extern IntPtr XKeysymToString(UIntPtr keysym);
    }
}
