using System.Runtime.Serialization;

namespace EltaTo.IWS.Common.Database
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class DBConfig
    {
    }
}
