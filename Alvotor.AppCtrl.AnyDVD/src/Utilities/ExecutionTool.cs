using System.Diagnostics;

namespace Alvotor.AppCtrl.AnyDVD.Utilities
{
    /// <summary>
    /// Finds and ends the utility's processes.
    /// </summary>
    public static class ExecutionTool
    {
        /// <summary>
        /// Tells whether the tray process runs.
        /// </summary>
        public static bool IsRunning()
        {
            return Process.GetProcessesByName(Constants.PROCESSNAME_EXE_ANYDVD_TRAY).Length > 0;
        }

        /// <summary>
        /// Ends the tray process and the helper process, and waits until they are gone.
        /// </summary>
        public static void Terminate()
        {
            foreach (string name in new string[] { Constants.PROCESSNAME_EXE_ANYDVD_TRAY, Constants.PROCESSNAME_EXE_ANYDVD_HELPER64 })
            {
                foreach (Process process in Process.GetProcessesByName(name))
                {
                    using (process)
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                }
            }
        }
    }
}
