using System;
using System.Windows.Forms;

namespace BinaryDomainConfiguration
{
    /// <summary>
    /// The main window: the Graphics, Audio, Input and Language pages on tabs, with OK to save the
    /// user config and Cancel to leave it as it was.
    /// </summary>
    public partial class MainForm : Form
    {
        const int WM_DEVICECHANGE = 0x0219;

        public MainForm()
        {
            InitializeComponent();
        }// END OF CONSTRUCTOR

        /// <summary>
        /// A page fills itself when it is first shown, and OK collects from every page, so each is
        /// shown once as the window opens.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            m_LanguageConfiguration.Reset_Form();

            foreach (TabPage page in m_TabControl.TabPages)
            {
                m_TabControl.SelectedTab = page;
            }
            m_TabControl.SelectedIndex = 0;
        }//END OF Load Method

        /// <summary>
        /// A device was added or removed: the audio and pad lists are rescanned after their timers.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                m_AudioConfiguration.ResetAudio();
                m_InputConfiguration.ResetPadListData();
            }
            base.WndProc(ref m);
        }//END OF WndProc Method

        /// <summary>
        /// Saves the user config and closes. The input page keeps the globals up to date as it
        /// changes; the graphics and audio pages hand in their choices here.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            m_GraphicsConfiguration.CollectSaveData();
            m_AudioConfiguration.CollectSaveData();
            CollectSaveData();

            DllExterns._SaveUserConfig(ref GlobalDefs.g_SystemConfigFile, GlobalDefs.g_KeyboardConfig, GlobalDefs.g_PadSaveData, GlobalDefs.g_NumPadSaveData, GlobalDefs.g_XboxSensitivity);
            Close();
        }//END OF m_OKButton_Click Method

        /// <summary>
        /// Puts the pages' choices into the saved record. The volume, the fields of view and the
        /// voice language are written into it as they change.
        /// </summary>
        void CollectSaveData()
        {
            OuputAdapterInfo graphics = GlobalDefs.g_GraphicsConfig;

            GlobalDefs.g_SystemConfigFile.m_GraphicsDeviceGuid = graphics.m_DeviceGuid;
            GlobalDefs.g_SystemConfigFile.m_AdapterID = graphics.m_AdapterID;
            GlobalDefs.g_SystemConfigFile.m_GraphicsAdapaterDescription = graphics.m_AdapaterDescription;
            GlobalDefs.g_SystemConfigFile.m_Width = graphics.m_Resolution.m_Width;
            GlobalDefs.g_SystemConfigFile.m_Height = graphics.m_Resolution.m_Height;
            GlobalDefs.g_SystemConfigFile.m_Refresh = graphics.m_Resolution.m_Refresh;
            GlobalDefs.g_SystemConfigFile.m_AntiAlias = graphics.m_AntiAlias;
            GlobalDefs.g_SystemConfigFile.m_Shadow = graphics.m_Shadow;
            GlobalDefs.g_SystemConfigFile.m_SSAO = graphics.m_SSAO;
            GlobalDefs.g_SystemConfigFile.m_Windowed = graphics.m_Windowed;
            GlobalDefs.g_SystemConfigFile.m_MotionBlur = graphics.m_MotionBlur;
            GlobalDefs.g_SystemConfigFile.m_bVSync = graphics.m_bVSync;

            GlobalDefs.g_SystemConfigFile.m_InputDisplayIcon = graphics.m_InputDisplayIcon;
            GlobalDefs.g_SystemConfigFile.m_AxisInversion = graphics.m_AxisInversion;
            GlobalDefs.g_SystemConfigFile.m_ControlLayout = graphics.m_ControlLayout;
            GlobalDefs.g_SystemConfigFile.m_Vibration = graphics.m_Vibration;

            GlobalDefs.g_SystemConfigFile.m_AudioAdapterName = GlobalDefs.g_SoundConfig.DeviceName;
            GlobalDefs.g_SystemConfigFile.m_InputAudioAdapterDescription = GlobalDefs.g_InputSoundConfig.m_Description;
        }//END OF CollectSaveData Method

        private void m_CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }//END OF m_CancelButton_Click Method

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_GraphicsConfiguration.Shutdown();
            m_AudioConfiguration.Shutdown();
            m_InputConfiguration.Shutdown();
        }//END OF FormClosed Method
    }//END OF Class
}//END OF NameSpace
