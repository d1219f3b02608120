/*
 * One round trip changes a control on every page and presses OK, then checks that a fresh start
 * shows each value. A registry LCID is set first so the voice list holds more than one language.
 * The second test checks that Cancel closes the window without writing, so the value saved by an
 * earlier OK survives. Both tests rely on OK and Cancel disposing the form.
 */
using BinaryDomainConfiguration;
using Microsoft.Win32;
using System.Windows.Forms;
using Xunit;

namespace Configuration.Tests
{
    public class SaveTests
    {
        static void Choose(Control form, string comboName, int index)
        {
            Harness.Find<ComboBox>(form, comboName).SelectedIndex = index;
        }

        static string Shown(Control form, string name)
        {
            return Harness.Find<Control>(form, name).Text;
        }

        [Fact]
        public void OkSavesEveryPageAndTheNextStartShowsIt()
        {
            Harness.UseDevices(Harness.ExampleDevices);
            // French installed: French and English voices.
            Registry.SetValue(RegistryData.KeyName, "LCID", 0x040c);
            try
            {
                // The round trip runs inside try so the registry key is removed even if an
                // assertion fails.
                OkThenStartAgain();
            }
            finally
            {
                // Deleting the key keeps the extra language out of other tests; StartTests expects
                // a voice list of English alone.
                Registry.CurrentUser.DeleteSubKey(@"Software\GameConfiguration");
            }
        }

        static void OkThenStartAgain()
        {
            using (MainForm form = Harness.Start())
            {
                // With this LCID the voice list is French then English, so index 1 saves English.
                Choose(form, "m_VoiceLanguageCombo", 1);
                // Index 2 is "1920 x 1080 @ 60Hz" in the first adapter's list.
                Choose(form, "m_ResolutionCombo", 2);
                Choose(form, "m_AntiAliasCombo", 2);
                Choose(form, "m_ShadowQualityCombo", 2);
                Choose(form, "m_SSAOCombo", 1);
                Harness.Find<CheckBox>(form, "m_WindowedCheck").Checked = true;
                Harness.Find<CheckBox>(form, "m_MotionBlur").Checked = true;
                Harness.Find<CheckBox>(form, "m_VSyncEnabled").Checked = false;
                Harness.Find<TrackBar>(form, "m_FOVGameScroll").Value = 50;
                Harness.Find<TrackBar>(form, "m_FOVAimScroll").Value = 30;

                // Index 3 is the headphones: after None, Default and the speakers.
                Choose(form, "m_AudioAdapterCombo", 3);
                Harness.Find<TrackBar>(form, "m_VolumeScroll").Value = 70;

                Choose(form, "m_KeyCapsCombo", 1);
                Choose(form, "m_InvertCombo", 3);
                Harness.Find<CheckBox>(form, "m_VibrationCheck").Checked = false;
                // Mouse sensitivity is kept per controller. 250 is set on the keyboard, then 6
                // after switching to index 1 and 7 after switching to index 2. Switching back to
                // index 0 leaves each value with its own device.
                Harness.Find<TrackBar>(form, "m_MouseSensitivityScroll").Value = 250;
                Choose(form, "m_ControllerDropDown", 1);
                Harness.Find<TrackBar>(form, "m_MouseSensitivityScroll").Value = 6;
                Choose(form, "m_ControllerDropDown", 2);
                Harness.Find<TrackBar>(form, "m_MouseSensitivityScroll").Value = 7;
                Choose(form, "m_ControllerDropDown", 0);

                Harness.Find<Button>(form, "m_OKButton").PerformClick();
                // OK both saves and closes the window.
                Assert.True(form.IsDisposed);
            }

            using (MainForm form = Harness.Start())
            {
                Assert.Equal("English", Shown(form, "m_VoiceLanguageCombo"));
                Assert.Equal("1920 x 1080 @ 60Hz", Shown(form, "m_ResolutionCombo"));
                Assert.Equal("FXAA", Shown(form, "m_AntiAliasCombo"));
                Assert.Equal("High", Shown(form, "m_ShadowQualityCombo"));
                Assert.Equal("Low", Shown(form, "m_SSAOCombo"));
                Assert.True(Harness.Find<CheckBox>(form, "m_WindowedCheck").Checked);
                Assert.True(Harness.Find<CheckBox>(form, "m_MotionBlur").Checked);
                Assert.False(Harness.Find<CheckBox>(form, "m_VSyncEnabled").Checked);
                Assert.Equal(50, Harness.Find<TrackBar>(form, "m_FOVGameScroll").Value);
                Assert.Equal(30, Harness.Find<TrackBar>(form, "m_FOVAimScroll").Value);

                Assert.Equal("Stand-in Headphones", Shown(form, "m_AudioAdapterCombo"));
                Assert.Equal(70, Harness.Find<TrackBar>(form, "m_VolumeScroll").Value);

                Assert.Equal(1, Harness.Find<ComboBox>(form, "m_KeyCapsCombo").SelectedIndex);
                Assert.Equal(3, Harness.Find<ComboBox>(form, "m_InvertCombo").SelectedIndex);
                Assert.False(Harness.Find<CheckBox>(form, "m_VibrationCheck").Checked);
                // The restart opens on the keyboard, so the slider shows 250; changing device then
                // shows 6 and 7.
                Assert.Equal(250, Harness.Find<TrackBar>(form, "m_MouseSensitivityScroll").Value);
                Choose(form, "m_ControllerDropDown", 1);
                Assert.Equal(6, Harness.Find<TrackBar>(form, "m_MouseSensitivityScroll").Value);
                Choose(form, "m_ControllerDropDown", 2);
                Assert.Equal(7, Harness.Find<TrackBar>(form, "m_MouseSensitivityScroll").Value);
            }
        }

        [Fact]
        public void CancelLeavesTheSavedConfigAsItWas()
        {
            Harness.UseDevices(Harness.ExampleDevices);
            using (MainForm form = Harness.Start())
            {
                Harness.Find<TrackBar>(form, "m_VolumeScroll").Value = 40;
                // This OK writes volume 40, which the Cancel below must not overwrite.
                Harness.Find<Button>(form, "m_OKButton").PerformClick();
            }
            using (MainForm form = Harness.Start())
            {
                Harness.Find<TrackBar>(form, "m_VolumeScroll").Value = 90;
                Harness.Find<Button>(form, "m_CancelButton").PerformClick();
                // Cancel closes the window as OK does, but 90 is not written.
                Assert.True(form.IsDisposed);
            }

            using (MainForm form = Harness.Start())
            {
                Assert.Equal(40, Harness.Find<TrackBar>(form, "m_VolumeScroll").Value);
            }
        }
    }
}
