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

        private void MainForm_Load(object sender, EventArgs e)
        {
            m_LanguageConfiguration.Reset_Form();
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

        private void m_OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }//END OF m_OKButton_Click Method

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
