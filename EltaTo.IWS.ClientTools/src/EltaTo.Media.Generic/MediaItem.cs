using System;
using System.Runtime.Serialization;

namespace EltaTo.Media.Generic
{
    /// <summary>
    /// Anything in a media collection, known by its Guid.
    /// </summary>
    [DataContract]
    public class MediaItem
    {
        private Guid _guid;
        [DataMember]
        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
    }

    /// <summary>
    /// A media item with cover art, known by the art's MD5.
    /// </summary>
    [DataContract]
    public class MediaItemWithArt : MediaItem
    {
        private string _artMD5 = "";
        [DataMember]
        public string ArtMD5
        {
            get { return _artMD5; }
            set { _artMD5 = value; }
        }
    }

    /// <summary>
    /// The kind of a medium.
    /// </summary>
    public enum MediumKind
    {
        Unkown,
        DVD,
        BluRay
    }

    /// <summary>
    /// The part a person takes in a program.
    /// </summary>
    public enum ParticipantKind
    {
        Director,
        Player
    }

    /// <summary>
    /// The audience a program is rated for.
    /// </summary>
    public enum AudienceRating
    {
        Unrated,
        G,
        PG,
        PG13,
        R,
        NC17
    }

    public static class AudienceRatingHelper
    {
        /// <summary>
        /// "G", "PG", "PG-13", "R" and "NC-17", in any case, give their rating; anything else,
        /// empty or null gives Unrated.
        /// </summary>
        public static AudienceRating Parse(string certification)
        {
            switch ((certification ?? "").Trim().ToUpperInvariant())
            {
                case "G": return AudienceRating.G;
                case "PG": return AudienceRating.PG;
                case "PG-13": return AudienceRating.PG13;
                case "R": return AudienceRating.R;
                case "NC-17": return AudienceRating.NC17;
                default: return AudienceRating.Unrated;
            }
        }
    }

    /// <summary>
    /// The date a program was released.
    /// </summary>
    [DataContract]
    public class ReleaseDate
    {
        private DateTime _date;
        [DataMember]
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public ReleaseDate(DateTime date)
        {
            Date = date;
        }
    }

    public static class TitlingTool
    {
        private static readonly string[] ARTICLES = { "THE ", "A ", "AN " };

        /// <summary>
        /// The form a title sorts by: trimmed, upper-case, without a leading "The", "A" or "An";
        /// null gives "".
        /// </summary>
        public static string StrU_ForSortingPurposes(string title)
        {
            string result = (title ?? "").Trim().ToUpperInvariant();
            foreach (string article in ARTICLES)
                if (result.StartsWith(article))
                    return result.Substring(article.Length).TrimStart();
            return result;
        }
    }
}
