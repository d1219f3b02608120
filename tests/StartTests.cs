/*
 * Checks what a first start shows before any config is saved. The adapter and output lists come
 * from the devices file, and the chosen resolution, shadows and VSync come from the first
 * adapter's defaults. The test also checks the default key bindings and a voice list of English
 * alone.
 */
using BinaryDomainConfiguration;
using System.Windows.Forms;
using Xunit;

namespace Configuration.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFillsEveryPageFromTheDevicesAndTheCardDefaults()
        {
            Harness.UseDevices(Harness.ExampleDevices);

            using (MainForm form = Harness.Start())
            {
                Assert.Equal(new[] { "Stand-in Graphics Adapter 1", "Stand-in Graphics Adapter 2" }, Harness.Items(form, "m_GraphicsAdapterCombo"));
                // These are the first adapter's modes; GraphicsTests shows that the second adapter
                // lists different ones.
                Assert.Equal(new[] { "1024 x 768 @ 60Hz", "1280 x 720 @ 60Hz", "1920 x 1080 @ 60Hz" }, Harness.Items(form, "m_ResolutionCombo"));
                // The first adapter's row in GraphicsDefaults.csv: 1280 x 720, medium shadows, VSync.
                Assert.Equal("1280 x 720 @ 60Hz", Harness.Find<ComboBox>(form, "m_ResolutionCombo").Text);
                Assert.Equal("Medium", Harness.Find<ComboBox>(form, "m_ShadowQualityCombo").Text);
                Assert.True(Harness.Find<CheckBox>(form, "m_VSyncEnabled").Checked);

                // "None" and "Default" come before the outputs from the file, and with no saved
                // config Default is chosen.
                Assert.Equal(new[] { "None", "Default", "Stand-in Speakers", "Stand-in Headphones" }, Harness.Items(form, "m_AudioAdapterCombo"));
                Assert.Equal("Default", Harness.Find<ComboBox>(form, "m_AudioAdapterCombo").Text);
                // The input list begins with "None" but has no "Default".
                Assert.Equal(new[] { "None", "Stand-in Microphone" }, Harness.Items(form, "m_InputAudioAdapterCombo"));

                // "Keyboard" and "Xbox Controller" lead the list, ahead of the pads from the file.
                Assert.Equal(new[] { "Keyboard", "Xbox Controller", "Stand-in Gamepad", "Stand-in Joystick" }, Harness.Items(form, "m_ControllerDropDown"));
                Assert.Equal("space", Harness.Find<Button>(form, "m_ButtonA").Text);
                Assert.Equal("W", Harness.Find<Button>(form, "m_ButtonUp").Text);
                Assert.Equal("Mouse 1", Harness.Find<Button>(form, "m_ButtonRT").Text);

                // Without the LCID value that SaveTests sets, the only voice language is English.
                Assert.Equal(new[] { "English" }, Harness.Items(form, "m_VoiceLanguageCombo"));
            }
        }
    }
}
