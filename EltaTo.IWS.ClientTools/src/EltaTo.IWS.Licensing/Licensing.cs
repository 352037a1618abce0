using System.Runtime.Serialization;

namespace EltaTo.IWS.Licensing
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class License
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class Notice
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class DriverLicense
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class DriverLicenseStatistics
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class OMSLicense
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class OMSLicenseV2
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class LicenseRequestHistoryEntry
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class LicenseRequestHistorySuspiciousEntry
    {
    }
}
