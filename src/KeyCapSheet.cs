/*
 * Supplies the data for drawing controller and keyboard button prompts. KeyCapSheetID names each
 * place a prompt glyph appears. CapSheet pairs each of those IDs with the controller input it
 * shows and a pixel offset and size. GetKeyName turns a bound keyboard scan code or mouse button
 * into the short text drawn on a key cap. The label goes through three tiers in turn: fixed
 * symbols for special keys, "M" plus a number for mouse buttons, and otherwise the name reported
 * by the keyboard device.
 */
using BinaryDomainConfiguration;
using static KeyCaps;

/// <summary>
/// Static holder only; nothing here is instance state, and the one table is shared by every caller.
/// </summary>
public class KeyCapSheet
{
    /// <summary>
    /// One member per prompt placement, numbered from 0 in declaration order. The suffix groups the
    /// placements by screen, and each button or direction gets its own member because its glyph
    /// geometry differs per screen.
    /// </summary>
    public enum KeyCapSheetID
    {
        /// <summary>
        /// The four face-button VOICE entries use the same 16x16 box at offset (3,3). TALK_VOICE is
        /// a larger 18x18 bumper glyph shifted 9 pixels right.
        /// </summary>
        A_VOICE,
        B_VOICE,
        X_VOICE,
        Y_VOICE,
        TALK_VOICE,
        /// <summary>
        /// Face buttons and Back on the PAUSE screen share a 16-wide, 14-high box at (2,2). The two
        /// bumpers use a smaller 10x10 box at (7,3).
        /// </summary>
        A_PAUSE,
        B_PAUSE,
        X_PAUSE,
        Y_PAUSE,
        LB_PAUSE,
        RB_PAUSE,
        BACK_PAUSE,
        Y_LOOKBUT,
        /// <summary>
        /// SMAIN and LMAIN are small and large variants of the same four face buttons: 18x20 versus
        /// 26x26, both with no offset.
        /// </summary>
        A_SMAIN,
        B_SMAIN,
        X_SMAIN,
        Y_SMAIN,
        A_LMAIN,
        B_LMAIN,
        X_LMAIN,
        Y_LMAIN,
        /// <summary>
        /// UMAIN and DMAIN bumper and trigger variants all use 18x18 boxes but differ by a pixel in
        /// offset. For example, LB_UMAIN sits at (10,3) and LB_DMAIN at (9,4), so each variant
        /// needs its own row.
        /// </summary>
        LB_UMAIN,
        RB_UMAIN,
        LB_DMAIN,
        RB_DMAIN,
        LT_UMAIN,
        RT_UMAIN,
        LT_DMAIN,
        RT_DMAIN,
        /// <summary>
        /// The left stick, right stick and D-pad direction sets repeat one 10x9 layout. Up is at
        /// (16,2) and down at (16,26), sharing x. Left is at (3,14) and right at (29,14), sharing
        /// y.
        /// </summary>
        THUMB_MAIN_L_UP,
        THUMB_MAIN_L_DOWN,
        THUMB_MAIN_L_LEFT,
        THUMB_MAIN_L_RIGHT,
        THUMB_MAIN_R_UP,
        THUMB_MAIN_R_DOWN,
        THUMB_MAIN_R_LEFT,
        THUMB_MAIN_R_RIGHT,
        THUMB_MAIN_D_UP,
        THUMB_MAIN_D_DOWN,
        THUMB_MAIN_D_LEFT,
        THUMB_MAIN_D_RIGHT,
        E3_UP,
        /// <summary>
        /// The two 2DSTICK entries are 12x12 glyphs on one row at y 12, placed at x 5 and x 23.
        /// </summary>
        LEFT_2DSTICK,
        RIGHT_2DSTICK,
        /// <summary>
        /// QUICKCHAT glyphs are the smallest face-button boxes here, 12x12 with no offset.
        /// </summary>
        A_QUICKCHAT,
        B_QUICKCHAT,
        X_QUICKCHAT,
        Y_QUICKCHAT,
        /// <summary>
        /// B_NETPOINT sits 27 pixels down. B_JMPMETER reuses the VOICE geometry of 16x16 at (3,3).
        /// </summary>
        B_NETPOINT,
        B_JMPMETER,
        /// <summary>
        /// The KANSEN entries reuse the PAUSE geometry exactly: Y at 16x14 (2,2), and the bumpers
        /// at 10x10 (7,3).
        /// </summary>
        Y_KANSEN,
        LB_KANSEN,
        RB_KANSEN,
        /// <summary>
        /// All KIGOU entries are 24x24. The face buttons and DPAD_KIGOU sit at (4,4), and LEFT
        /// through RB sit further right at (20,4).
        /// </summary>
        A_KIGOU,
        B_KIGOU,
        X_KIGOU,
        Y_KIGOU,
        /// <summary>
        /// The D-pad glyph is tied to the D-pad up input, so that one direction stands for the
        /// whole pad.
        /// </summary>
        DPAD_KIGOU,
        LEFT_KIGOU,
        RIGHT_KIGOU,
        START_KIGOU,
        BACK_KIGOU,
        LT_KIGOU,
        RT_KIGOU,
        LB_KIGOU,
        RB_KIGOU,
        /// <summary>
        /// Its geometry is close to SMAIN A (18x20) but offset to (5,4).
        /// </summary>
        MNUSTART_A,
        /// <summary>
        /// The net vote bumpers use the 16x16 box at (3,3), as the VOICE face buttons do.
        /// </summary>
        NETVOTE_LB,
        NETVOTE_RB
    };

