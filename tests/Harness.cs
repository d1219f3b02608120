using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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

            // The program opens one window a run, and its pages hook their handlers onto static
            // timers; the tests open many, so a closed window's pages are unhooked.
            AudioConfiguration audio = Find<AudioConfiguration>(form, "m_AudioConfiguration");
            InputConfiguration input = Find<InputConfiguration>(form, "m_InputConfiguration");
            form.Disposed += delegate
            {
                AudioConfiguration.ResetTimer.Tick -= Handler(audio, "ResetTimer_Tick");
                InputConfiguration.ResetTimer.Tick -= Handler(input, "ResetTimer_Tick");
                InputConfiguration.InputUpdateTimer.Tick -= Handler(input, "InputUpdateTimer_Tick");
            };
            return form;
        }

        static EventHandler Handler(object page, string method)
        {
            return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), page, page.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance));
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

        /// <summary>
        /// Runs xdotool on the test's X display.
        /// </summary>
        public static void Xdotool(string arguments)
        {
            Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>
        /// Moves the pointer onto the control, as a player does to pick the action to rebind.
        /// </summary>
        public static void Hover(Control control)
        {
            Point centre = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            Xdotool("mousemove " + centre.X + " " + centre.Y);
            Pump(50);
            Xdotool("mousemove " + (centre.X + 1) + " " + (centre.Y + 1));
            Pump(50);
        }

        /// <summary>
        /// Holds a key or a mouse button ("key q", "mouse 2") down for a few polls, then lets it go.
        /// </summary>
        public static void Press(string what)
        {
            string device = what.StartsWith("mouse") ? "mouse" : "key";
            string name = what.Substring(what.IndexOf(' ') + 1);
            Xdotool(device + "down " + name);
            Pump(150);
            Xdotool(device + "up " + name);
            Pump(100);
        }

        /// <summary>
        /// Makes a stand-in pad press an input, as the README says: "<instance> <kind> <index>".
        /// </summary>
        public static void PadPress(string press)
        {
            string path = Path.Combine(Folder, "padpress.txt");
            File.WriteAllText(path, press);
            Pump(150);
            Xunit.Assert.False(File.Exists(path), "no page polled the pad");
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
