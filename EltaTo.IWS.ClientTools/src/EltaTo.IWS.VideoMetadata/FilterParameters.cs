using System.Runtime.Serialization;

namespace EltaTo.IWS.VideoMetadata.Database.FilterParameters
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class CutFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class GenreFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class IdFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class L1DiscFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class MediumFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ParticipantFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ProgramFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class SeriesFilterParameters
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ToImportFilterParameters
    {
    }
}
