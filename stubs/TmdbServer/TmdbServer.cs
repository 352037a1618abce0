// Stand-in for The Movie DB's web API (a web service that cannot be had here). It answers the
// requests TmdbAPI makes (version 3: search/movie and movie/{id}) from the films in
// tmdb/movies.json, and serves the poster images of that folder under /t/p/original/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Backend.Stubs
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 that answers like The Movie DB's web API.
    /// </summary>
    public class TmdbServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        private readonly string _dataFolder;
        private readonly string _apiKey;
        private readonly List<Dictionary<string, object>> _movies;

        /// <summary>
        /// The address TmdbConnection.BaseAddress takes to reach this server.
        /// </summary>
        public string BaseAddress { get; private set; }

        /// <summary>
        /// The address TmdbConnection.ImageAddress takes to reach this server's images.
        /// </summary>
        public string ImageAddress { get; private set; }

        public TmdbServer(int port, string dataFolder, string apiKey)
        {
            _dataFolder = dataFolder;
            _apiKey = apiKey;
            _movies = _json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(Path.Combine(dataFolder, "movies.json")));
            BaseAddress = "http://127.0.0.1:" + port + "/3/";
            ImageAddress = "http://127.0.0.1:" + port + "/t/p/original";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.Abort(); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (path.StartsWith("/t/p/original/"))
            {
                string file = Path.Combine(_dataFolder, Path.GetFileName(path));
                if (File.Exists(file))
                    Send(context, 200, "image/jpeg", File.ReadAllBytes(file));
                else
                    Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                return;
            }
            if (context.Request.QueryString["api_key"] != _apiKey)
            {
                SendJson(context, 401, new Dictionary<string, object> { { "status_code", 7 }, { "status_message", "Invalid API key." } });
                return;
            }
            if (path == "/3/search/movie")
            {
                string query = context.Request.QueryString["query"] ?? "";
                // Here the query matches any film whose title contains it, ignoring case, and
                // results keep the order of movies.json, whereas the real search ranks its
                // results.
                List<object> results = _movies
                    .Where(m => ((string)m["title"]).IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(m => (object)new Dictionary<string, object> { { "id", m["id"] }, { "title", m["title"] }, { "release_date", m["release_date"] } })
                    .ToList();
                // All matches come back as page 1 with only id, title and release date, whereas
                // the real API splits results into pages, adds total_pages and gives more fields
                // for each film.
                SendJson(context, 200, new Dictionary<string, object> { { "page", 1 }, { "results", results }, { "total_results", results.Count } });
                return;
            }
            // Query parameters other than api_key are ignored, so options the real API honours,
            // such as language, change nothing here.
            Dictionary<string, object> movie = path.StartsWith("/3/movie/")
                ? _movies.FirstOrDefault(m => m["id"].ToString() == path.Substring("/3/movie/".Length))
                : null;
            if (movie != null)
                SendJson(context, 200, movie);
            else
                SendJson(context, 404, new Dictionary<string, object> { { "status_code", 34 }, { "status_message", "The resource you requested could not be found." } });
        }

        private void SendJson(HttpListenerContext context, int status, object value)
        {
            Send(context, status, "application/json", Encoding.UTF8.GetBytes(_json.Serialize(value)));
        }

        private static void Send(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// Arguments: port (default 8090), API key (default "stand-in-key"), data folder (default
        /// tmdb beside the program).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string apiKey = args.Length > 1 ? args[1] : "stand-in-key";
            string dataFolder = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmdb");
            using (TmdbServer server = new TmdbServer(port, dataFolder, apiKey))
            {
                Console.WriteLine("The Movie DB stand-in at " + server.BaseAddress + " (API key " + apiKey + "); Ctrl+C ends it.");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
