using System.Runtime.Serialization;

namespace EltaTo.IWS.Common
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class DownloadableFile
    {
    }
}
