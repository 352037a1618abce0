using System;
using System.IO;
using System.Runtime.Serialization;
using Alvotor.Utilities.Extensions;

namespace EltaTo.IWS.Upgrading
{
    /// <summary>
    /// What an upgrade needs: where to download the product file, the version it brings and the
    /// script that installs it.
    /// </summary>
    [DataContract]
    public class ProductUpgradeInstructions
    {
        private string _downloadUrl = "";
        [DataMember]
        public string DownloadUrl
        {
            get { return _downloadUrl; }
            set { _downloadUrl = value; }
        }

        private string _version = "";
        [DataMember]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _script = "";
        [DataMember]
        public string Script
        {
            get { return _script; }
            set { _script = value; }
        }
    }

    /// <summary>
    /// The outcome the upgrade script leaves in the stage, in lines such as "Success=true" and
    /// "Message=...".
    /// </summary>
    public class UpgradeResult
    {
        private bool _succeeded;
        /// <summary>
        /// Whether the upgrade succeeded.
        /// </summary>
        public bool Succeeded
        {
            get { return _succeeded; }
            private set { _succeeded = value; }
        }

        private string _message = "";
        /// <summary>
        /// What the upgrade script reported.
        /// </summary>
        public string Message
        {
            get { return _message; }
            private set { _message = value; }
        }

        /// <summary>
        /// Reads a result file; no file gives no result (null).
        /// </summary>
        public static UpgradeResult Read(FileInfo file)
        {
            if (file == null || !file.ReallyExists())
                return null;
            UpgradeResult result = new UpgradeResult();
            foreach (string line in File.ReadAllLines(file.FullName))
            {
                int separator = line.IndexOf('=');
                if (separator < 0)
                    continue;
                string key = line.Substring(0, separator).Trim();
                string value = line.Substring(separator + 1).Trim();
                if (key.Equals("Success", StringComparison.OrdinalIgnoreCase))
                    result.Succeeded = value.Equals("true", StringComparison.OrdinalIgnoreCase) || value == "1";
                else if (key.Equals("Message", StringComparison.OrdinalIgnoreCase))
                    result.Message = value;
            }
            return result;
        }
    }
}
