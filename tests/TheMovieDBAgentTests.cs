/*
 * Runs TheMovieDBAgent and TmdbAPI against a local TMDB server on port 18090 that serves files
 * from the tmdb folder and expects the key 'test-key'. Identify turns the agent's asynchronous
 * OnComplete into a blocking call returning the bundles, cover arts and error. The tests check how
 * each search hit becomes a linked VMediumBundle, how cover art is keyed by MD5, and which
 * outcomes arrive as errors rather than results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Alvotor.Utilities.Cryptography;
using Alvotor.Utilities.MediaIDServices.TheMovieDB;
using Backend.Stubs;
using EltaTo.IWS.ClientTools.Agent;
using EltaTo.Media.Generic;
using EltaTo.Media.Video;
using Xunit;

namespace Backend.Tests
{
    public class TheMovieDBAgentTests : IDisposable
    {
        /// <summary>
        /// Created per test instance and disposed through Dispose, so each test gets its own server
        /// on the same port.
        /// </summary>
        private readonly TmdbServer _server = new TmdbServer(18090, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmdb"), "test-key");

        public void Dispose()
        {
            _server.Dispose();
        }

        private List<VMediumBundle> Identify(string title, string apiKey, out Dictionary<string, Stream> coverArts, out Exception failure)
        {
            // Builds a new agent per call, pointed at the local base and image addresses with the
            // given key.
            TheMovieDBAgent agent = new TheMovieDBAgent() { TmdbConnection = new TmdbConnection(_server.BaseAddress, _server.ImageAddress, apiKey) };
            List<VMediumBundle> found = null;
            Dictionary<string, Stream> arts = null;
            Exception failed = null;
            ManualResetEvent done = new ManualResetEvent(false);
            agent.OnComplete += (sender, mediums, covers, cancelled, error) => { found = mediums; arts = covers; failed = error; done.Set(); };
            agent.Identify(title);
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(120)));
            coverArts = arts;
            failure = failed;
            return found;
        }

        [Fact]
        public void IdentifyBuildsALinkedBundlePerHitWithItsLargestPoster()
        {
            Dictionary<string, Stream> coverArts;
            Exception error;
            List<VMediumBundle> bundles = Identify("matrix", "test-key", out coverArts, out error);
            Assert.Null(error);

            Assert.Equal(2, bundles.Count);
            // 'matrix' gives two hits; the one displayed as The Matrix is checked in full.
            VMediumBundle matrix = bundles.Single(b => b.Medium.TitleDisplay == "The Matrix");
            Assert.True(matrix.IsValid());
            VProgram program = matrix.Programs.Single();
            Assert.Equal(new[] { program.Guid }, matrix.Medium.Programs);
            Assert.Equal(matrix.Series.Single().Guid, program.Series);
            // The stored Title is the sort key, with the leading article dropped and the rest
            // upper-cased, while TitleDisplay keeps the original text.
            Assert.Equal("MATRIX", matrix.Medium.Title);
            Assert.Equal(AudienceRating.R, program.AudienceRating);
            Assert.Equal(new DateTime(1999, 3, 30), program.ReleaseDate.Date);
            Assert.Equal(136, program.RunningTime);
            Assert.Equal("Village Roadshow Pictures", program.Studio);
            Assert.Equal(new[] { "Action", "Science Fiction" }, program.Genres.Select(g => g.Name));
            // Participants come in this order with their kinds, director first and then the
            // players.
            Assert.Equal(new[] { "Lana Wachowski/Director", "Keanu Reeves/Player", "Carrie-Anne Moss/Player" }, program.Participants.Select(p => p.Name + "/" + p.Kind));

            // The program and the medium share the poster's MD5. That MD5 equals the hash of
            // matrix.jpg, and coverArts maps it to a stream with the same content.
            string md5 = program.ArtMD5;
            Assert.Equal(md5, matrix.Medium.ArtMD5);
            Assert.Equal(HashMD5.Sum(File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmdb", "matrix.jpg"))), md5);
            Assert.Equal(md5, HashMD5.Sum(coverArts[md5]));
            // Two entries, one poster per hit.
            Assert.Equal(2, coverArts.Count);
            Assert.Equal(AudienceRating.Unrated, bundles.Single(b => b != matrix).Programs.Single().AudienceRating);
        }

        [Fact]
        public void NoHitGivesAnEmptyListAFilmWithoutPosterOrARefusedKeyAnError()
        {
            Dictionary<string, Stream> coverArts;
            Exception error;
            // A search with no hits gives an empty list and no error.
            Assert.Empty(Identify("no such film", "test-key", out coverArts, out error));
            Assert.Null(error);
            // A hit without a poster ends with 'No art available' and no list, while a refused key
            // gives a WebException.
            Assert.Null(Identify("lost reel", "test-key", out coverArts, out error));
            Assert.Equal("No art available", error.Message);
            Assert.Null(Identify("matrix", "wrong-key", out coverArts, out error));
            Assert.IsType<System.Net.WebException>(error);
        }

        [Fact]
        public void AFailedRequestThrows()
        {
            // Direct API calls throw on failure instead of reporting through a callback.
            TmdbAPI api = new TmdbAPI(new TmdbConnection(_server.BaseAddress, _server.ImageAddress, "test-key"));
            Assert.Throws<System.Net.WebException>(() => api.GetInfo(1));
            Assert.Throws<System.Net.WebException>(() => api.GetJpeg(_server.ImageAddress + "/missing.jpg"));
        }
    }
}
