/*
 * Names the DirectInput keyboard scan codes twice: once as enum members, and once as int constants
 * cast from those members, so both sets always hold the same numbers. The stub keyboard turns a
 * code into an X keycode by adding 8 when the code is below 0x59 (DIK_Q 0x10 becomes 24), and by
 * table lookup otherwise.
 */
namespace BinaryDomainConfiguration
{
    /// <summary>
    /// DirectInput keyboard scan codes, the ones the default bindings and key caps use.
    /// </summary>
    public enum DIK_CODES
    {
        DIK_ESCAPE = 0x01,
        DIK_1 = 0x02,
        DIK_2 = 0x03,
        DIK_3 = 0x04,
        DIK_4 = 0x05,
        DIK_BACK = 0x0E,
        DIK_TAB = 0x0F,
        DIK_Q = 0x10,
        DIK_W = 0x11,
        DIK_E = 0x12,
        DIK_RETURN = 0x1C,
        DIK_LCONTROL = 0x1D,
        DIK_A = 0x1E,
        DIK_S = 0x1F,
        DIK_D = 0x20,
        DIK_F = 0x21,
        DIK_LSHIFT = 0x2A,
        DIK_RSHIFT = 0x36,
        DIK_LMENU = 0x38,
        DIK_SPACE = 0x39,
        /// <summary>
        /// An extended key's code is its base key's code plus 0x80: DIK_RCONTROL 0x9D is
        /// DIK_LCONTROL 0x1D plus 0x80, and DIK_RMENU 0xB8 is DIK_LMENU 0x38 plus 0x80.
        /// </summary>
        DIK_RCONTROL = 0x9D,
        DIK_RMENU = 0xB8,
        DIK_UP = 0xC8,
        DIK_LEFT = 0xCB,
        DIK_RIGHT = 0xCD,
        DIK_DOWN = 0xD0,
    }

    /// <summary>
    /// The same scan codes as constants, for switch cases.
    /// </summary>
    public static class DIK
    {
        /// <summary>
        /// Letters and digits get no constant here; only the keys listed below are exposed as ints.
        /// </summary>
        public const int ESCAPE = (int)DIK_CODES.DIK_ESCAPE;
        public const int BACK = (int)DIK_CODES.DIK_BACK;
        public const int TAB = (int)DIK_CODES.DIK_TAB;
        public const int RETURN = (int)DIK_CODES.DIK_RETURN;
        public const int LCONTROL = (int)DIK_CODES.DIK_LCONTROL;
        public const int LSHIFT = (int)DIK_CODES.DIK_LSHIFT;
        public const int RSHIFT = (int)DIK_CODES.DIK_RSHIFT;
        public const int LMENU = (int)DIK_CODES.DIK_LMENU;
        public const int SPACE = (int)DIK_CODES.DIK_SPACE;
        public const int RCONTROL = (int)DIK_CODES.DIK_RCONTROL;
        public const int RMENU = (int)DIK_CODES.DIK_RMENU;
        public const int UP = (int)DIK_CODES.DIK_UP;
        public const int LEFT = (int)DIK_CODES.DIK_LEFT;
        public const int RIGHT = (int)DIK_CODES.DIK_RIGHT;
        public const int DOWN = (int)DIK_CODES.DIK_DOWN;
    }
}
