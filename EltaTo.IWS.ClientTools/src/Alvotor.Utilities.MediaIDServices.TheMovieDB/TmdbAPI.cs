/*
 * Wraps The Movie DB web API. TmdbConnection holds the addresses and the API key. Get<T> builds a
 * URL from them, downloads the JSON and deserializes it into the private response classes. Search
 * and GetInfo then map those classes onto the public TmdbMovie, TmdbCategory, TmdbPerson and
 * TmdbImage. Lists or objects absent from the JSON come back as null from the serializer, so the
 * mapping replaces them with empty lists or empty values rather than passing nulls on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Alvotor.Utilities.MediaIDServices.TheMovieDB
{
    /// <summary>
    /// Where The Movie DB's web API and its images are, and the API key to use; by default the
    /// public service.
    /// </summary>
    public class TmdbConnection
    {
        /// <summary>
        /// Get&lt;T&gt; appends the request text directly, with no separator. A missing trailing
        /// slash would join "3" and "movie/5" into "3movie/5".
        /// </summary>
        private string _baseAddress = "https://api.themoviedb.org/3/";
        /// <summary>
        /// The address of version 3 of the web API, ending in a slash.
        /// </summary>
        public string BaseAddress
        {
            get { return _baseAddress; }
            set { _baseAddress = value; }
        }

        /// <summary>
        /// Each poster URL is this address and the image's file_path joined as they are. No
        /// separator is added between them.
        /// </summary>
        private string _imageAddress = "https://image.tmdb.org/t/p/original";
        /// <summary>
        /// The address an image's file path is appended to.
        /// </summary>
        public string ImageAddress
        {
            get { return _imageAddress; }
            set { _imageAddress = value; }
        }

        /// <summary>
        /// The key is URL-escaped and appended to every request; a null key is sent as empty.
        /// </summary>
        private string _apiKey = "";
        public string ApiKey
        {
            get { return _apiKey; }
            set { _apiKey = value; }
        }

        /// <summary>
        /// Keeps the default addresses and the empty key.
        /// </summary>
        public TmdbConnection()
        {
        }

        /// <summary>
        /// The values are stored unchecked. A null address simply drops out of the string
        /// concatenation in Get&lt;T&gt; and GetInfo.
        /// </summary>
        public TmdbConnection(string baseAddress, string imageAddress, string apiKey)
        {
            BaseAddress = baseAddress;
            ImageAddress = imageAddress;
            ApiKey = apiKey;
        }
    }

    /// <summary>
    /// A film as The Movie DB knows it; a search fills only Id and Name.
    /// </summary>
    public class TmdbMovie
    {
        /// <summary>
        /// The Id from a Search result is what GetInfo takes to fetch the full details.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string Overview { get; set; }
        public string MPAARating { get; set; }
        /// <summary>
        /// This is DateTime.MinValue when the release date is missing or not in yyyy-MM-dd form.
        /// </summary>
        public DateTime Released { get; set; }
        /// <summary>
        /// The running time in minutes.
        /// </summary>
        public int RunningTime { get; set; }
        public List<TmdbCategory> Studios { get; set; }
        public List<TmdbCategory> Genres { get; set; }
        public List<TmdbPerson> Directors { get; set; }
        public List<TmdbPerson> Actors { get; set; }
        public List<TmdbImage> Posters { get; set; }
    }

    /// <summary>
    /// A genre or a studio.
    /// </summary>
    [DataContract]
    public class TmdbCategory
    {
        /// <summary>
        /// The serializer fills this class straight from the "genres" and "production_companies"
        /// arrays, so these JSON names must stay.
        /// </summary>
        [DataMember(Name = "id")] public int Id { get; set; }
        [DataMember(Name = "name")] public string Name { get; set; }
    }

    public class TmdbPerson
    {
        public string Name { get; set; }
    }

    public class TmdbImage
    {
        public string Url { get; set; }
        /// <summary>
        /// This is width times height of the poster, which lets a caller compare sizes. For
        /// example, 1000 by 1500 gives 1500000.
        /// </summary>
        public int PixelCount { get; set; }
    }

    /// <summary>
    /// Speaks The Movie DB's public JSON API, version 3; a failed request throws.
    /// </summary>
    public class TmdbAPI
    {
        private TmdbConnection _connection;
        public TmdbConnection Connection
        {
            get { return _connection; }
            private set { _connection = value; }
        }

        public TmdbAPI(TmdbConnection connection)
        {
            // The connection is read on every request, so it is required up front.
            if (connection == null) throw new ArgumentNullException("connection");
            Connection = connection;
        }

        /// <summary>
        /// The films whose title fits the query.
        /// </summary>
        public List<TmdbMovie> Search(string title)
        {
            // A null title is sent as an empty query. Escaping turns "Up 2" into "Up%202".
            SearchResponse response = Get<SearchResponse>("search/movie?query=" + Uri.EscapeDataString(title ?? ""));
            // An answer without "results" yields an empty list. Only the id and title of each hit
            // are kept.
            return (response.Results ?? new List<MovieResponse>()).Select(m => new TmdbMovie() { Id = m.Id, Name = m.Title }).ToList();
        }

        /// <summary>
        /// The details of a film, with its credits, release dates and posters.
        /// </summary>
        public TmdbMovie GetInfo(int id)
        {
            // One request brings the details plus credits, release dates and images. The image
            // filter keeps English posters and posters without a language.
            MovieResponse m = Get<MovieResponse>("movie/" + id + "?append_to_response=credits,release_dates,images&include_image_language=en,null");
            DateTime released;
            // The return value is ignored on purpose: a failed parse leaves released at
            // DateTime.MinValue.
            DateTime.TryParseExact(m.ReleaseDate ?? "", "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out released);
            Credits credits = m.Credits ?? new Credits();
            // MPAARating scans the US entries in order and takes the first non-empty
            // certification. For example, "" then "PG-13" gives "PG-13", and none gives "".
            // Directors are crew members whose job equals "Director" exactly. Actors keep the cast
            // order.
            return new TmdbMovie()
            {
                Id = m.Id,
                Name = m.Title,
                Overview = m.Overview,
                MPAARating = (m.ReleaseDates == null || m.ReleaseDates.Results == null ? new List<CountryReleases>() : m.ReleaseDates.Results)
                    .Where(c => c.Country == "US" && c.ReleaseDates != null).SelectMany(c => c.ReleaseDates)
                    .Select(r => r.Certification).FirstOrDefault(c => !string.IsNullOrEmpty(c)) ?? "",
                Released = released,
                RunningTime = m.Runtime ?? 0,
                Studios = m.Companies ?? new List<TmdbCategory>(),
                Genres = m.Genres ?? new List<TmdbCategory>(),
                Directors = (credits.Crew ?? new List<Person>()).Where(p => p.Job == "Director").Select(p => new TmdbPerson() { Name = p.Name }).ToList(),
                Actors = (credits.Cast ?? new List<Person>()).Select(p => new TmdbPerson() { Name = p.Name }).ToList(),
                Posters = (m.Images == null || m.Images.Posters == null ? new List<Image>() : m.Images.Posters)
                    .Select(i => new TmdbImage() { Url = Connection.ImageAddress + i.FilePath, PixelCount = i.Width * i.Height }).ToList(),
            };
        }

        /// <summary>
        /// Downloads an image.
        /// </summary>
        public MemoryStream GetJpeg(string url)
        {
            // The returned stream starts at position 0 and remains usable after the client is
            // disposed; disposing it is up to the caller.
            using (WebClient client = new WebClient())
                return new MemoryStream(client.DownloadData(url));
        }

        private T Get<T>(string request)
        {
            // The key joins with "&" when the request already has a query and with "?" otherwise.
            // For example, "movie/5" becomes "movie/5?api_key=…".
            string url = Connection.BaseAddress + request + (request.Contains("?") ? "&" : "?") + "api_key=" + Uri.EscapeDataString(Connection.ApiKey ?? "");
            using (WebClient client = new WebClient())
            {
                // The whole answer is read into memory before it is parsed.
                byte[] json = client.DownloadData(url);
                using (MemoryStream stream = new MemoryStream(json))
                    return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }

        #region The web API's JSON

        /// <summary>
        /// These classes declare only the JSON keys the mapping uses. The serializer skips any
        /// other keys.
        /// </summary>
        [DataContract]
        private class SearchResponse
        {
            [DataMember(Name = "results")] public List<MovieResponse> Results { get; set; }
        }

        [DataContract]
        private class MovieResponse
        {
            [DataMember(Name = "id")] public int Id { get; set; }
            [DataMember(Name = "title")] public string Title { get; set; }
            [DataMember(Name = "overview")] public string Overview { get; set; }
            [DataMember(Name = "release_date")] public string ReleaseDate { get; set; }
            /// <summary>
            /// This is nullable so that a null runtime deserializes; GetInfo turns null into 0.
            /// </summary>
            [DataMember(Name = "runtime")] public int? Runtime { get; set; }
            [DataMember(Name = "genres")] public List<TmdbCategory> Genres { get; set; }
            [DataMember(Name = "production_companies")] public List<TmdbCategory> Companies { get; set; }
            [DataMember(Name = "credits")] public Credits Credits { get; set; }
            [DataMember(Name = "release_dates")] public ReleaseDates ReleaseDates { get; set; }
            [DataMember(Name = "images")] public Images Images { get; set; }
        }

        [DataContract]
        private class Credits
        {
            [DataMember(Name = "cast")] public List<Person> Cast { get; set; }
            [DataMember(Name = "crew")] public List<Person> Crew { get; set; }
        }

        [DataContract]
        private class Person
        {
            [DataMember(Name = "name")] public string Name { get; set; }
            [DataMember(Name = "job")] public string Job { get; set; }
        }

        [DataContract]
        private class ReleaseDates
        {
            [DataMember(Name = "results")] public List<CountryReleases> Results { get; set; }
        }

        [DataContract]
        private class CountryReleases
        {
            /// <summary>
            /// The two-letter country code that GetInfo compares with "US".
            /// </summary>
            [DataMember(Name = "iso_3166_1")] public string Country { get; set; }
            [DataMember(Name = "release_dates")] public List<Release> ReleaseDates { get; set; }
        }

        [DataContract]
        private class Release
        {
            [DataMember(Name = "certification")] public string Certification { get; set; }
        }

        [DataContract]
        private class Images
        {
            [DataMember(Name = "posters")] public List<Image> Posters { get; set; }
        }

        [DataContract]
        private class Image
        {
            [DataMember(Name = "file_path")] public string FilePath { get; set; }
            /// <summary>
            /// Width and height are multiplied into TmdbImage.PixelCount.
            /// </summary>
            [DataMember(Name = "width")] public int Width { get; set; }
            [DataMember(Name = "height")] public int Height { get; set; }
        }

        #endregion
    }
}