    /// <summary>
    /// Returns display text for a binding. A non-zero key is treated as a keyboard scan code, even
    /// if mouse_key is also set. Key 0 with a mouse_key other than -1 is treated as a mouse button.
    /// The result is whatever text the branch produced; no fallback string is supplied.
    /// </summary>
    static public string GetKeyName(int key, int mouse_key)
    {
        // Left and right Shift share one glyph, as do the left and right Ctrl and Alt labels
        // below, so the player cannot tell the two sides apart on screen.
        string lshift = "⇪";
        string rshift = "⇪";
        string up = "⇧";
        string down = "⇩";
        string left = "⇦";
        string right = "⇨";
        string bs = "⇐";
        string tab = "↹";
        string enter = "↵";
        string space = "˽";
        string esc = "ESC";
        string lctl = "CTL";
        string rctl = "CTL";
        string lalt = "ALT";
        string ralt = "ALT";

        // The special keys are matched before any device lookup, so these scan codes never reach
        // GetInputName and always show the fixed symbols.
        switch ( key ) {
            case DIK.LSHIFT: return lshift;
            case DIK.RSHIFT: return rshift;
            case DIK.RETURN: return enter;
            case DIK.TAB: return tab;
            case DIK.SPACE: return space;
            case DIK.ESCAPE: return esc;
            case DIK.LCONTROL: return lctl;
            case DIK.RCONTROL: return rctl;
            // In DirectInput naming the MENU keys are the Alt keys, hence the ALT labels.
            case DIK.LMENU: return lalt;
            case DIK.RMENU: return ralt;
            case DIK.UP: return up;
            case DIK.DOWN: return down;
            case DIK.LEFT: return left;
            case DIK.RIGHT: return right;
            case DIK.BACK: return bs;
        }
        string  result = null;
        // Mouse buttons are numbered from 1 for display, so mouse_key 0 gives "M1" and 2 gives
        // "M3". If key is 0 and mouse_key is -1, the code falls through to the keyboard lookup
        // with index 0.
        if ( key == 0 && mouse_key != -1 )
        {
            result = "M" + (mouse_key + 1).ToString();
        }
        else
        {
            // A fresh button-type press record carries the scan code to the keyboard device.
            // GetInputName fills in the name through the ref parameter, and that name is read back
            // from m_tszName.
            sPressInfo p = new sPressInfo();
            p.m_Index = key;
            p.m_Type = sPressInfo.PressType.PT_Button;
            BD_Keyboard.g_Keyboard.GetInputName( ref p );
            result = p.m_tszName;
        }
        return result;
    }

