using System.Runtime.Serialization;

namespace Alvotor.Utilities.MediaIDServices.DVD.Microsoft
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class MicrosoftDVDDisc
    {
    }
}
