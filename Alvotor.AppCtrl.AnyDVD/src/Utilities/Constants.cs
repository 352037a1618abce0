namespace Alvotor.AppCtrl.AnyDVD.Utilities
{
    /// <summary>
    /// Names and paths used to locate, download and detect the utility's files, processes and tray
    /// window.
    /// </summary>
    public static class Constants
    {
        public const string URL_DOWNLOAD = "http://www.redfox.bz/download/SetupAnyDVD.exe";
        public const string URL_VERSION = "http://update.redfox.bz/update/AnyDVD.ver";

        /// <summary>
        /// This is a fixed absolute path and is not derived from the system's ProgramData location.
        /// </summary>
        public const string DEFAULT_FOLDER_LICENSE = @"C:\ProgramData\RedFox\AnyDVD\";

        /// <summary>
        /// Default AnyDVD executable filename
        /// </summary>
        public const string FILENAME_EXE_ANYDVD = "AnyDVD.exe";

        /// <summary>
        /// Registrator executable filename
        /// </summary>
        public const string FILENAME_EXE_ANYDVD_REGISTRATOR = "RegAnyDVD.exe";

        /// <summary>
        /// AnyDVD tray application executable filename
        /// </summary>
        public const string FILENAME_EXE_ANYDVD_TRAY = "AnyDVDtray.exe";

        public const string FILENAME_LICENSE = "AnyDVD.lic";

        /// <summary>
        /// Tray application process name
        /// </summary>
        public const string PROCESSNAME_EXE_ANYDVD_TRAY = "AnyDVDtray";

        /// <summary>
        /// Helper process name
        /// </summary>
        public const string PROCESSNAME_EXE_ANYDVD_HELPER64 = "ADvdDiscHlp64";

        /// <summary>
        /// The window class and window name identify the tray window when it is searched for.
        /// </summary>
        public const string WINDOWS_CLASS_NAME = "MainWClass";
        public const string WINDOWS_WINDOW_NAME = "ElbyTrayWindow";
    }
}
