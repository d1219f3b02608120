/*
 * Holds, in English only, every label the configuration pages show, as string constants grouped by
 * page, plus one blank image for the controller picture. The class has no lookup by language id,
 * so every caller gets the same text. Each const string is copied into the code that reads it when
 * that code is compiled, so a changed value reaches only callers that are rebuilt.
 * m_XboxController is the one value created at run time, a 480 by 300 bitmap.
 */
using System.Drawing;

namespace BinaryDomainConfiguration.TextStore
{
    /// <summary>
    /// The text shown on the pages, in English. The Xbox controller picture is a blank placeholder.
    /// </summary>
    public static class LocalisedText
    {
        // Common
        public const string None = "None";
        /// <summary>
        /// These words are shared across pages. Up, Down, Left and Right sit here rather than under
        /// Input.
        /// </summary>
        public const string Default = "Default";
        public const string Off = "Off";
        public const string Low = "Low";
        public const string Medium = "Medium";
        public const string High = "High";
        public const string Up = "Up";
        public const string Down = "Down";
        public const string Left = "Left";
        public const string Right = "Right";

        // Graphics
        public const string GraphicsAdapter = "Graphics Adapter";
        public const string NoValidAdapter = "No valid adapter found";
        public const string Resolution = "Resolution";
        public const string Antialias = "Anti-Alias";
        public const string ShadowQuality = "Shadow Quality";
        public const string SSAO = "SSAO";
        public const string MotionBlur = "Motion Blur";
        public const string EnableVSync = "Enable VSync";
        public const string Windowed = "Windowed";
        /// <summary>
        /// These two labels go with SystemConfigFile's m_FOVGame and m_FOVAim, the fields of view
        /// that are written into the saved record as they change.
        /// </summary>
        public const string FOVGame = "Field of View";
        public const string FOVAim = "Aiming Field of View";
        public const string ResetFOV = "Reset FOV";

        // Audio
        public const string AudioAdapter = "Audio Device";
        /// <summary>
        /// This labels the voice input choice. Its description ends up in
        /// m_InputAudioAdapterDescription, which is marshalled at 100 characters.
        /// </summary>
        public const string InputAudioDevice = "Voice Input Device";
        public const string Volume = "Volume";

        // Language
        public const string VoiceLanguage = "Voice Language";
        public const string English = "English";
        public const string French = "French";
        public const string German = "German";
        public const string Italian = "Italian";
        public const string Spanish = "Spanish";

        // Input
        public const string InputDevice = "Input Device";
        public const string Keyboard = "Keyboard";
        public const string Xbox = "Xbox Controller";
        public const string Undefined = "Undefined";
        /// <summary>
        /// The trailing space is part of the value, so joined text follows it: Mouse + "Left" gives
        /// "Mouse Left".
        /// </summary>
        public const string Mouse = "Mouse ";
        public const string MOUSESENSITIVITY = "Mouse Sensitivity";
        public const string CONTROLLERSENSITIVITY = "Controller Sensitivity";
        public const string RestoreDefault = "Restore Default";
        public const string InputDisplayIcon = "Input Display Icon";
        public const string InvertControls = "Invert Controls";
        public const string InvertX = "Invert X";
        public const string InvertY = "Invert Y";
        public const string InvertXY = "Invert X and Y";
        public const string ControlLayout = "Control Layout";
        /// <summary>
        /// These two are the Control Layout choices, stored as an int in m_ControlLayout.
        /// </summary>
        public const string Assault = "Assault";
        public const string Scout = "Scout";
        public const string EnabledVibration = "Enable Vibration";
        public const string Move = "Move";
        public const string MoveDash = "Move / Dash";
        public const string Look = "Look";
        public const string LookMelee = "Look / Melee";

        public const string BUTTONA = "A Button";
        /// <summary>
        /// Each _SCOUT label is its plain label with " (Scout)" appended, so the two stay
        /// distinguishable in one list.
        /// </summary>
        public const string BUTTONA_SCOUT = "A Button (Scout)";
        public const string BUTTONB = "B Button";
        public const string BUTTONX = "X Button";
        public const string BUTTONX_SCOUT = "X Button (Scout)";
        public const string BUTTONY = "Y Button";
        public const string BUTTONSTART = "Start";
        /// <summary>
        /// BUTTONSELECT's text is "Back", not "Select".
        /// </summary>
        public const string BUTTONSELECT = "Back";
        public const string BUTTONLB = "Left Bumper";
        public const string BUTTONRB = "Right Bumper";
        public const string BUTTONRB_SCOUT = "Right Bumper (Scout)";
        public const string BUTTONLT = "Left Trigger";
        public const string BUTTONRT = "Right Trigger";
        /// <summary>
        /// BUTTONUP through BUTTONRIGHT name the left stick's directions, and BUTTONRUP through
        /// BUTTONRRIGHT name the right stick's. The D-Pad labels that follow are separate.
        /// </summary>
        public const string BUTTONUP = "Left Stick Up";
        public const string BUTTONDOWN = "Left Stick Down";
        public const string BUTTONLEFT = "Left Stick Left";
        public const string BUTTONRIGHT = "Left Stick Right";
        public const string BUTTONRUP = "Right Stick Up";
        public const string BUTTONRDOWN = "Right Stick Down";
        public const string BUTTONRLEFT = "Right Stick Left";
        public const string BUTTONRRIGHT = "Right Stick Right";
        public const string BUTTONDUP = "D-Pad Up";
        public const string BUTTONDDOWN = "D-Pad Down";
        public const string BUTTONDLEFT = "D-Pad Left";
        public const string BUTTONDRIGHT = "D-Pad Right";

        /// <summary>
        /// Blank placeholder for the controller picture.
        /// </summary>
        public static Image m_XboxController = new Bitmap(480, 300);
    }
}
