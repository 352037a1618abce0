/*
 * Tests the video-metadata client agents against the shared IWS server. It covers identification
 * by disc IDs, titles and ordered strategies, disc fabrication, import requests, verify and delete
 * for each record kind, and the cover art cache. Identify, Titles, RunToImport and VerifyOrDelete
 * each turn one agent's asynchronous OnComplete into a blocking call. Each accepts an agent for
 * reuse and detaches its handler after the wait, so a reused agent reports only to the current
 * call. Several steps change server data, such as accepting a fabricated disc or deleting records,
 * so later steps in a test depend on earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EltaTo.IWS.ClientTools;
using EltaTo.IWS.ClientTools.Agent;
using EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc;
using EltaTo.IWS.VideoMetadata.Database.Data;
using EltaTo.IWS.VideoMetadata.Database.Data.Base;
using EltaTo.Media.Generic;
using EltaTo.Media.Video;
using Xunit;

namespace Backend.Tests
{
    [Collection("IWS")]
    public class VideoMetadataTests
    {
        /// <summary>
        /// MD5 of the Matrix cover art; both coverArts and the cache use it as the key.
        /// </summary>
        private const string MATRIX_ART = "a3503b79749cc4ac3e260be979988655";

        private static List<BaseIDRecord> IDs(DiscIDKind kind, string identifier)
        {
            // Wraps one medium ID of the given kind in the list form the agents take.
            return new List<BaseIDRecord>() { new MediumIDRecord() { Kind = kind, Identifier = identifier } };
        }

        private static List<VMediumBundle> Identify(Action<IdentifyAgent> request, out Dictionary<string, Stream> coverArts, out Exception failure, bool removeInvalid = false, IdentifyAgent agent = null)
        {
            // removeInvalid applies only when the helper builds the agent; an agent passed in
            // keeps its own RemoveInvalid.
            agent = agent ?? new IdentifyAgent(IWSServerFixture.Address(), true) { RemoveInvalid = removeInvalid };
            List<VMediumBundle> found = null;
            Dictionary<string, Stream> arts = null;
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            IdentifyAgent.CompleteDelegate handler = (sender, mediums, covers, cancelled, e) => { found = mediums; arts = covers; error = e; done.Set(); };
            agent.OnComplete += handler;
            request(agent);
            IWSServerFixture.Wait(done);
            agent.OnComplete -= handler;
            coverArts = arts;
            failure = error;
            return found;
        }

        private static string[] Titles(Action<IdentifyAgent> request, IdentifyAgent agent = null)
        {
            Dictionary<string, Stream> coverArts;
            Exception error;
            List<VMediumBundle> found = Identify(request, out coverArts, out error, false, agent);
            Assert.Null(error);
            // Asserts no error, then reduces the result to display titles. A null list stays null,
            // so callers can tell no list from an empty one.
            return found == null ? null : found.Select(b => b.Medium.TitleDisplay).ToArray();
        }

        [Fact]
        public void IdentifyByDiscIDsBringsTheArtAndDropsInvalidBundlesOnRequest()
        {
            Dictionary<string, Stream> coverArts;
            Exception error;
            // One UPC returns two bundles, but only the first is valid and only its art comes
            // back.
            List<VMediumBundle> found = Identify(agent => agent.Identify_L2_Disc("", IDs(DiscIDKind.UPC, "085391163923")), out coverArts, out error);
            Assert.Equal(new[] { "The Matrix", "Empty Case" }, found.Select(b => b.Medium.TitleDisplay));
            Assert.True(found[0].IsValid());
            Assert.Equal(new[] { MATRIX_ART }, coverArts.Keys);
            // The art arrives as a MemoryStream holding the file's exact bytes.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iws", "matrix.jpg")), ((MemoryStream)coverArts[MATRIX_ART]).ToArray());

            // With RemoveInvalid set, the invalid 'Empty Case' bundle is dropped.
            found = Identify(agent => agent.Identify_L2_Disc("", IDs(DiscIDKind.UPC, "085391163923")), out coverArts, out error, true);
            Assert.Equal(new[] { "The Matrix" }, found.Select(b => b.Medium.TitleDisplay));

            // A level-1 lookup of another UPC finds a medium without art, so coverArts is empty
            // rather than null.
            found = Identify(agent => agent.Identify_L1_Disc("", IDs(DiscIDKind.UPC, "000000000011")), out coverArts, out error);
            Assert.Equal("Home Video Summer", found.Single().Medium.TitleDisplay);
            Assert.Empty(coverArts);

            // A null ID list is not rejected up front; it surfaces as a NullReferenceException in
            // the callback, with no list.
            Assert.Null(Identify(agent => agent.Identify_L2_Disc("", null), out coverArts, out error));
            Assert.IsType<NullReferenceException>(error);
        }

        [Fact]
        public void IdentifyByTitleMatchesEveryWordAndTheKind()
        {
            // One agent is reused for all five searches.
            IdentifyAgent one = new IdentifyAgent(IWSServerFixture.Address(), true);
            // Case does not matter. The kind filter narrows 'MATRIX' to the Blu-ray, while without
            // a kind both Matrix media match.
            Assert.Equal(new[] { "The Matrix Blu-ray" }, Titles(agent => agent.Identify_L2_ISO("", new List<string>() { "MATRIX" }, MediumKind.BluRay), one));
            Assert.Equal(new[] { "The Matrix", "The Matrix Blu-ray" }, Titles(agent => agent.Identify_L2_ISO("", new List<string>() { "matrix" }), one));
            // Every word must appear, in any order: 'insider' and 'heat' match one medium, while
            // 'heat' and 'matrix' match nothing.
            Assert.Equal(new[] { "Heat and The Insider" }, Titles(agent => agent.Identify_L2_File("", new List<string>() { "insider", "heat" }), one));
            Assert.Empty(Titles(agent => agent.Identify_L2_File("", new List<string>() { "heat", "matrix" }), one));
            Assert.Equal(new[] { "Home Video Summer" }, Titles(agent => agent.Identify_L1_ISOFile("", new List<string>() { "summer" }, MediumKind.DVD), one));
        }

        [Fact]
        public void FabricatedDiscsAreTitledAcceptedAndThenIdentified()
        {
            List<BaseIDRecord> ids = IDs(DiscIDKind.EAN, "4006680000001");
            // The basic fabrication titles the disc with its label when no title is given. The
            // advanced one returns 'Home Video Summer' ahead of the fabricated 'Home Video'.
            Assert.Equal(new[] { "FAMILY_2024" }, Titles(agent => agent.Fabricate_L1_Disc_Basic("", ids, "FAMILY_2024", MediumKind.DVD, "", null, "", null)));
            Assert.Equal(new[] { "Home Video Summer", "Home Video" }, Titles(agent => agent.Fabricate_L1_Disc_Advanced("", ids, "FAMILY_2024", MediumKind.DVD, "", "Home Video", "", null)));

            Dictionary<string, Stream> coverArts;
            Exception error;
            // Given an explicit title, the fabricated bundle is valid but not yet stored. A
            // level-1 lookup of its IDs finds nothing until Fabricate_Disc_Accepted, after which
            // the same lookup returns it.
            VMediumBundle fabricated = Identify(agent => agent.Fabricate_L1_Disc_Basic("", ids, "FAMILY_2024", MediumKind.DVD, "", "Family 2024", "", null), out coverArts, out error).Single();
            Assert.True(fabricated.IsValid());
            Assert.Empty(Titles(agent => agent.Identify_L1_Disc("", ids)));
            Assert.Equal(new[] { "Family 2024" }, Titles(agent => agent.Fabricate_Disc_Accepted("", fabricated)));
            Assert.Equal(new[] { "Family 2024" }, Titles(agent => agent.Identify_L1_Disc("", ids)));
        }

        [Fact]
        public void ReidentifyTriesTheStrategiesInOrder()
        {
            List<BaseIDRecord> matrix = IDs(DiscIDKind.UPC, "085391163924");
            // The first strategy that succeeds decides the result: database ID 3 at level 2 gives
            // 'Heat and The Insider' before the disc IDs are tried.
            Assert.Equal(new[] { "Heat and The Insider" }, Titles(agent => agent.Reidentify_Medium("",
                new List<IdentifyStrategy>() { IdentifyStrategy.FromLevel2_UsingDatabaseID, IdentifyStrategy.FromLevel2_UsingDiscIDs }, 3, matrix, "", MediumKind.DVD, "", "", "", null)));
            // Level 1 matches neither ID 3 nor this UPC, so the level-2 disc ID lookup answers
            // with the Blu-ray.
            Assert.Equal(new[] { "The Matrix Blu-ray" }, Titles(agent => agent.Reidentify_Medium("",
                new List<IdentifyStrategy>() { IdentifyStrategy.FromLevel1_UsingDatabaseID, IdentifyStrategy.FromLevel1_UsingDiscIDs, IdentifyStrategy.FromLevel2_UsingDiscIDs }, 3, matrix, "", MediumKind.DVD, "", "", "", null)));
            // When the level-1 lookup fails, the fabricating strategy titles the disc from the
            // label 'LABEL'.
            Assert.Equal(new[] { "LABEL" }, Titles(agent => agent.Reidentify_Medium("",
                new List<IdentifyStrategy>() { IdentifyStrategy.FromLevel1_UsingDiscIDs, IdentifyStrategy.FabricatingLevel1_UsingDiscIDs }, 0, matrix, "LABEL", MediumKind.DVD, "", "", "", null)));
            // An unknown database ID with no further strategy ends with no list and no error.
            Assert.Null(Titles(agent => agent.Reidentify_Medium("",
                new List<IdentifyStrategy>() { IdentifyStrategy.FromLevel2_UsingDatabaseID }, 42, matrix, "", MediumKind.DVD, "", "", "", null)));
        }

        private static ToImportRecord RunToImport(Action<ToImportAgent> request, ToImportAgent agent = null)
        {
            // Asserts the agent reported no error, so callers see only the record or null.
            agent = agent ?? new ToImportAgent(IWSServerFixture.Address());
            ToImportRecord record = null;
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            ToImportAgent.CompleteDelegate handler = (sender, toImport, cancelled, error) => { failure = error; record = toImport; done.Set(); };
            agent.OnComplete += handler;
            request(agent);
            IWSServerFixture.Wait(done);
            agent.OnComplete -= handler;
            Assert.Null(failure);
            return record;
        }

        private static Exception VerifyOrDelete<T>(long id, bool delete, VerifyOrDeleteAgent<T> agent = null)
        {
            // Runs Delete or Verify for one ID and returns the reported error instead of
            // asserting, so callers can expect either outcome.
            agent = agent ?? new VerifyOrDeleteAgent<T>(IWSServerFixture.Address());
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            VerifyOrDeleteAgent<T>.CompleteDelegate handler = (sender, cancelled, error) => { failure = error; done.Set(); };
            agent.OnComplete += handler;
            if (delete)
                agent.Delete(id);
            else
                agent.Verify(id);
            IWSServerFixture.Wait(done);
            agent.OnComplete -= handler;
            return failure;
        }

        [Fact]
        public void ImportRequestsAreFoundOnceMadeAndThenDeleted()
        {
            List<BaseIDRecord> ids = IDs(DiscIDKind.ASIN, "B000TEST01");
            ToImportAgent one = new ToImportAgent(IWSServerFixture.Address());
            // Before any request exists the check returns null. After MakeRequest, the same kind
            // and IDs find it by ID, while a different kind does not.
            Assert.Null(RunToImport(agent => agent.CheckAlreadyRequested("", MediumKind.DVD, ids), one));
            long id = RunToImport(agent => agent.MakeRequest("", new ToImportRecord() { Kind = MediumKind.DVD, IDs = ids }), one).Id;
            Assert.Equal(id, RunToImport(agent => agent.CheckAlreadyRequested("", MediumKind.DVD, ids), one).Id);
            Assert.Null(RunToImport(agent => agent.CheckAlreadyRequested("", MediumKind.BluRay, ids)));

            // The first delete succeeds and the second reports an error because the record is
            // gone. After that, the check no longer finds the request.
            Assert.Null(VerifyOrDelete<ToImportRecord>(id, true));
            Assert.NotNull(VerifyOrDelete<ToImportRecord>(id, true));
            Assert.Null(RunToImport(agent => agent.CheckAlreadyRequested("", MediumKind.DVD, ids)));
        }

        private static void KnownVerifiesAndDeletesUnknownFails<T>(long id, bool verifies = true)
        {
            // Verifies and then deletes a known ID on one reused agent. Deleting it again must
            // give a FaultException, and when verifies is true, so must verifying it.
            VerifyOrDeleteAgent<T> one = new VerifyOrDeleteAgent<T>(IWSServerFixture.Address());
            Assert.Null(VerifyOrDelete<T>(id, false, one));
            // Cancel on the idle agent must not stop the next request from completing.
            one.Cancel();
            Assert.Null(VerifyOrDelete<T>(id, true, one));
            Assert.IsAssignableFrom<System.ServiceModel.FaultException>(VerifyOrDelete<T>(id, true, one));
            if (verifies)
                Assert.IsAssignableFrom<System.ServiceModel.FaultException>(VerifyOrDelete<T>(id, false, one));
        }

        [Fact]
        public void EveryRecordKindVerifiesAndDeletesKnownIdsOnly()
        {
            KnownVerifiesAndDeletesUnknownFails<GenreRecord>(1);
            KnownVerifiesAndDeletesUnknownFails<ParticipantRecord>(1);
            KnownVerifiesAndDeletesUnknownFails<SeriesRecord>(1);
            KnownVerifiesAndDeletesUnknownFails<ProgramRecord>(1);
            KnownVerifiesAndDeletesUnknownFails<CutRecord>(1);
            KnownVerifiesAndDeletesUnknownFails<MediumRecord>(1);
            // Level-1 disc records use ID 11, and the two ID-record kinds skip the
            // verify-after-delete check.
            KnownVerifiesAndDeletesUnknownFails<L1DiscRecord>(11);
            KnownVerifiesAndDeletesUnknownFails<MediumIDRecord>(1, false);
            KnownVerifiesAndDeletesUnknownFails<L1DiscIDRecord>(11, false);
        }

        /// <summary>
        /// Collects trace lines so the test can look for the cache's warning. Write is ignored
        /// because only WriteLine output is checked.
        /// </summary>
        private class Warnings : TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { lock (Lines) Lines.Add(message); }
        }

        [Fact]
        public void CoverArtCacheDownloadsOnceThenAnswersFromTheFolder()
        {
            DirectoryInfo folder = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "art-" + Guid.NewGuid()));
            CoverArtCache cache = new CoverArtCache(folder);
            List<string> available = new List<string>();
            AutoResetEvent arrived = new AutoResetEvent(false);
            // Records MD5 and file length for each arrival. The lock guards against the event
            // firing on another thread.
            cache.OnCoverArtAvailable += (sender, md5, location) => { lock (available) available.Add(md5 + " " + location.Length); arrived.Set(); };
            Warnings warnings = new Warnings();
            Trace.Listeners.Add(warnings);
            try
            {
                // The first request for art not yet cached returns null and starts a download,
                // announced through OnCoverArtAvailable. The next request then gets the file from
                // the folder.
                Assert.Null(cache.GetFileInfo(IWSServerFixture.Address(), MATRIX_ART));
                Assert.True(arrived.WaitOne(TimeSpan.FromSeconds(120)));
                FileInfo cached = cache.GetFileInfo(IWSServerFixture.Address(), MATRIX_ART);
                Assert.Equal(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iws", "matrix.jpg")).Length, cached.Length);
                Assert.Equal(new[] { MATRIX_ART + " " + cached.Length }, available);

                // An MD5 the server lacks gives null and no event within 3 s. It does produce a
                // trace line containing 'Warning' and the MD5.
                Assert.Null(cache.GetFileInfo(IWSServerFixture.Address(), "0123456789abcdef0123456789abcdef"));
                Assert.False(arrived.WaitOne(TimeSpan.FromSeconds(3)));
                Assert.Contains(warnings.Lines, line => line.Contains("Warning") && line.Contains("0123456789abcdef0123456789abcdef"));
            }
            finally
            {
                // Trace.Listeners is process-wide, so the listener is removed even when an assert
                // fails.
                Trace.Listeners.Remove(warnings);
            }

            // Clear empties the folder, so the next request downloads again and raises an event
            // equal to the first one.
            cache.Clear();
            Assert.Empty(folder.GetFiles());
            Assert.Null(cache.GetFileInfo(IWSServerFixture.Address(), MATRIX_ART));
            Assert.True(arrived.WaitOne(TimeSpan.FromSeconds(120)));
            Assert.Equal(available[0], available.Last());
        }
    }
}
