using Microsoft.Win32;

namespace Alvotor.AppCtrl.AnyDVD.Management
{
    /// <summary>
    /// Changes how the utility starts with Windows.
    /// </summary>
    public static class RegistrySettingsTool
    {
        /// <summary>
        /// The current user's Run key, under HKEY_CURRENT_USER.
        /// </summary>
        public const string KEY_RUN = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// The utility's autostart entry in the Run key.
        /// </summary>
        public const string VALUE_AUTOSTART = "AnyDVD";

        /// <summary>
        /// Adds the autostart entry starting the program at path, or removes it.
        /// </summary>
        public static void SetAutoStart(bool enabled, string path)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_RUN))
            {
                if (enabled)
                    key.SetValue(VALUE_AUTOSTART, "\"" + path + "\"");
                else
                    key.DeleteValue(VALUE_AUTOSTART, false);
            }
        }
    }
}
