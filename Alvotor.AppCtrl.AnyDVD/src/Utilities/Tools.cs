using System.Diagnostics;
using System.IO;
using Alvotor.AppCtrl.AnyDVD.Management;

namespace Alvotor.AppCtrl.AnyDVD.Utilities
{
    /// <summary>
    /// Starts the utility.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Starts the utility from its installation folder, only when it is registered.
        /// </summary>
        public static void ConditionalStart()
        {
            if (!RegistryInstallationTool.IsRegistered())
                return;
            Process.Start(Path.Combine(RegistryInstallationTool.InstallationFolder(), Constants.FILENAME_EXE_ANYDVD));
        }
    }
}
