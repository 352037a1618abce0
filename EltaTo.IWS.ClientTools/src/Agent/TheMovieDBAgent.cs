/*
 * Searches The Movie DB for a title on a background worker and turns each film found into a video
 * bundle with its cover art. Identify starts _worker with a Search request, and _worker_DoWork
 * runs the search. ReadMovieDetails then fetches full details for each hit through Convert, which
 * downloads a poster, files it in a dictionary keyed by its MD5 hash and builds linked series,
 * program and medium records that carry that hash. A single film may fail as long as at least one
 * converts, and cancellation is checked between films. _worker_RunWorkerCompleted hands the
 * bundles and art streams to OnComplete listeners.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using mdb = Alvotor.Utilities.MediaIDServices.TheMovieDB;
using EltaTo.Media.Generic;
using EltaTo.Media.Video;

namespace EltaTo.IWS.ClientTools.Agent
{
    /// <summary>
    /// There is no service proxy to abort here. Cancel only flags the worker, so a web call already
    /// in progress runs to completion before the request stops.
    /// </summary>
    public class TheMovieDBAgent
    {
        #region Public

            #region Properties

            // ########  ##     ##   #######   ########   ######## ######## #### ########   ######  
            // ##     ## ##     ##  ##     ##  ##     ## ##          ##     ##  ##     ## ##    ## 
            // ##     ## ##     ##  ##     ##  ##     ## ##          ##     ##  ##     ## ##       
            // ########  ##     ##  ##     ##  ########  ######      ##     ##  ########   ######  
            // ##        ##     ##  ##     ##  ##        ##          ##     ##  ##             ## 
            // ##        ##     ##  ##     ##  ##        ##          ##     ##  ##       ##    ## 
            // ##         #######    #######   ##        ########    ##    #### ##        ######   
            //
            // ##     ## ########  #### ##       #### ######## ####    ###    ######## ####  #######  ##    ## 
            // ##     ##    ##      ##  ##        ##     ##     ##    ## ##      ##     ##  ##     ## ###   ## 
            // ##     ##    ##      ##  ##        ##     ##     ##   ##   ##     ##     ##  ##     ## ####  ## 
            // ##     ##    ##      ##  ##        ##     ##    ##     ##  ##     ##     ##  ##     ## ## ## ## 
            // ##     ##    ##      ##  ##        ##     ##    #########  ##     ##     ##  ##     ## ##  #### 
            // ##     ##    ##      ##  ##        ##     ##    ##     ##  ##     ##     ##  ##     ## ##   ### 
            //  #######     ##     #### ######## ####    ##    ##     ##  ##    ####   ####  #######  ##    ## 
            //
            // ########    ###     ######   ######  
            //    ##      ## ##   ##    ## ##    ## 
            //    ##     ##   ##  ##       ##       
            //    ##    ##     ##  ######   ######  
            //    ##    #########       ##       ## 
            //    ##    ##     ## ##    ## ##    ## 
            //    ##    ##     ##  ######   ######  
           

            public mdb.TmdbConnection TmdbConnection
            {
                // The field starts with a connection, so this getter builds a new one only after
                // the setter stored null. DoWork reads this property when its search starts, so
                // assigning a new connection affects later searches, not one already running.
                get
                {
                    if (_tmdbConnection == null) _tmdbConnection = new mdb.TmdbConnection();
                    return _tmdbConnection;
                }
                set { _tmdbConnection = value; }
            }

            #endregion

            #region Events

            // ########  ##     ##  #######  ##    ## ########  ######  
            // ##        ##     ## ##     ## ###   ##    ##    ##    ## 
            // ##         ##   ##  ##     ## ####  ##    ##    ##       
            // ######      ## ##   ##     ## ## ## ##    ##     ######  
            // ##           ###    ##     ## ##  ####    ##          ## 
            // ##            ##    ##     ## ##   ###    ##    ##    ## 
            // ########       ##     #######  ##    ##    ##     ######  

             // Event  setter and getter provide thread-safe access to the event 
             // so that users may add or remove delegates from any thread.
            protected object _eventLocker = new object();
            /// <summary>
            /// Shares _eventLocker with NotifyOnComplete, so subscription changes and the handler
            /// snapshot don't interleave.
            /// </summary>
            public event CompleteDelegate OnComplete
            {
                add
                {
                    lock (_eventLocker) { _onComplete += value; }
                }
                remove
                {
                    lock (_eventLocker)
                    {
                        // Removing null clears every subscriber.
                        if (value == null)
                            _onComplete = null;
                        else
                            _onComplete -= value;
                    }
                }
            } 

            #endregion

            #region Constructors

            //  ######   #######  ##    ##  ######  ######## ########  ##     ## ######## #######  ########   ######  
            // ##    ## ##     ## ###   ## ##    ##    ##    ##     ## ##     ##    ##    ##     ## ##     ## ##    ## 
            // ##       ##     ## ####  ## ##          ##    ##     ## ##     ##    ##    ##     ## ##     ## ##       
            // ##       ##     ## ## ## ##  ######     ##    ########  ##     ##    ##    ##     ## ########   ######  
            // ##       ##     ## ##  ####       ##    ##    ##   ##   ##     ##    ##    ##     ## ##   ##         ## 
            // ##    ## ##     ## ##   ### ##    ##    ##    ##    ##  ##     ##    ##    ##     ## ##    ##  ##    ## 
            //  ######   #######  ##    ##  ######     ##    ##     ##  #######     ##     #######  ##     ##  ######  

            public TheMovieDBAgent()
            {
                // Handlers are attached once. RunWorkerCompleted runs on the synchronization
                // context captured by RunWorkerAsync, such as a UI thread.
                _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                // Needed for Cancel; CancelAsync throws InvalidOperationException without it.
                _worker.WorkerSupportsCancellation = true;
            } 

            #endregion

            #region Methods
            
            // ##     ##    ###    #### ##    ##    ###    ######   #######  ########  ########
            // ###   ###   ## ##    ##  ###   ##   ## ##  ##    ## ##     ## ##     ## ##      
            // #### ####  ##   ##   ##  ####  ##  ##   ## ##       ##     ## ##     ## ##      
            // ## ### ## ##     ##  ##  ## ## ## ##     ## ##       ##     ## ########  ######  
            // ##     ## #########  ##  ##  #### ######### ##       ##     ## ##   ##   ##      
            // ##     ## ##     ##  ##  ##   ### ##     ## ##    ## ##     ## ##    ##  ##      
            // ##     ## ##     ## #### ##    ## ##     ##  ######   #######  ##     ## ########

            public void Cancel()
            {
                // Only sets CancellationPending. ReadMovieDetails polls it before the first film
                // and after each one, so the search call and the film in progress finish first.
                // Example: cancelling during film 2 of 5 still converts film 2, then stops.
                _worker.CancelAsync();
            }

            /// <summary>
            /// Starts a background search and returns immediately; results arrive through
            /// OnComplete. The title is passed to the search as given.
            /// </summary>
            public void Identify(string title)
            {
                // One search at a time, because the worker and its handlers are shared.
                if (_worker.IsBusy) throw new Exception("Already working!");

                _worker.RunWorkerAsync(
                    new RequestParameters(Operation.Search, title));
            }

            #endregion

        #endregion
        #region Protected

            #region Events

            //  ######   #######  ##    ## ######## ########    ##     ## ########    ###    ##    ## ########  ##       #######  ########   ######  
            // ##    ## ##     ## ###   ##    ##    ##          ##     ## ##         ## ##    ##  ##  ##     ## ##      ##     ## ##     ## ##    ## 
            // ##       ##     ## ####  ##    ##    ##          ##     ## ##        ##   ##    ####   ##     ## ##      ##     ## ##     ## ##       
            // ##       ##     ## ## ## ##    ##    ######      ######### ######   ##     ##    ##    ##     ## ##      ##     ## ########   ######  
            // ##       ##     ## ##  ####    ##    ##          ##     ## ##       #########    ##    ##     ## ##      ##     ## ##   ##         ## 
            // ##    ## ##     ## ##   ###    ##    ##          ##     ## ##       ##     ##    ##    ##     ## ##      ##     ## ##    ##  ##    ## 
            //  ######   #######  ##    ##    ##    ########    ##     ## ########  ##     ##    ##    ########  ########  #######  ##     ##  ######  

            // Delegate definition
            public delegate void CompleteDelegate(
                object sender,
                List<VMediumBundle> mediums, 
                Dictionary<string, Stream> coverArts,
                bool cancelled,
                Exception error); 

            // Delegate reference
            protected CompleteDelegate _onComplete;

            // Event caller
            protected virtual void NotifyOnComplete(
                List<VMediumBundle> mediums, 
                Dictionary<string, Stream> coverArts,
                bool cancelled,
                System.Exception error)
            {
                // Copies the delegate under the lock and calls it outside, so handlers can
                // unsubscribe during the callback.
                CompleteDelegate handler; 
                lock(_eventLocker)
                    handler = _onComplete; 
                if (handler != null)
                    handler(this, mediums, coverArts, cancelled, error); 
            }  
                
            #endregion

            #region Methods

            //  ######   ########     ###    ########  ########     ###    ##    ## ########  ##     ##   #######  ########   ######  
            // ##    ##  ##     ##   ## ##   ##     ## ##     ##   ## ##   ###   ## ##     ## ##     ## ##     ## ##     ## ##    ## 
            // ##        ##     ##  ##   ##  ##     ## ##     ##  ##   ##  ####  ## ##     ## ##     ## ##     ## ##     ## ##       
            // ##   #### ########  ##     ## ########  ########  ##     ## ## ## ## ##     ## ######### ##     ## ########   ######  
            // ##    ##  ##   ##   ######### ##        ##        ######### ##  #### ##     ## ##     ## ##     ## ##   ##         ## 
            // ##    ##  ##    ##  ##     ## ##        ##        ##     ## ##   ### ##     ## ##     ## ##     ## ##    ##  ##    ## 
            //  ######   ##     ## ##     ## ##        ##        ##     ## ##    ## ########  ##     ##  #######  ##     ##  ######  

            protected System.ComponentModel.BackgroundWorker _worker = new System.ComponentModel.BackgroundWorker();
            private mdb.TmdbConnection _tmdbConnection = new mdb.TmdbConnection();
            #endregion

        #endregion

        #region Private

            #region Nested classes

            // #### ##    ## ######## ######## ########  ##    ## ########  ######  
            //  ##  ###   ##    ##       ##    ##     ## ###   ## ##       ##    ## 
            //  ##  ####  ##    ##       ##    ##     ## ####  ## ##       ##       
            //  ##  ## ## ##    ##       ##    ########  ## ## ## ######    ######  
            //  ##  ##  ####    ##       ##    ##   ##   ##  #### ##             ## 
            //  ##  ##   ###    ##       ##    ##    ##  ##   ### ##       ##    ## 
            // #### ##    ##    ##       ##    ##     ## ##    ## ########  ######  

            private enum Operation
            {
                /// <summary>
                /// The only operation; DoWork's switch has no other case.
                /// </summary>
                Search,
            }

            /// <summary>
            /// Request record passed as RunWorkerAsync's argument.
            /// </summary>
            private class RequestParameters
            {
                public Operation Operation { get; private set; }

                public string Title { get; private set; }

                public RequestParameters(Operation operation, string title)
                {
                    this.Operation = operation;
                    this.Title = title; 
                }
            }
            /// <summary>
            /// Both collections come from one search, and each bundle's ArtMD5 is a key in
            /// CoverArts.
            /// </summary>
            private class Result
            {
                public List<VMediumBundle> Mediums { get; private set; }
                public Dictionary<string, Stream> CoverArts { get; private set; }

                public Result(List<VMediumBundle> mediums, Dictionary<string, Stream> coverArts)
                {
                    Mediums = mediums;
                    CoverArts = coverArts;
                }
            }

            #endregion


            #region Methods

            /// <summary>
            /// Runs on a thread-pool thread; the search and every detail and image fetch are
            /// blocking calls made here.
            /// </summary>
            private void _worker_DoWork(
                object sender,
                DoWorkEventArgs e)
            {
                // The worker is taken from sender so that ReadMovieDetails can poll its
                // CancellationPending.
                BackgroundWorker worker = sender as BackgroundWorker; 
                RequestParameters requestParams = e.Argument as RequestParameters;
                // A foreign argument ends the work with no result: listeners get null lists, not
                // cancelled and no error.
                if (requestParams == null) return;
                e.Result = null;

                // Filled in place by ReadMovieDetails and Convert; they are the same objects later
                // wrapped in the Result.
                List<VMediumBundle> mediums = new List<VMediumBundle>();
                Dictionary<string, Stream> coverArts = new Dictionary<string,Stream>(); 

                // A failed search, or one where no film converts, throws out of DoWork, so listeners
                // receive it as the error with null lists.
                switch (requestParams.Operation)
                {
                    case Operation.Search :
                    {
                        mdb.TmdbAPI api = new mdb.TmdbAPI(TmdbConnection); 
                        // An exception from the search itself is not caught here and becomes the
                        // completion error.
                        List<mdb.TmdbMovie> searchResults = api.Search(requestParams.Title); 

                        // ReadMovieDetails returns true when it stopped for cancellation.
                        // Assigning that to e.Cancel makes the completion args report Cancelled,
                        // and the completion handler then cannot read the Result set below.
                        e.Cancel = ReadMovieDetails(api, worker, searchResults, mediums, coverArts);
                        break;
                    }
                }
                // Set once the search has run, so listeners receive whatever was collected.
                e.Result = new Result(mediums, coverArts);
            }

            /// <summary>
            /// Converts each search hit into a bundle, appending to mediums and filling coverArts.
            /// Returns true if it stopped because cancellation was requested, and false after the
            /// whole list. A failed film is recorded and skipped, and the first such error is
            /// thrown only if no film converted. Example: of three hits, the first two throw and
            /// the third converts, giving one bundle and no error; if all three throw, the first
            /// exception is thrown.
            /// </summary>
            private bool ReadMovieDetails(
                mdb.TmdbAPI api,
                System.ComponentModel.BackgroundWorker worker, 
                List<mdb.TmdbMovie> tmdbMovies,
                List<VMediumBundle> mediums,
                Dictionary<string, Stream> coverArts)
            {
                if (api == null) throw new ArgumentNullException("api"); 
                if (worker == null) throw new ArgumentNullException("worker");
                // Checked before the list is validated, so a pending cancel returns true even for
                // a null list.
                if (worker.CancellationPending) return true;
                if (tmdbMovies == null) throw new ArgumentNullException("movies");
                if (mediums == null) throw new ArgumentNullException("mediums");
                if (coverArts == null) throw new ArgumentNullException("coverArts");

                Exception firstEx = null;
                foreach (mdb.TmdbMovie tmdbMovie in tmdbMovies)
                {
                    try
                    {
                        // Each film gets its own detail call by Id; only the Id of the search hit
                        // is used.
                        mediums.Add(
                            Convert(api, tmdbMovie.Id, coverArts)
                            ); 
                    }
                    catch (Exception ex)
                    {
                        if (firstEx == null) firstEx = ex; 
                    }

                    // Polled after every film, whether it converted or failed, so cancellation
                    // takes effect only between films.
                    if (worker.CancellationPending) return true;
                }

                // An empty search result leaves mediums empty with no error, so the method returns
                // false and listeners receive two empty collections.
                if (mediums.Count <= 0)
                    if (firstEx != null) throw firstEx;

                return false;
            }

            /// <summary>
            /// Raised once per search on the context captured by RunWorkerAsync.
            /// </summary>
            private void _worker_RunWorkerCompleted(
                object sender,
                RunWorkerCompletedEventArgs e)
            {
                Result result = null; 
                // Reading Result throws after a cancellation or an error. It is swallowed, and
                // listeners get null lists.
                try { result = (Result)e.Result; }
                catch { }
                // With a Result, listeners get the bundles and the art streams. The streams are
                // MemoryStreams positioned at 0, and nothing here disposes them.
                if (result == null)
                    NotifyOnComplete(null, null, e.Cancelled, e.Error); 
                else
                    NotifyOnComplete(result.Mediums, result.CoverArts, e.Cancelled, e.Error);
            }




            /// <summary>
            /// Builds one bundle for one film: fetch details, pick and store a poster, then create
            /// the series, a program linked to it and a medium listing the program. It throws when
            /// details or art are unavailable, which ReadMovieDetails treats as a skipped film.
            /// coverArts is shared by all films of one search.
            /// </summary>
            static VMediumBundle Convert(mdb.TmdbAPI api, int tmdbMovieID, Dictionary<string, Stream> coverArts)
            {
                if (api == null) throw new ArgumentNullException("api"); 

                mdb.TmdbMovie tmdbMovieInfo = api.GetInfo(tmdbMovieID);
                // A null detail result becomes an exception, so the caller skips this film.
                if (tmdbMovieInfo == null) throw new Exception("Movie retrieval failed."); 

                VMediumBundle newVBundle = new VMediumBundle();

                // Art goes first, due to dependency on ART_MD5
                List<mdb.TmdbImage> tmdbImages
                    = tmdbMovieInfo.Posters.OrderByDescending(a => a.PixelCount).ToList();
                // Posters are tried largest first by PixelCount; a film with no posters is
                // skipped.
                if (tmdbImages.Count <= 0) throw new Exception("No art available"); 

                // Stays empty until one poster downloads and hashes, and the loop stops at the
                // first such poster.
                string coverArt_md5 = ""; 
                Exception firstEx = null; 
                foreach (mdb.TmdbImage tmdbImage in tmdbImages)
                {
                    try
                    {
                        MemoryStream ms = api.GetJpeg(tmdbImage.Url);
                        // Rewound before hashing so the whole image is read, and again afterwards
                        // so listeners read the stream from its start.
                        ms.Position = 0;
                        coverArt_md5 = Alvotor.Utilities.Cryptography.HashMD5.Sum(ms);
                        ms.Position = 0;
                        // Keyed by content hash, so identical images from different films share
                        // one entry. Dictionary.Add throws on a duplicate key, but coverArt_md5 is
                        // already set by then: the error is caught, the loop breaks, and this film
                        // uses the stream stored by the earlier film.
                        coverArts.Add(coverArt_md5, ms);
                    }
                    catch (Exception ex)
                    {
                        // A download or hashing error moves on to the next smaller poster; only
                        // the first error is kept.
                        if (firstEx == null) firstEx = ex; 
                    }

                    if (!string.IsNullOrEmpty(coverArt_md5)) break;
                }
                // If no poster yielded a hash, the first error is thrown and the film is skipped.
                // An error after the hash was set, such as a duplicate key, is ignored.
                if (string.IsNullOrEmpty(coverArt_md5) && firstEx != null) throw firstEx; 


                VSeries vSeries;
                VProgram vProgram;
                VMedium vMedium;


                // Series
                {
                    // Each record gets a fresh Guid, so converting the same film twice gives
                    // unrelated records.
                    vSeries = new VSeries("", ""); 
                    vSeries.Guid = Guid.NewGuid(); 
                    // The series, program and medium all carry the hash used as the key in
                    // coverArts, which is how a consumer finds their image.
                    vSeries.ArtMD5 = coverArt_md5;
                    // Title holds the sorting form of the name and TitleDisplay the name as
                    // returned.
                    vSeries.Title = TitlingTool.StrU_ForSortingPurposes(tmdbMovieInfo.Name);
                    vSeries.TitleDisplay = tmdbMovieInfo.Name;
                    vSeries.Description = tmdbMovieInfo.Overview;
                    vSeries.DescriptionSource = "The Movie DB";

                    // Program
                    {
                        vProgram = new VProgram();
                        vProgram.Guid = Guid.NewGuid(); 
                        vProgram.ArtMD5 = coverArt_md5; 
                        vProgram.TitleDisplay = tmdbMovieInfo.Name;
                        vProgram.TitleSort = TitlingTool.StrU_ForSortingPurposes(tmdbMovieInfo.Name);
                        // Rating and release date are parsed from the detail fields through
                        // helpers.
                        vProgram.AudienceRating = AudienceRatingHelper.Parse(tmdbMovieInfo.MPAARating);
                        vProgram.ReleaseDate = new ReleaseDate(tmdbMovieInfo.Released);
                        vProgram.RunningTime = tmdbMovieInfo.RunningTime;
                        // Only the first studio is kept, and only when the list is present and
                        // non-empty.
                        if (tmdbMovieInfo.Studios != null && tmdbMovieInfo.Studios.Count > 0)
                            vProgram.Studio = tmdbMovieInfo.Studios[0].Name;

                        foreach (mdb.TmdbCategory genre in tmdbMovieInfo.Genres)
                            vProgram.GenreAdd(genre.Name, 0);  

                        // Only the first director is added. Every actor is added as a player, in
                        // list order.
                        if (tmdbMovieInfo.Directors.Count > 0)
                            vProgram.ParticipantAdd(tmdbMovieInfo.Directors[0].Name, ParticipantKind.Director, 0);

                        foreach (mdb.TmdbPerson tmdbActor in tmdbMovieInfo.Actors)
                            vProgram.ParticipantAdd(tmdbActor.Name, ParticipantKind.Player, 0);

                        vProgram.PlotSummary = tmdbMovieInfo.Overview;
                        vProgram.PlotSummarySource = "The Movie DB";

                        // Links the program to the series by Guid, not by object reference.
                        vProgram.Series = vSeries.Guid; 

                        // Medium
                        {
                            vMedium = new VMedium("", "");
                            vMedium.Guid = Guid.NewGuid(); 
                            vMedium.ArtMD5 = coverArt_md5;
                            vMedium.Title = TitlingTool.StrU_ForSortingPurposes(tmdbMovieInfo.Name);
                            vMedium.TitleDisplay = tmdbMovieInfo.Name;
                            // The medium likewise refers to its program by Guid; the bundle below
                            // holds the actual objects.
                            vMedium.Programs.Add(vProgram.Guid); 

                            newVBundle.Medium = vMedium; 
                            newVBundle.Programs.Add(vProgram);  
                            newVBundle.Series.Add(vSeries);
                            
                            // The only exit that returns a bundle; every failure above leaves by
                            // an exception.
                            return newVBundle; 
                        }
                    } 
                }
            }

            #endregion

        #endregion
    }
}
