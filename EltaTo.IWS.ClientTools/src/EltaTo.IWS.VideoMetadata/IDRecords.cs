using System.Collections.Generic;
using System.Runtime.Serialization;
using EltaTo.IWS.VideoMetadata.Database.Data.Base;
using EltaTo.Media.Generic;
using EltaTo.Media.Video;

namespace EltaTo.IWS.VideoMetadata.Database.Data.Base
{
    /// <summary>
    /// One ID printed on or read from a disc.
    /// </summary>
    [DataContract]
    [KnownType(typeof(L1DiscIDRecord))]
    [KnownType(typeof(MediumIDRecord))]
    public class BaseIDRecord
    {
        private DiscIDKind _kind;
        [DataMember]
        public DiscIDKind Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        private string _identifier = "";
        [DataMember]
        public string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }
    }
}

namespace EltaTo.IWS.VideoMetadata.Database.Data
{
    /// <summary>
    /// A disc ID of a level-1 disc.
    /// </summary>
    [DataContract]
    public class L1DiscIDRecord : BaseIDRecord
    {
    }

    /// <summary>
    /// A disc ID of a medium.
    /// </summary>
    [DataContract]
    public class MediumIDRecord : BaseIDRecord
    {
    }

    /// <summary>
    /// A request to import a medium that the server does not know yet.
    /// </summary>
    [DataContract]
    public class ToImportRecord
    {
        private long _id;
        /// <summary>
        /// Set by the server when it stores the request.
        /// </summary>
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private MediumKind _kind;
        [DataMember]
        public MediumKind Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        private List<BaseIDRecord> _ids = new List<BaseIDRecord>();
        [DataMember]
        public List<BaseIDRecord> IDs
        {
            get { return _ids; }
            set { _ids = value; }
        }
    }
}
