using System;
using System.Runtime.InteropServices;

namespace BinaryDomainConfiguration
{
    /// <summary>
    /// The native configuration library: hardware enumeration, the per-card graphics defaults and
    /// the user's saved config.
    /// </summary>
    static class DllExterns
    {
        const string DllName = "ConfigNative.dll";

        #region User Config

        [DllImport(DllName)]
        public static extern void _LoadUserConfig(ref SystemConfigFile config, ref bool loaded);

        /// <summary>
        /// Gives the input bindings of the config that _LoadUserConfig loaded; leaves them as they
        /// are when it loaded none.
        /// </summary>
        [DllImport(DllName)]
        public static extern void _LoadInputConfig([In, Out] KeyboardConfig keyboard, [In, Out] PadSaveData[] pads, ref int numPads, ref int xboxSensitivity);

        [DllImport(DllName)]
        public static extern void _SaveUserConfig(ref SystemConfigFile config, KeyboardConfig keyboard, PadSaveData[] pads, int numPads, int xboxSensitivity);

        #endregion User Config

        #region Graphics

        [DllImport(DllName)]
        public static extern int _GetNumDefaultConfigs();

        [DllImport(DllName)]
        public static extern void _GetDefaultConfigAtIndex(int index, ref sGraphicsDevice config);

        [DllImport(DllName)]
        public static extern int _GetNumberOfAdapters();

        [DllImport(DllName)]
        public static extern void _GetAdapterData(int index, ref AdapterSettings settings);

        #endregion Graphics

        #region Audio

        /// <summary>
        /// Enumerates the audio devices again.
        /// </summary>
        [DllImport(DllName)]
        public static extern void _Reset();

        [DllImport(DllName)]
        public static extern int _GetNumberOfAudioDevices();

        [DllImport(DllName)]
        public static extern void _GetAudioData(int index, ref SoundCardInfo info);

        [DllImport(DllName)]
        public static extern int _GetNumberOfInputAudioDevices();

        [DllImport(DllName)]
        public static extern void _GetInputAudioData(int index, ref InputAudioDevice device);

        #endregion Audio

        #region Input

        [DllImport(DllName)]
        public static extern bool HasXboxPad();

        [DllImport(DllName)]
        public static extern int _GetPadListCount();

        [DllImport(DllName)]
        public static extern void _GetPadInfo([In, Out] PadInfo pad, int index);

        /// <summary>
        /// Enumerates the pads again.
        /// </summary>
        [DllImport(DllName)]
        public static extern void _ResetPadLists();

        /// <summary>
        /// Names the input in m_Type and m_Index on a pad of this product.
        /// </summary>
        [DllImport(DllName)]
        public static extern void _GetPadPressInfoTextGUID([In, Out] sPressInfo pressInfo, Guid productGuid);

        [DllImport(DllName)]
        public static extern bool _PollPad();

        /// <summary>
        /// The input the last _PollPad saw pressed on the pad with this instance id; PT_None if none.
        /// </summary>
        [DllImport(DllName)]
        public static extern void _GetPadPressInfo([In, Out] sPressInfo pressInfo, int instanceID);

        [DllImport(DllName)]
        public static extern bool _PollMouse();

        /// <summary>
        /// The mouse button (0 left, 1 right, 2 middle) pressed since the poll before the last
        /// _PollMouse, or -1.
        /// </summary>
        [DllImport(DllName)]
        public static extern int _GetMouseButtonPressed();

        #endregion Input
    }
}
