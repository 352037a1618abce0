using System.Runtime.Serialization;

namespace EltaTo.Media.Generic
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class AspectRatio
    {
    }
}