    /// <summary>
    /// Row i carries the ID whose enum value is i, matching the enum order from A_VOICE to
    /// NETVOTE_RB. Adding a member means inserting its row at the matching position to keep that
    /// correspondence. Each row gives the glyph's offset (m_XOff, m_YOff) and size (m_Width,
    /// m_Height) in pixels, plus the input it depicts. Several IDs map to the same input with
    /// different geometry, as INPUT_A does for the VOICE, PAUSE, SMAIN, LMAIN, QUICKCHAT, KIGOU and
    /// MNUSTART screens. The array and its elements are public and mutable, so a change by one
    /// caller is seen by all.
    /// </summary>
    static public KeyCapData[] CapSheet =
    {
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.A_VOICE},
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_VOICE},
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_X , m_Id = KeyCapSheetID.X_VOICE},
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_VOICE},
        new KeyCapData{ m_XOff = 9, m_YOff = 0, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_LB , m_Id = KeyCapSheetID.TALK_VOICE},
        new KeyCapData{ m_XOff = 2, m_YOff = 2, m_Height = 14, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.A_PAUSE},
        new KeyCapData{ m_XOff = 2, m_YOff = 2, m_Height = 14, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_PAUSE},
        new KeyCapData{ m_XOff = 2, m_YOff = 2, m_Height = 14, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_X , m_Id = KeyCapSheetID.X_PAUSE},
        new KeyCapData{ m_XOff = 2, m_YOff = 2, m_Height = 14, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_PAUSE},
        new KeyCapData{ m_XOff = 7, m_YOff = 3, m_Height = 10, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_LB, m_Id = KeyCapSheetID.LB_PAUSE},
        new KeyCapData{ m_XOff = 7, m_YOff = 3, m_Height = 10, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RB, m_Id = KeyCapSheetID.RB_PAUSE},
        new KeyCapData{ m_XOff = 2, m_YOff = 2, m_Height = 14, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_SELECT , m_Id = KeyCapSheetID.BACK_PAUSE},
        new KeyCapData{ m_XOff = 4, m_YOff = 4, m_Height = 14, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_LOOKBUT},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 20, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.A_SMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 20, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_SMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 20, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_X , m_Id = KeyCapSheetID.X_SMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 20, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_SMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 26, m_Width = 26, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.A_LMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 26, m_Width = 26, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_LMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 26, m_Width = 26, m_Key = KeyCaps.InputDataKey.INPUT_X , m_Id = KeyCapSheetID.X_LMAIN},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 26, m_Width = 26, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_LMAIN},
        new KeyCapData{ m_XOff = 10, m_YOff = 3, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_LB, m_Id = KeyCapSheetID.LB_UMAIN},
        new KeyCapData{ m_XOff = 10, m_YOff = 3, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_RB, m_Id = KeyCapSheetID.RB_UMAIN},
        new KeyCapData{ m_XOff = 9, m_YOff = 4, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_LB, m_Id = KeyCapSheetID.LB_DMAIN},
        new KeyCapData{ m_XOff = 9, m_YOff = 4, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_RB, m_Id = KeyCapSheetID.RB_DMAIN},
        new KeyCapData{ m_XOff = 8, m_YOff = 3, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_LT, m_Id = KeyCapSheetID.LT_UMAIN},
        new KeyCapData{ m_XOff = 8, m_YOff = 3, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_RT, m_Id = KeyCapSheetID.RT_UMAIN},
        new KeyCapData{ m_XOff = 7, m_YOff = 4, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_LT, m_Id = KeyCapSheetID.LT_DMAIN},
        new KeyCapData{ m_XOff = 7, m_YOff = 4, m_Height = 18, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_RT, m_Id = KeyCapSheetID.RT_DMAIN},
        new KeyCapData{ m_XOff = 16, m_YOff = 2, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_UP, m_Id = KeyCapSheetID.THUMB_MAIN_L_UP},
        new KeyCapData{ m_XOff = 16, m_YOff = 26, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_DOWN, m_Id = KeyCapSheetID.THUMB_MAIN_L_DOWN},
        new KeyCapData{ m_XOff = 3, m_YOff = 14, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_LEFT, m_Id = KeyCapSheetID.THUMB_MAIN_L_LEFT},
        new KeyCapData{ m_XOff = 29, m_YOff = 14, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RIGHT, m_Id = KeyCapSheetID.THUMB_MAIN_L_RIGHT},
        new KeyCapData{ m_XOff = 16, m_YOff = 2, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RUP, m_Id = KeyCapSheetID.THUMB_MAIN_R_UP},
        new KeyCapData{ m_XOff = 16, m_YOff = 26, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RDOWN, m_Id = KeyCapSheetID.THUMB_MAIN_R_DOWN },
        new KeyCapData{ m_XOff = 3, m_YOff = 14, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RLEFT, m_Id = KeyCapSheetID.THUMB_MAIN_R_LEFT},
        new KeyCapData{ m_XOff = 29, m_YOff = 14, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RRIGHT, m_Id = KeyCapSheetID.THUMB_MAIN_R_RIGHT},
        new KeyCapData{ m_XOff = 16, m_YOff = 2, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_DUP, m_Id = KeyCapSheetID.THUMB_MAIN_D_UP},
        new KeyCapData{ m_XOff = 16, m_YOff = 26, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_DDOWN, m_Id = KeyCapSheetID.THUMB_MAIN_D_DOWN},
        new KeyCapData{ m_XOff = 3, m_YOff = 14, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_DLEFT, m_Id = KeyCapSheetID.THUMB_MAIN_D_LEFT},
        new KeyCapData{ m_XOff = 29, m_YOff = 14, m_Height = 9, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_DRIGHT, m_Id = KeyCapSheetID.THUMB_MAIN_D_RIGHT},
        new KeyCapData{ m_XOff = 8, m_YOff = 5, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_UP, m_Id = KeyCapSheetID.E3_UP},
        new KeyCapData{ m_XOff = 5, m_YOff = 12, m_Height = 12, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_LEFT, m_Id = KeyCapSheetID.LEFT_2DSTICK},
        new KeyCapData{ m_XOff = 23, m_YOff = 12, m_Height = 12, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_RIGHT, m_Id = KeyCapSheetID.RIGHT_2DSTICK},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 12, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.A_QUICKCHAT},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 12, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_QUICKCHAT},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 12, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_X , m_Id = KeyCapSheetID.X_QUICKCHAT},
        new KeyCapData{ m_XOff = 0, m_YOff = 0, m_Height = 12, m_Width = 12, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_QUICKCHAT},
        new KeyCapData{ m_XOff = 4, m_YOff = 27, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_NETPOINT},
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_JMPMETER},
        new KeyCapData{ m_XOff = 2, m_YOff = 2, m_Height = 14, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_KANSEN},
        new KeyCapData{ m_XOff = 7, m_YOff = 3, m_Height = 10, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_LB, m_Id = KeyCapSheetID.LB_KANSEN},
        new KeyCapData{ m_XOff = 7, m_YOff = 3, m_Height = 10, m_Width = 10, m_Key = KeyCaps.InputDataKey.INPUT_RB, m_Id = KeyCapSheetID.RB_KANSEN},
        new KeyCapData{ m_XOff = 4, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.A_KIGOU},
        new KeyCapData{ m_XOff = 4, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_B , m_Id = KeyCapSheetID.B_KIGOU},
        new KeyCapData{ m_XOff = 4, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_X , m_Id = KeyCapSheetID.X_KIGOU},
        new KeyCapData{ m_XOff = 4, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_Y , m_Id = KeyCapSheetID.Y_KIGOU},
        new KeyCapData{ m_XOff = 4, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_DUP, m_Id = KeyCapSheetID.DPAD_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_LEFT, m_Id = KeyCapSheetID.LEFT_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_RIGHT, m_Id = KeyCapSheetID.RIGHT_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_START, m_Id = KeyCapSheetID.START_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_SELECT, m_Id = KeyCapSheetID.BACK_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_LT, m_Id = KeyCapSheetID.LT_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_RT, m_Id = KeyCapSheetID.RT_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_LB, m_Id = KeyCapSheetID.LB_KIGOU},
        new KeyCapData{ m_XOff = 20, m_YOff = 4, m_Height = 24, m_Width = 24, m_Key = KeyCaps.InputDataKey.INPUT_RB, m_Id = KeyCapSheetID.RB_KIGOU},
        new KeyCapData{ m_XOff = 5, m_YOff = 4, m_Height = 20, m_Width = 18, m_Key = KeyCaps.InputDataKey.INPUT_A , m_Id = KeyCapSheetID.MNUSTART_A},
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_LB, m_Id = KeyCapSheetID.NETVOTE_LB},
        new KeyCapData{ m_XOff = 3, m_YOff = 3, m_Height = 16, m_Width = 16, m_Key = KeyCaps.InputDataKey.INPUT_RB, m_Id = KeyCapSheetID.NETVOTE_RB},
    };
}
