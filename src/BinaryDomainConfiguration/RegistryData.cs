using Microsoft.Win32;

namespace BinaryDomainConfiguration
{
    /// <summary>
    /// What the installer recorded in the registry.
    /// </summary>
    public class RegistryData
    {
        public const string KeyName = @"HKEY_CURRENT_USER\Software\GameConfiguration";

        /// <summary>
        /// The installed language's id, English (0x0409) when none is recorded.
        /// </summary>
        public int LCID;

        public RegistryData()
        {
            LCID = (int)(Registry.GetValue(KeyName, "LCID", null) ?? 0x0409);
        }
    }
}
