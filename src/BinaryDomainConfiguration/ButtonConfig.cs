/*
 * Holds one input binding, which can be a controller press (a button or a POV direction), a
 * keyboard key or a mouse button, and shows it as text on a Windows Forms button. A key code of 0
 * and a mouse index of -1 mean "unbound". The Reset methods clear parts of the binding, and
 * ResetText rebuilds the label from whatever is still bound. mButtonHandle is not set by the
 * constructor, so it must be assigned before Reset or ResetText is called.
 */
using Microsoft.DirectX.DirectInput;
using System;
using System.Windows.Forms;

namespace BinaryDomainConfiguration
{
    public class ButtonConfig
    {
        public Button mButtonHandle;
        public sPressInfo mPressInfo;
        /// <summary>
        /// Keyboard key code; 0 means no key is bound.
        /// </summary>
        public uint mKeyboardKey;
        /// <summary>
        /// Zero-based mouse button index; -1 means no mouse button is bound, and the label shows it
        /// one-based.
        /// </summary>
        public int mMouseButton;
        public KeyCaps.InputDataKey mKeyID;

        public ButtonConfig()
        {
            mPressInfo = new sPressInfo();
            mKeyboardKey = 0;
            mPressInfo.m_Type = sPressInfo.PressType.PT_None;
            mMouseButton = -1;
        }

        /// <summary>
        /// Unlike ResetPressInfo, this sets the press index to 255 rather than 0, and it also
        /// clears the keyboard and mouse bindings and the button label.
        /// </summary>
        public void Reset()
        {
            mPressInfo.m_Index = 255;
            mPressInfo.m_tszName = TextStore.LocalisedText.Undefined;
            mPressInfo.m_Type = sPressInfo.PressType.PT_None;

            mKeyboardKey = 0;
            mMouseButton = -1;
            mButtonHandle.Text = TextStore.LocalisedText.Undefined;
        }

        public void ResetPressInfo()
        {
            mPressInfo.m_Index = 0;
            mPressInfo.m_tszName = TextStore.LocalisedText.Undefined;
            mPressInfo.m_Type = sPressInfo.PressType.PT_None;
        }

        public void ResetKeyboard()
        {
            mKeyboardKey = 0;
        }

        public void ResetText()
        {
            // The label reads Undefined only when no press, key or mouse button is bound at all.
            if (mPressInfo.m_Type == sPressInfo.PressType.PT_None && mMouseButton == -1 && mKeyboardKey == 0)
            {
                mButtonHandle.Text = TextStore.LocalisedText.Undefined;
            }
            else
            {
                // A controller press takes priority, so the keyboard and mouse bindings are not
                // shown alongside it.
                if (mPressInfo.m_Type != sPressInfo.PressType.PT_None)
                {
                    mButtonHandle.Text = mPressInfo.m_tszName;

                    if (mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                    {
                        // POV values are DirectInput hundredths of a degree clockwise from up, so
                        // 9000 is right and 27000 is left; any other angle adds no direction word.
                        switch (mPressInfo.m_Index)
                        {
                            case 0:
                                mButtonHandle.Text += " " + TextStore.LocalisedText.Up;
                                break;
                            case 27000:
                                mButtonHandle.Text += " " + TextStore.LocalisedText.Left;
                                break;
                            case 9000:
                                mButtonHandle.Text += " " + TextStore.LocalisedText.Right;
                                break;
                            case 18000:
                                mButtonHandle.Text += " " + TextStore.LocalisedText.Down;
                                break;
                        }
                    }
                }
                else
                {
                    if (mKeyboardKey != 0)
                    {
                        sPressInfo keyInfo = new sPressInfo();
                        keyInfo.m_Index = (int)mKeyboardKey;
                        keyInfo.m_Type = sPressInfo.PressType.PT_Button;
                        // The key's display name is looked up by filling a temporary press record
                        // with the key code as a button index.
                        BD_Keyboard.g_Keyboard.GetInputName(ref keyInfo);
                        mButtonHandle.Text = keyInfo.m_tszName;
                    }
                    else
                    {
                        mButtonHandle.Text = TextStore.LocalisedText.None;
                    }

                    if (mMouseButton != -1)
                    {
                        // If no key is bound, the label becomes just the mouse part. For example,
                        // mMouseButton 0 gives Mouse plus 1, and with a key bound it is appended
                        // after " /  ".
                        if (mButtonHandle.Text == TextStore.LocalisedText.None || mButtonHandle.Text == TextStore.LocalisedText.None.ToUpper())
                            mButtonHandle.Text = TextStore.LocalisedText.Mouse + (mMouseButton + 1);
                        else
                            mButtonHandle.Text += " /  " + TextStore.LocalisedText.Mouse + (mMouseButton + 1);
                    }
                }
            }
        }

        public void ResetMouse()
        {
            mMouseButton = -1;
        }
    }
}
