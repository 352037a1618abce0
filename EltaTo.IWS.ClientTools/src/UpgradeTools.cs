using System;
using System.IO;
using System.Net;
using Alvotor.Utilities.Extensions;
using EltaTo.IWS.ClientTools.IWSLicenseServerSvc;
using EltaTo.IWS.Upgrading;

namespace EltaTo.IWS.ClientTools
{
    /// <summary>
    /// Provides methods for upgrading IWS.
    /// </summary>
    public static class UpgradeTools
    {
        public static string STAGE_FOLDER = @"C:\AMS_Upgrade";
        public static string VERSION_FILENAME = "Version.txt";
        public static string SCRIPT_FILENAME = "Upgrade.bat";
        public static string RESULT_FILENAME = "Result.ini";
 
        /// <summary>
        /// Checks whether an upgrade for your software is available.
        /// </summary>
        /// <param name="serverAddress">Server address to retrieve the upgrade from.</param>
        /// <param name="stage">Directory to stage upload instructions (product file, batch file, version file).</param>
        /// <param name="swSerialNo">Software serial number for the software being upgraded.</param>
        /// <returns>The upgrade instructions for your software.</returns>
        public static ProductUpgradeInstructions Check(IWSServerAddress serverAddress, DirectoryInfo stage, string swSerialNo)
        {
            if (serverAddress == null)
                throw new ArgumentNullException("serverAddress");
            if (stage == null)
                throw new ArgumentNullException("stage");
            if (!stage.ReallyExists()) 
                stage.Create();
            if (!stage.ReallyExists())
                throw new ArgumentNullException("stage does not exist");
            if (String.IsNullOrWhiteSpace(swSerialNo))
                throw new ArgumentNullException("swSerialNo");

            UpgradeContractClient client = new UpgradeContractClient(IWSServerAddress.Binding(), serverAddress.SvcEP_Upgrade());
            try
            {
                return client.Upgrade_Check(stage, swSerialNo);
            }
            finally
            {
                if (client.State == System.ServiceModel.CommunicationState.Faulted)
                    client.Abort();
                else
                    client.Close();
            }
        }

        /// <summary>
        /// Download a file from specified URL.
        /// </summary>
        /// <param name="url">URL to download the file from.</param>
        /// <param name="file">File to save to.</param>
        private static void Fetch(Uri url, FileInfo file)
        {
            WebClient wc = new WebClient();
            try
            {
                wc.DownloadFile(url.AbsoluteUri, file.FullName);
            }
            catch (Exception ex)
            {
                if (file.ReallyExists())
                    file.Delete();
                throw ex;
            }
            finally
            {
                wc.Dispose();
            }
        }

        /// <summary>
        /// Clears a staging folder.
        /// </summary>
        /// <param name="stage">Directory to clear.</param>
        public static void ClearStage(DirectoryInfo stage)
        {
            if (stage == null)
                throw new ArgumentNullException("stage");
            if (!stage.ReallyExists())
                Directory.CreateDirectory(stage.FullName);
            if (!stage.ReallyExists())
                throw new ArgumentNullException("stage does not exist");

            // Clear stage.
            foreach (FileInfo file in stage.GetFiles())
            {
                try { file.Delete(); }
                catch {}
            }
        }

        /// <summary>
        /// Sets up a staging directory for an upgrade.
        /// </summary>
        /// <param name="stage">Directory to stage upload instructions (product file, batch file, version file).</param>
        /// <param name="instructions">Upgrade instructions for your software setup.</param>
        public static void SetStage(DirectoryInfo stage, ProductUpgradeInstructions instructions)
        {
            if (stage == null)
                throw new ArgumentNullException("stage");
            if (instructions == null)
                throw new ArgumentNullException("instructions");

            ClearStage(stage);

            // Download the product file.
            string filename = Path.GetFileName(instructions.DownloadUrl.SafeSubstring(instructions.DownloadUrl.LastIndexOf("/") + 1));
            FileInfo productFile = stage.GetFileInfo(filename);
            if (!IsInStage(stage, productFile))
                throw new InvalidOperationException("Download file name does not resolve to a file in the staging folder.");
            Fetch(new Uri(instructions.DownloadUrl), productFile);

            // Save the version.
            FileInfo version = stage.GetFileInfo(VERSION_FILENAME);
            using (StreamWriter vstream = new StreamWriter(version.FullName, true))
                vstream.WriteLine(instructions.Version);

            // Save the script.
            FileInfo script = stage.GetFileInfo(SCRIPT_FILENAME);
            using (StreamWriter sstream = new StreamWriter(script.FullName, true))
                sstream.Write(instructions.Script);
        }

        /// <summary>
        /// Determines whether a file lies directly in the staging folder.
        /// </summary>
        private static bool IsInStage(DirectoryInfo stage, FileInfo file)
        {
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string parent = Path.GetDirectoryName(file.FullName);
            if (parent == null)
                return false;
            return String.Equals(parent.TrimEnd(separators), stage.FullName.TrimEnd(separators), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Retrieves the result of the upgrade.
        /// </summary>
        /// <param name="stage">Directory holding the upgrade result file.</param>
        /// <returns>Result of the upgrade.</returns>
        public static UpgradeResult GetResult(DirectoryInfo stage)
        {
            if (stage == null)
                throw new ArgumentNullException("stage");

            return UpgradeResult.Read(stage.GetFileInfo(RESULT_FILENAME));
        }
    }
}
