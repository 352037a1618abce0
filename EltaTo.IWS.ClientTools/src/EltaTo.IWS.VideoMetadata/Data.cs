using System.Runtime.Serialization;

namespace EltaTo.IWS.VideoMetadata.Database.Data
{
    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class CutRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class GenreRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class L1DiscRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class MediumRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ParticipantRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ProgramRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class SeriesRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class CutEXRecord : CutRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class L1DiscEXRecord : L1DiscRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class MediumEXRecord : MediumRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ParticipantEXRecord : ParticipantRecord
    {
    }

    /// <summary>
    /// Travels through the IWS services; its members are not used here.
    /// </summary>
    [DataContract]
    public class ProgramEXRecord : ProgramRecord
    {
    }
}
