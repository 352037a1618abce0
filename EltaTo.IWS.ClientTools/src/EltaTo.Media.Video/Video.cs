using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using EltaTo.Media.Generic;

namespace EltaTo.Media.Video
{
    /// <summary>
    /// The kinds of ID a disc is known by.
    /// </summary>
    public enum DiscIDKind
    {
        UPC,
        EAN,
        ASIN
    }

    /// <summary>
    /// A series that programs belong to.
    /// </summary>
    [DataContract]
    public class VSeries : MediaItemWithArt
    {
        private string _title = "";
        [DataMember]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _titleDisplay = "";
        [DataMember]
        public string TitleDisplay
        {
            get { return _titleDisplay; }
            set { _titleDisplay = value; }
        }

        private string _description = "";
        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _descriptionSource = "";
        [DataMember]
        public string DescriptionSource
        {
            get { return _descriptionSource; }
            set { _descriptionSource = value; }
        }

        public VSeries(string title, string titleDisplay)
        {
            Title = title;
            TitleDisplay = titleDisplay;
        }
    }

    /// <summary>
    /// A genre of a program; Id is its database id, 0 for a new one.
    /// </summary>
    [DataContract]
    public class VGenre
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public long Id { get; set; }
    }

    /// <summary>
    /// A person taking part in a program; Id is the database id, 0 for a new one.
    /// </summary>
    [DataContract]
    public class VParticipant
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public ParticipantKind Kind { get; set; }
        [DataMember]
        public long Id { get; set; }
    }

    /// <summary>
    /// A program: a film or an episode.
    /// </summary>
    [DataContract]
    public class VProgram : MediaItemWithArt
    {
        private string _titleDisplay = "";
        [DataMember]
        public string TitleDisplay
        {
            get { return _titleDisplay; }
            set { _titleDisplay = value; }
        }

        private string _titleSort = "";
        [DataMember]
        public string TitleSort
        {
            get { return _titleSort; }
            set { _titleSort = value; }
        }

        private AudienceRating _audienceRating;
        [DataMember]
        public AudienceRating AudienceRating
        {
            get { return _audienceRating; }
            set { _audienceRating = value; }
        }

        private ReleaseDate _releaseDate;
        [DataMember]
        public ReleaseDate ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }

        private int _runningTime;
        /// <summary>
        /// The running time in minutes.
        /// </summary>
        [DataMember]
        public int RunningTime
        {
            get { return _runningTime; }
            set { _runningTime = value; }
        }

        private string _studio = "";
        [DataMember]
        public string Studio
        {
            get { return _studio; }
            set { _studio = value; }
        }

        private string _plotSummary = "";
        [DataMember]
        public string PlotSummary
        {
            get { return _plotSummary; }
            set { _plotSummary = value; }
        }

        private string _plotSummarySource = "";
        [DataMember]
        public string PlotSummarySource
        {
            get { return _plotSummarySource; }
            set { _plotSummarySource = value; }
        }

        private Guid _series;
        /// <summary>
        /// The Guid of the series the program belongs to.
        /// </summary>
        [DataMember]
        public Guid Series
        {
            get { return _series; }
            set { _series = value; }
        }

        private List<VGenre> _genres = new List<VGenre>();
        [DataMember]
        public List<VGenre> Genres
        {
            get { return _genres; }
            private set { _genres = value; }
        }

        private List<VParticipant> _participants = new List<VParticipant>();
        [DataMember]
        public List<VParticipant> Participants
        {
            get { return _participants; }
            private set { _participants = value; }
        }

        public void GenreAdd(string name, long id)
        {
            Genres.Add(new VGenre() { Name = name, Id = id });
        }

        public void ParticipantAdd(string name, ParticipantKind kind, long id)
        {
            Participants.Add(new VParticipant() { Name = name, Kind = kind, Id = id });
        }
    }

    /// <summary>
    /// A medium: a disc holding programs.
    /// </summary>
    [DataContract]
    public class VMedium : MediaItemWithArt
    {
        private string _title = "";
        [DataMember]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _titleDisplay = "";
        [DataMember]
        public string TitleDisplay
        {
            get { return _titleDisplay; }
            set { _titleDisplay = value; }
        }

        private List<Guid> _programs = new List<Guid>();
        /// <summary>
        /// The Guids of the medium's programs.
        /// </summary>
        [DataMember]
        public List<Guid> Programs
        {
            get { return _programs; }
            set { _programs = value; }
        }

        public VMedium(string title, string titleDisplay)
        {
            Title = title;
            TitleDisplay = titleDisplay;
        }
    }

    /// <summary>
    /// A medium with its programs and their series.
    /// </summary>
    [DataContract]
    public class VMediumBundle
    {
        private VMedium _medium;
        [DataMember]
        public VMedium Medium
        {
            get { return _medium; }
            set { _medium = value; }
        }

        private List<VProgram> _programs = new List<VProgram>();
        [DataMember]
        public List<VProgram> Programs
        {
            get { return _programs ?? (_programs = new List<VProgram>()); }
            private set { _programs = value; }
        }

        private List<VSeries> _series = new List<VSeries>();
        [DataMember]
        public List<VSeries> Series
        {
            get { return _series ?? (_series = new List<VSeries>()); }
            private set { _series = value; }
        }

        /// <summary>
        /// A bundle is valid when it has a medium and a program, every program the medium lists is
        /// in Programs, and every program's series is in Series.
        /// </summary>
        public bool IsValid()
        {
            if (Medium == null || Programs.Count == 0)
                return false;
            if (!Medium.Programs.All(guid => Programs.Any(program => program.Guid == guid)))
                return false;
            return Programs.All(program => Series.Any(series => series.Guid == program.Series));
        }

        /// <summary>
        /// Makes the medium list exactly the bundle's programs, in their order.
        /// </summary>
        public void GenerateAggregate()
        {
            if (Medium != null)
                Medium.Programs = Programs.Select(program => program.Guid).ToList();
        }
    }
}
