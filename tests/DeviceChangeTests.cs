/*
 * Checks that a device-change message makes the open window re-read the devices file. The window
 * first starts with every "output" entry commented out, so the audio combo opens disabled. The
 * test then appends one output line and one pad line to the file that UseDevices created. It
 * passes a WM_DEVICECHANGE message to the form and pumps messages. Finally it checks that both
 * lists were rebuilt and that the audio combo is enabled again.
 */
using BinaryDomainConfiguration;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Configuration.Tests
{
    public class DeviceChangeTests
    {
        const int WM_DEVICECHANGE = 0x0219;

        [Fact]
        public void ADeviceChangeRescansTheAudioOutputsAndThePads()
        {
            // Prefixing every "output" with "#" leaves the audio list with only its fixed entries,
            // so the combo is disabled.
            Harness.UseDevices(Harness.ExampleDevices.Replace("output", "# output"));
            using (MainForm form = Harness.Start())
            {
                Assert.False(Harness.Find<ComboBox>(form, "m_AudioAdapterCombo").Enabled);
                File.AppendAllText(Environment.GetEnvironmentVariable("CONFIGTOOL_DEVICES"),
                    "output {0.0.0.00000000}.{8c3f1c62-5a7e-4b6f-9a51-0d4e3b2a1c03} Stand-in Headset\n" +
                    "pad {A1B2C3D4-0000-11E0-8001-444553540004} {0033045E-0000-0000-0000-504944564944} Stand-in Wheel\n");

                // Mono sends no WM_DEVICECHANGE; Windows sends it to the top-level window.
                Message message = Message.Create(form.Handle, WM_DEVICECHANGE, IntPtr.Zero, IntPtr.Zero);
                // WndProc is protected, so reflection calls it directly on the form with a message
                // addressed to its own handle.
                typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });
                // The rescan is given two seconds of message pumping before anything is checked.
                Harness.Pump(2000);

                // "None" and "Default" always lead the audio list, and the appended output follows
                // them.
                Assert.Equal(new[] { "None", "Default", "Stand-in Headset" }, Harness.Items(form, "m_AudioAdapterCombo"));
                Assert.True(Harness.Find<ComboBox>(form, "m_AudioAdapterCombo").Enabled);
                Assert.Equal(new[] { "Keyboard", "Xbox Controller", "Stand-in Gamepad", "Stand-in Joystick", "Stand-in Wheel" }, Harness.Items(form, "m_ControllerDropDown"));
            }
        }
    }
}
