using Microsoft.Win32;

namespace Alvotor.AppCtrl.AnyDVD.Management
{
    /// <summary>
    /// Reads and removes the utility's installation and registration data in the registry.
    /// </summary>
    public static class RegistryInstallationTool
    {
        /// <summary>
        /// The utility's installation key, under HKEY_LOCAL_MACHINE.
        /// </summary>
        public const string KEY_INSTALLATION = @"SOFTWARE\RedFox\AnyDVD";

        /// <summary>
        /// The value holding the installation folder.
        /// </summary>
        public const string VALUE_INSTALLATION_FOLDER = "InstallDir";

        /// <summary>
        /// The value holding the registration key.
        /// </summary>
        public const string VALUE_REGISTRATION = "Key";

        /// <summary>
        /// The folder the utility is installed in, or null.
        /// </summary>
        public static string InstallationFolder()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KEY_INSTALLATION))
                return key == null ? null : key.GetValue(VALUE_INSTALLATION_FOLDER) as string;
        }

        /// <summary>
        /// Tells whether the utility holds a registration.
        /// </summary>
        public static bool IsRegistered()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KEY_INSTALLATION))
                return key != null && !string.IsNullOrEmpty(key.GetValue(VALUE_REGISTRATION) as string);
        }

        /// <summary>
        /// Removes the utility's registration; no registration is no error.
        /// </summary>
        public static void Unregister()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KEY_INSTALLATION, true))
            {
                if (key != null)
                    key.DeleteValue(VALUE_REGISTRATION, false);
            }
        }
    }
}
