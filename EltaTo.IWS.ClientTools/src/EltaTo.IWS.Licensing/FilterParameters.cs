using System.Runtime.Serialization;

namespace EltaTo.IWS.Licensing.Database.FilterParameters
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class DriverLicenseFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class LicenseRequestHistoryFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class OMSLicenseV2FilterParameters
    {
    }
}
