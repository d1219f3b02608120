using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BinaryDomainConfiguration;

namespace Configuration.Tests
{
    /// <summary>
    /// Starts the program as Main does, with the stand-in devices and a user config of the test's
    /// own, and finds the pages' controls by name.
    /// </summary>
    static class Harness
    {
        public static readonly string ExampleDevices = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"));

        public static string Folder;

        /// <summary>
        /// Points the native stand-in's settings at files in a new folder, as the start command
        /// does, and has it read the devices.
        /// </summary>
        public static void UseDevices(string devices)
        {
            Folder = Path.Combine(Path.GetTempPath(), "configuration-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "devices.txt"), devices);
            Environment.SetEnvironmentVariable("CONFIGTOOL_DEVICES", Path.Combine(Folder, "devices.txt"));
            Environment.SetEnvironmentVariable("CONFIGTOOL_USERCONFIG", Path.Combine(Folder, "UserConfig.cfg"));
            Environment.SetEnvironmentVariable("CONFIGTOOL_PADPRESS", Path.Combine(Folder, "padpress.txt"));
            DllExterns._Reset();
        }

        /// <summary>
        /// Program's start-up, then the main window.
        /// </summary>
        public static MainForm Start()
        {
            Program.Setup();
            MainForm form = new MainForm();
            form.Show();
            Pump(100);
            return form;
        }

        /// <summary>
        /// Runs the window's messages and timers for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static string[] Items(Control root, string comboName)
        {
            ComboBox combo = Find<ComboBox>(root, comboName);
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }
    }
}
