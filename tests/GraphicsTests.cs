/*
 * Each test starts the window on a device list and changes the Graphics page. It presses OK, which
 * saves, and then starts again in the same folder to see what the saved config reopens. When the
 * devices file is rewritten between starts, DllExterns._Reset is called, as UseDevices does, so
 * the next start reads the new list. The field-of-view test needs no restart: it checks that the
 * labels follow the sliders and that the reset button restores 38 and 26.
 */
using BinaryDomainConfiguration;
using System.Windows.Forms;
using Xunit;

namespace Configuration.Tests
{
    public class GraphicsTests
    {
        [Fact]
        public void ChoosingAnAdapterListsItsModesAndTheNextStartShowsIt()
        {
            Harness.UseDevices(Harness.ExampleDevices);
            using (MainForm form = Harness.Start())
            {
                // Choosing the second adapter replaces the resolution list with that adapter's own
                // modes.
                Harness.Find<ComboBox>(form, "m_GraphicsAdapterCombo").SelectedIndex = 1;
                Assert.Equal(new[] { "800 x 600 @ 60Hz", "1600 x 900 @ 75Hz" }, Harness.Items(form, "m_ResolutionCombo"));

                Harness.Find<ComboBox>(form, "m_ResolutionCombo").SelectedIndex = 1;
                // OK saves the config that the second Start reads back.
                Harness.Find<Button>(form, "m_OKButton").PerformClick();
            }

            // Nothing was reset here, so this start reads the UserConfig.cfg written by the first
            // one.
            using (MainForm form = Harness.Start())
            {
                Assert.Equal("Stand-in Graphics Adapter 2", Harness.Find<ComboBox>(form, "m_GraphicsAdapterCombo").Text);
                Assert.Equal("1600 x 900 @ 75Hz", Harness.Find<ComboBox>(form, "m_ResolutionCombo").Text);
            }
        }

        [Fact]
        public void ASavedAdapterAndOutputThatAreGoneOpenOnTheFirstAdapterAndDefault()
        {
            Harness.UseDevices(Harness.ExampleDevices);
            using (MainForm form = Harness.Start())
            {
                Harness.Find<ComboBox>(form, "m_GraphicsAdapterCombo").SelectedIndex = 1;
                Harness.Find<ComboBox>(form, "m_AntiAliasCombo").SelectedIndex = 1;
                Harness.Find<ComboBox>(form, "m_AudioAdapterCombo").SelectedIndex = 3;
                Harness.Find<Button>(form, "m_OKButton").PerformClick();
            }

            // Commenting out the adapter line that starts "0x1002" removes the saved second
            // adapter, and renaming the headphones removes the saved output.
            System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable("CONFIGTOOL_DEVICES"),
                Harness.ExampleDevices.Replace("adapter 0x1002", "# adapter 0x1002").Replace("Stand-in Headphones", "Stand-in Earphones"));
            DllExterns._Reset();

            using (MainForm form = Harness.Start())
            {
                Assert.Equal("Stand-in Graphics Adapter 1", Harness.Find<ComboBox>(form, "m_GraphicsAdapterCombo").Text);
                // The anti-alias choice, index 1 ("MLAA"), still opens even though the adapter
                // fell back to the first one.
                Assert.Equal("MLAA", Harness.Find<ComboBox>(form, "m_AntiAliasCombo").Text);
                // Index 3 was the headphones, as listed in StartTests; under a new name it no
                // longer matches, so the combo falls back to Default.
                Assert.Equal("Default", Harness.Find<ComboBox>(form, "m_AudioAdapterCombo").Text);
            }
        }

        [Fact]
        public void WithNoAdapterThePageIsDisabledAndOkSavesTheOtherPages()
        {
            // Commenting out every adapter line leaves the Graphics page with only its placeholder
            // entry.
            Harness.UseDevices(Harness.ExampleDevices.Replace("adapter", "# adapter"));
            using (MainForm form = Harness.Start())
            {
                Assert.Equal(new[] { "No valid adapter found" }, Harness.Items(form, "m_GraphicsAdapterCombo"));
                Assert.False(Harness.Find<ComboBox>(form, "m_GraphicsAdapterCombo").Enabled);
                Assert.False(Harness.Find<ComboBox>(form, "m_ResolutionCombo").Enabled);
                Assert.False(Harness.Find<CheckBox>(form, "m_WindowedCheck").Enabled);

                Harness.Find<TrackBar>(form, "m_VolumeScroll").Value = 30;
                // OK must still save the other pages while the Graphics page is disabled.
                Harness.Find<Button>(form, "m_OKButton").PerformClick();
            }

            // With the adapters back, the saved config opens, though this page set none of it.
            System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable("CONFIGTOOL_DEVICES"), Harness.ExampleDevices);
            DllExterns._Reset();
            using (MainForm form = Harness.Start())
            {
                Assert.Equal(30, Harness.Find<TrackBar>(form, "m_VolumeScroll").Value);
                // 38 is the default game field of view, the value the reset button restores in the
                // test below.
                Assert.Equal(38, Harness.Find<TrackBar>(form, "m_FOVGameScroll").Value);
            }
        }

        [Fact]
        public void FieldOfViewSlidersMoveTheirLabelsAndResetFovSetsThemBack()
        {
            Harness.UseDevices(Harness.ExampleDevices);
            using (MainForm form = Harness.Start())
            {
                Harness.Find<TrackBar>(form, "m_FOVGameScroll").Value = 60;
                Harness.Find<TrackBar>(form, "m_FOVAimScroll").Value = 45;
                Assert.Equal("Field of View : 60 degrees", Harness.Find<Label>(form, "m_FOVGameLabel").Text);
                Assert.Equal("Aiming Field of View : 45 degrees", Harness.Find<Label>(form, "m_FOVAimLabel").Text);

                // The reset button restores both sliders to their defaults, and the labels are
                // rewritten from the new values.
                Harness.Find<Button>(form, "m_Reset").PerformClick();
                Assert.Equal(38, Harness.Find<TrackBar>(form, "m_FOVGameScroll").Value);
                Assert.Equal(26, Harness.Find<TrackBar>(form, "m_FOVAimScroll").Value);
                Assert.Equal("Field of View : 38 degrees", Harness.Find<Label>(form, "m_FOVGameLabel").Text);
            }
        }
    }
}
