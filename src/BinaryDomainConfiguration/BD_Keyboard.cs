using Microsoft.DirectX.DirectInput;

namespace BinaryDomainConfiguration
{
    /// <summary>
    /// The keyboard as the Input page and the key caps read it: which key is held, and each key's
    /// name.
    /// </summary>
    public class BD_Keyboard
    {
        public static BD_Keyboard g_Keyboard;

        Device m_Device;
        KeyboardState m_State;

        public BD_Keyboard(Device device)
        {
            m_Device = device;
            m_Device.Acquire();
        }

        public bool Poll()
        {
            m_State = m_Device.GetCurrentKeyboardState();
            return m_State != null;
        }

        /// <summary>
        /// m_Index is the scan code of the lowest key held at the last Poll, or -1 when none is.
        /// </summary>
        public sPressInfo GetPressInfo()
        {
            sPressInfo pressInfo = new sPressInfo();
            pressInfo.m_Type = sPressInfo.PressType.PT_Button;
            pressInfo.m_Index = -1;

            for (int i = 1; i < 256; i++)
            {
                if (m_State[(Key)i])
                {
                    pressInfo.m_Index = i;
                    break;
                }
            }
            return pressInfo;
        }

        /// <summary>
        /// Names the key whose scan code is in m_Index.
        /// </summary>
        public void GetInputName(ref sPressInfo pressInfo)
        {
            pressInfo.m_tszName = m_Device.GetObjectInformation(pressInfo.m_Index, ParameterHow.ByOffset).Name;
        }

        public void Shutdown()
        {
            m_Device.Unacquire();
        }
    }
}
