/*
 * Builds the voice-language picker, whose choices depend on the registry LCID, and writes the
 * chosen index into the shared GlobalDefs.g_SystemConfigFile. Reset_Form fills the combo and
 * selects an entry from the loaded config or index 0, then sets the label text. Each selection
 * change runs the handler, which stores index 0 or 1 as m_VoiceLanguage.
 */
using System;
using System.Windows.Forms;

namespace BinaryDomainConfiguration
{
    public partial class LanguageConfiguration : UserControl
    {
        /// <summary>
        /// default control
        /// </summary>
        public LanguageConfiguration()
        {
            InitializeComponent();

        }

        /// <summary>
        /// resets all controls within the form
        /// </summary>
        public void Reset_Form()
        {
            RegistryData RegData = new RegistryData();

            // Clearing the selection first raises SelectedIndexChanged with -1, which the handler
            // ignores, so the stored config value survives the refill.
            m_VoiceLanguageCombo.SelectedIndex = -1;
            m_VoiceLanguageCombo.Items.Clear();

			switch (RegData.LCID)
			{
				// English
				case 0x0409:
				{
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.English);
					// Only one choice exists, so the combo is locked on it.
					m_VoiceLanguageCombo.Enabled = false;
					break;

				}
				// French
				case 0x040c:
				{
					// In two-entry lists, index 0 is the native language and index 1 is English,
					// matching m_VoiceLanguage values 0 and 1.
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.French);
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.English);
					break;
				}
				// German
				case 0x0407:
				{
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.German);
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.English);
					break;
				}
				// Italy
				case 0x0410:
				{
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.Italian);
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.English);
					break;
				}
				// Spanish
				case 0x0c0a:
				{
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.Spanish);
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.English);
					break;
				}

				// Japanese
				case 0x0411:
				{
					m_VoiceLanguageCombo.Items.Add(TextStore.LocalisedText.English);
					m_VoiceLanguageCombo.Enabled = false;
					break;
				}

			}


			// set the selected voice language from the loaded config
			if (GlobalDefs.g_bLoadedUserConfig == true)
			{
				// A stored 0 selects the native language; any other value, e.g. 1, selects
				// English. Setting SelectedIndex runs the handler, which writes the same index
				// back.
				if (m_VoiceLanguageCombo.Items.Count > 1)
				{
                    if (GlobalDefs.g_SystemConfigFile.m_VoiceLanguage == 0)
                    {
                        m_VoiceLanguageCombo.SelectedIndex = 0;
                    }
                    else
                    {
                        m_VoiceLanguageCombo.SelectedIndex = 1;
                    }
				}
				else
				{
					// A lone entry is selected whatever was stored, so the handler then saves 0.
					m_VoiceLanguageCombo.SelectedIndex = 0;
				}
			}
			// otherwise set some sensible defaults
			else
			{
					m_VoiceLanguageCombo.SelectedIndex = 0;
			}
			// set the form text
			SetFormText();

        }


        /// <summary>
        /// sets the text on the form
        /// </summary>
        public void SetFormText()
        {
            m_VoiceLanguageLabel.Text = TextStore.LocalisedText.VoiceLanguage;
           
        }

        private void m_VoiceLanguageCombo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Only 0 and 1 are saved; -1 from a cleared selection changes nothing.
            switch (m_VoiceLanguageCombo.SelectedIndex)
            {
                default:
                    break;
                case 0:
                    GlobalDefs.g_SystemConfigFile.m_VoiceLanguage = m_VoiceLanguageCombo.SelectedIndex;
                    break;
                case 1:
                    GlobalDefs.g_SystemConfigFile.m_VoiceLanguage = m_VoiceLanguageCombo.SelectedIndex;
                    break;
            }

        }

    }
}
