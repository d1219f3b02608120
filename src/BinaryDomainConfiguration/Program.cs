/*
 * Loads the configuration state before the main window opens: it sets built-in defaults, gathers
 * the native library's default graphics configurations, and then loads the user's saved system and
 * input settings through native calls. It then starts the message loop on MainForm.
 */
using BinaryDomainConfiguration;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BinaryDomainConfiguration
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Setup();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        internal static void Setup()
        {
            GlobalDefs.SetupDefaults();
            LoadDefaultConfigs();

            // The user and input configs load after the defaults, so their values override the
            // defaults, and the load call reports whether a user config was found.
            DllExterns._LoadUserConfig(ref GlobalDefs.g_SystemConfigFile, ref GlobalDefs.g_bLoadedUserConfig);
            DllExterns._LoadInputConfig(GlobalDefs.g_KeyboardConfig, GlobalDefs.g_PadSaveData, ref GlobalDefs.g_NumPadSaveData, ref GlobalDefs.g_XboxSensitivity);
        }

        static void LoadDefaultConfigs()
        {
            //load the default settings from the dll
            for (int i = 0; i < DllExterns._GetNumDefaultConfigs(); i++)
            {
                sGraphicsDevice cfg = new sGraphicsDevice();
                DllExterns._GetDefaultConfigAtIndex(i, ref cfg);
                GlobalDefs.g_DefaultGraphicsCFGList.Add(cfg);
            }
        }
    }
}
