using System.Runtime.Serialization;

namespace EltaTo.IWS.Upgrading
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ProductUpgrade_AMS
    {
    }
}
