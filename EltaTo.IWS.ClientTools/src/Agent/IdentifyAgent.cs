/*
 * Runs video-metadata identify and fabricate requests against a remote service on a
 * BackgroundWorker and reports the results through one completion event. Each public request
 * method packs its arguments into a RequestParameters object and starts the worker, which refuses
 * a second request while one is running. On the worker thread, _worker_DoWork picks the service
 * call from the Operation value, aggregates each returned bundle and downloads the cover art its
 * medium, programs and series refer to. _worker_RunWorkerCompleted then unpacks the Result and
 * raises OnComplete with the bundles, the art streams keyed by lower-case MD5, and the cancelled
 * and error flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Alvotor.Utilities.MediaIDServices;
using Alvotor.Utilities.MediaIDServices.DVD;
using Alvotor.Utilities.MediaIDServices.DVD.Microsoft;

using EltaTo.Media.Generic;
using EltaTo.Media.Video;
using EltaTo.IWS;
using EltaTo.IWS.VideoMetadata.Database.Data.Base;
using EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc;

namespace EltaTo.IWS.ClientTools.Agent
{
    /// <summary>
    /// Holds one server address, one worker and one service proxy, so a single instance runs only
    /// one request at a time; Cancel aborts the proxy of the request in flight.
    /// </summary>
    public class IdentifyAgent
    {
        /// <summary>
        /// Selects the branch of the switch in _worker_DoWork; every value has exactly one case
        /// there.
        /// </summary>
        private enum Operation
        {
            Identify_L2_Disc,
            Identify_L1_Disc,
            Fabricate_L1_Disc_Basic,
            Fabricate_L1_Disc_Advanced,
            Fabricate_Disc_Accept,
            Identify_L2_ISO,
            Identify_L2_File,
            Identify_L1_ISOFile,
            Reidentify_Medium
        }

        /// <summary>
        /// Carries one request's arguments from the public method to the worker thread through
        /// RunWorkerAsync's argument. Each constructor fills only the fields its operation reads,
        /// so the rest keep their defaults or stay null.
        /// </summary>
        private class RequestParameters
        {
            #region Properties
            private Operation _operation = Operation.Identify_L2_Disc;
            public Operation Operation
            {
                get { return _operation; }
                private set { _operation = value; }
            }
            private string _token = "";
            public string Token
            {
                get { return _token; }
                private set { _token = value; }
            }
            private List<IdentifyStrategy> _strategy;
            public List<IdentifyStrategy> Strategy
            {
                get { return _strategy; }
                private set { _strategy = value; }
            }
            /// <summary>
            /// Sent as the result limit by the Identify_L2/L1 and ISO/File operations. No shown
            /// caller passes a limit, so it stays 10 unless a constructor receives a value of 0 or
            /// more.
            /// </summary>
            private int _limit = 10;
            public int Limit
            {
                get { return _limit; }
                private set { _limit = value; }
            }
            private long _vdbID = 0;
            public long VDBID
            {
                get { return _vdbID; }
                private set { _vdbID = value; }
            }
            private List<BaseIDRecord> _ids;
            public List<BaseIDRecord> IDs
            {
                get { return _ids; }
                private set { _ids = value; }
            }
            private string _volumeLabel;
            public string VolumeLabel
            {
                get { return _volumeLabel; }
                private set { _volumeLabel = value; }
            }
            private MediumKind _kind;
            public MediumKind Kind
            {
                get { return _kind; }
                private set { _kind = value; }
            }
            private string _regionIds;
            public string RegionIds
            {
                get { return _regionIds; }
                private set { _regionIds = value; }
            }
            private string _suggestedTitle;
            public string SuggestedTitle
            {
                get { return _suggestedTitle; }
                private set { _suggestedTitle = value; }
            }
            private string _amazonDataSource = "";
            public string AmazonDataSource
            {
                get { return _amazonDataSource; }
                private set { _amazonDataSource = value; }
            }
            private MicrosoftDVDDisc _msDisc;
            public MicrosoftDVDDisc MSDisc
            {
                get { return _msDisc; }
                private set { _msDisc = value; }
            }
            private List<string> _matchEveryTitle;
            public List<string> MatchEveryTitle
            {
                get { return _matchEveryTitle; }
                private set { _matchEveryTitle = value; }
            }
            private VMediumBundle _acceptedBundle;
            public VMediumBundle AcceptedBundle
            {
                get { return _acceptedBundle; }
                private set { _acceptedBundle = value; }
            }
            /// <summary>
            /// Copied from the agent's own flag by every public request method and passed on to
            /// every service call.
            /// </summary>
            private bool _movieGetsItsOwnSeries = true;
            public bool MovieGetsItsOwnSeries
            {
                get { return _movieGetsItsOwnSeries; }
                private set { _movieGetsItsOwnSeries = value; }
            }
            #endregion

            /// <summary>
            /// Used by the disc identify operations; a limit of -1 (the default) keeps Limit at 10,
            /// while 0 or more replaces it.
            /// </summary>
            public RequestParameters(Operation operation, string token, bool movieGetsItsOwnSeries, List<BaseIDRecord> ids, int limit = -1)
            {
                this.Operation = operation;
                this.Token = token;
                this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
                this.IDs = ids;
                if (limit > -1) this.Limit = limit;
            }

            /// <summary>
            /// Used by both disc fabrication operations, which read the volume label, kind, region
            /// ids, suggested title, data source and disc object alongside the ids.
            /// </summary>
            public RequestParameters(Operation operation, string token, bool movieGetsItsOwnSeries, List<BaseIDRecord> ids, string volumeLabel, MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, MicrosoftDVDDisc msDisc)
            {
                this.Operation = operation;
                this.Token = token;
                this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
                this.IDs = ids;
                this.VolumeLabel = volumeLabel;
                this.Kind = kind;
                this.RegionIds = regionIds;
                this.SuggestedTitle = suggestedTitle;
                this.AmazonDataSource = amazonDataSource;
                this.MSDisc = msDisc;
            }

            /// <summary>
            /// Used by the ISO and file identify operations, which send MatchEveryTitle instead of
            /// ids; the limit rule is the same as in the first constructor.
            /// </summary>
            public RequestParameters(Operation operation, string token, bool movieGetsItsOwnSeries, List<string> matchEveryTitle, MediumKind kind, int limit = -1)
            {
                this.Operation = operation;
                this.Token = token;
                this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
                this.MatchEveryTitle = matchEveryTitle;
                this.Kind = kind;
                if (limit > -1) this.Limit = limit;
            }

            /// <summary>
            /// Sets only the VDBID; no public method shown builds a request with this constructor.
            /// </summary>
            public RequestParameters(Operation operation, string token, bool movieGetsItsOwnSeries, long vdbID)
            {
                this.Operation = operation;
                this.Token = token;
                this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
                this.VDBID = vdbID;
            }

            /// <summary>
            /// Used only when accepting a fabricated bundle, which is sent back to the service
            /// unchanged.
            /// </summary>
            public RequestParameters(Operation operation, string token, bool movieGetsItsOwnSeries, VMediumBundle acceptedBundle)
            {
                this.Operation = operation;
                this.Token = token;
                this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
                this.AcceptedBundle = acceptedBundle;
            }

            /// <summary>
            /// Used by Reidentify_Medium, the only operation that reads Strategy and VDBID together
            /// with the full disc description.
            /// </summary>
            public RequestParameters(Operation operation, string token, bool movieGetsItsOwnSeries, List<IdentifyStrategy> strategy, long vdbID, List<BaseIDRecord> ids, string volumeLabel, MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, MicrosoftDVDDisc msDisc)
            {
                this.Operation = operation;
                this.Token = token;
                this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
                this.Strategy = strategy;
                this.VDBID = vdbID;
                this.IDs = ids;
                this.VolumeLabel = volumeLabel;
                this.Kind = kind;
                this.RegionIds = regionIds;
                this.SuggestedTitle = suggestedTitle;
                this.AmazonDataSource = amazonDataSource;
                this.MSDisc = msDisc;
            }
        }

        /// <summary>
        /// Wraps the bundles returned by one request together with the art downloaded for them, and
        /// travels from the worker thread to the completion handler as DoWorkEventArgs.Result.
        /// </summary>
        private class Result
        {
            #region Properties
            private IWSServerAddress _serverAddress;
            public IWSServerAddress ServerAddress
            {
                get { return _serverAddress; }
                private set { _serverAddress = value; }
            }

            private List<VMediumBundle> _mediums;
            public List<VMediumBundle> Mediums
            {
                get { return _mediums; }
                private set { _mediums = value; }
            }

            /// <summary>
            /// Builds a new filtered list on each read, keeping only bundles whose IsValid() is
            /// true; Mediums itself is left unchanged.
            /// </summary>
            public List<VMediumBundle> ValidMediums
            {
                get
                {
                    List<VMediumBundle> validMediums = new List<VMediumBundle>();
                    foreach (VMediumBundle mb in _mediums)
                        if (mb.IsValid()) validMediums.Add(mb);
                    return validMediums;
                }
            }

            /// <summary>
            /// Keys are lower-cased MD5 strings, so two bundles that refer to the same art share
            /// one stream.
            /// </summary>
            private Dictionary<string, Stream> _coverArts = new Dictionary<string, Stream>();
            public Dictionary<string, Stream> CoverArts
            {
                get { return _coverArts; }
            }
            #endregion

            public Result(IWSServerAddress serverAddress, List<VMediumBundle> mediums)
            {
                this.ServerAddress = serverAddress;
                this.Mediums = mediums;
            }

            /// <summary>
            /// Adds at most one stream per MD5. Empty input and keys already present return at
            /// once, and a failed download adds nothing, so a later call with the same MD5 tries
            /// again.
            /// </summary>
            public void AddArt(string md5)
            {
                if (String.IsNullOrEmpty(md5)) return;
                // Lower-casing makes "AB12" and "ab12" the same key; the download below still uses
                // the MD5 as given.
                string key = md5.ToLower();
                if (CoverArts.ContainsKey(key)) return;

                MemoryStream art = FetchArt(md5);
                if (art == null) return;

                CoverArts.Add(key, art);
            }

            /// <summary>
            /// Downloads the art into memory and returns null on any failure, so a missing image
            /// never aborts the request.
            /// </summary>
            private MemoryStream FetchArt(string artMD5)
            {
                if (this.ServerAddress == null) return null;

                try
                {
                    using (WebClient client = new WebClient())
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("http://"); sb.Append(_serverAddress.IPAddress); sb.Append(":"); sb.Append(_serverAddress.Port + 1); sb.Append("/iws/metadata/video/art");
                        sb.Append("?md5="); sb.Append(artMD5);

                        return new MemoryStream(client.DownloadData(sb.ToString()));
                    }
                }
                catch { return null; }
            }
        }

        #region Properties
        private IWSServerAddress _serverAddress;
        public IWSServerAddress ServerAddress
        {
            get { return _serverAddress; }
            protected set { _serverAddress = value; }
        }
        /// <summary>
        /// Read when the request completes rather than when it starts, so changing it during a
        /// request affects that request's event.
        /// </summary>
        private bool _removeInvalid = false;
        public bool RemoveInvalid
        {
            get { return _removeInvalid; }
            set { _removeInvalid = value; }
        }
        /// <summary>
        /// Fixed at construction; the private setter means every request from this agent sends the
        /// same value.
        /// </summary>
        private bool _movieGetsItsOwnSeries = true;
        public bool MovieGetsItsOwnSeries
        {
            get { return _movieGetsItsOwnSeries; }
            private set { _movieGetsItsOwnSeries = value; }
        }
        #endregion

        /// <summary>
        /// Receives null mediums and null coverArts when the request was cancelled, failed, or the
        /// service returned nothing.
        /// </summary>
        public delegate void CompleteDelegate(object sender, List<VMediumBundle> mediums, Dictionary<string, Stream> coverArts, bool cancelled, Exception error);
        public event CompleteDelegate OnComplete
        {
            add { lock (_eventLocker) { _onComplete += value; } }
            remove
            {
                lock (_eventLocker)
                {
                    // Removing null clears every subscriber at once instead of being ignored.
                    if (value == null) _onComplete = null;
                    else _onComplete -= value;
                }
            }
        }
        /// <summary>
        /// Copies the delegate under the lock and invokes the copy outside it, so handlers run
        /// without holding the lock and a concurrent unsubscribe cannot null the delegate between
        /// the check and the call.
        /// </summary>
        protected virtual void NotifyOnComplete(List<VMediumBundle> mediums, Dictionary<string, Stream> coverArts, bool cancelled, Exception error)
        {
            CompleteDelegate temp;
            lock (_eventLocker) { temp = _onComplete; }

            if(temp != null) temp(this, mediums, coverArts, cancelled, error);
        }

        /// <summary>
        /// Replaced at the start of every request by _worker_DoWork, so Cancel reaches the proxy of
        /// the current request.
        /// </summary>
        protected IdentifyContractClient _proxy = null;
        protected BackgroundWorker _worker = new BackgroundWorker();
        protected CompleteDelegate _onComplete;
        protected object _eventLocker = new Object();

        /// <summary>
        /// Throws on a null address because the proxy endpoint and the art URL are both built from
        /// it.
        /// </summary>
        public IdentifyAgent(IWSServerAddress serverAddress, bool movieGetsItsOwnSeries)
        {
            if (serverAddress == null) throw new ArgumentNullException("serverAddress");

            this.ServerAddress    = serverAddress;
            this.MovieGetsItsOwnSeries = movieGetsItsOwnSeries;
            // The proxy's endpoint comes from the server address. DoWork makes a fresh proxy for
            // each operation, and its finally block closes or aborts it afterwards.
            this._proxy           = new IdentifyContractClient(IWSServerAddress.Binding(), this.ServerAddress.SvcEP_VideoMetadata_Identify());

            // Wires the worker once here; the public request methods only start it.
            _worker.DoWork             += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending, which DoWork never reads; the actual stop
        /// comes from aborting the proxy, which ends a blocking service call with an exception that
        /// DoWork turns into a cancelled result.
        /// </summary>
        public void Cancel()
        {
            _worker.CancelAsync();
            _proxy.Abort();
        }

        public void Identify_L2_Disc
        (
            string                  token, 
            List<BaseIDRecord>       ids
        )
        {
            // Every request method applies this guard: BackgroundWorker cannot run twice at once,
            // and a second request would otherwise lose the first one's result.
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Identify_L2_Disc, token, MovieGetsItsOwnSeries, ids));
        }

        public void Identify_L1_Disc
        (
            string                  token, 
            List<BaseIDRecord>       ids
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Identify_L1_Disc, token, MovieGetsItsOwnSeries, ids));
        }

        /// <summary>
        /// Returns a single bundle through the event; the Advanced variant below can return
        /// several.
        /// </summary>
        public void Fabricate_L1_Disc_Basic
        (
            string                  token, 
            List<BaseIDRecord>       ids, 
            string                  volumeLabel, 
            MediumKind              kind, 
            string                  regionIds, 
            string                  suggestedTitle, 
            string                  amazonDataSource, 
            MicrosoftDVDDisc        msDisc 
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Fabricate_L1_Disc_Basic, token, MovieGetsItsOwnSeries, ids, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc));
        }

        /// <summary>
        /// The worker sends a fixed limit of 10 for this operation instead of the request's Limit.
        /// </summary>
        public void Fabricate_L1_Disc_Advanced
        (
            string                  token, 
            List<BaseIDRecord>       ids, 
            string                  volumeLabel, 
            MediumKind              kind, 
            string                  regionIds, 
            string                  suggestedTitle, 
            string                  amazonDataSource, 
            MicrosoftDVDDisc        msDisc 
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Fabricate_L1_Disc_Advanced, token, MovieGetsItsOwnSeries, ids, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc));
        }

        /// <summary>
        /// Sends the chosen bundle back to the service and reports the single bundle it returns.
        /// </summary>
        public void Fabricate_Disc_Accepted
        (
            string        token, 
            VMediumBundle bundle
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Fabricate_Disc_Accept, token, MovieGetsItsOwnSeries, bundle));
        }

        public void Identify_L2_ISO
        (
            string       token, 
            List<string>  matchTitleEvery,
            MediumKind   kind = MediumKind.Unkown 
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Identify_L2_ISO, token, MovieGetsItsOwnSeries, matchTitleEvery, kind));
        }

        /// <summary>
        /// Uses MediumKind.Unkown in the request, but the service call for this operation takes no
        /// kind.
        /// </summary>
        public void Identify_L2_File
        (
            string       token, 
            List<string>  matchTitleEvery 
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Identify_L2_File, token, MovieGetsItsOwnSeries, matchTitleEvery, MediumKind.Unkown));
        }

        public void Identify_L1_ISOFile
        (
            string       token, 
            List<string>  matchTitleEvery,
            MediumKind   kind = MediumKind.Unkown
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Identify_L1_ISOFile, token, MovieGetsItsOwnSeries, matchTitleEvery, kind));
        }

        /// <summary>
        /// Reports at most one bundle, since the service call returns a single result.
        /// </summary>
        public void Reidentify_Medium
        (
            string               token,
            List<IdentifyStrategy> strategy,
            long                 vdbID,
            List<BaseIDRecord>    ids,
            string               volumeLabel,
            MediumKind           kind,
            string               regionIds,
            string               suggestedTitle,
            string               amazonDataSource,
            MicrosoftDVDDisc     msDisc
        )
        {
            if (_worker.IsBusy) throw new Exception("Already working!");
            _worker.RunWorkerAsync(new RequestParameters(Operation.Reidentify_Medium, token, MovieGetsItsOwnSeries, strategy, vdbID, ids, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc));
        }

        /// <summary>
        /// Runs on a pool thread. A service result of null leaves e.Result null, so the handler
        /// reports no mediums and no error.
        /// </summary>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            RequestParameters parameters = e.Argument as RequestParameters;
            // A missing or wrong argument ends the work silently with no result.
            if (parameters == null) return;
            
            e.Result = null;
            // A closed or aborted proxy cannot be used again, so every request gets a new one.
            this._proxy = new IdentifyContractClient(IWSServerAddress.Binding(), this.ServerAddress.SvcEP_VideoMetadata_Identify());

            try
            {
                switch (parameters.Operation)
                {
                    case Operation.Identify_L2_Disc:
                        {
                            // Each branch follows the same order: call the service, aggregate
                            // every bundle, wrap them in a Result and only then fetch art, because
                            // AddArt stores the streams in that Result's CoverArts.
                            VMediumBundle[] results = _proxy.Identify_L2_Disc(parameters.Token, parameters.Limit, parameters.IDs.ToArray(), parameters.MovieGetsItsOwnSeries);
                            if (results != null)
                            {
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Identify_L1_Disc:
                        {
                            VMediumBundle[] results = _proxy.Identify_L1_Disc(parameters.Token, parameters.Limit, parameters.IDs.ToArray(), parameters.MovieGetsItsOwnSeries);
                            if (results != null)
                            {
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Fabricate_L1_Disc_Basic:
                        {
                            // The single bundle is wrapped in a one-element array so the same
                            // aggregate and art steps as the list operations apply.
                            VMediumBundle result = _proxy.Fabricate_L1_Disc_Basic(parameters.Token, parameters.VolumeLabel, parameters.Kind, parameters.RegionIds, parameters.SuggestedTitle, parameters.AmazonDataSource, parameters.MSDisc, parameters.IDs.ToArray(), parameters.MovieGetsItsOwnSeries);
                            if (result != null)
                            {
                                VMediumBundle[] results = new VMediumBundle[] { result };
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Fabricate_L1_Disc_Advanced:
                        {
                            // The literal 10 is passed as the limit instead of parameters.Limit.
                            VMediumBundle[] results = _proxy.Fabricate_L1_Disc_Advanced(parameters.Token, 10, parameters.VolumeLabel, parameters.Kind, parameters.RegionIds, parameters.SuggestedTitle, parameters.AmazonDataSource, parameters.MSDisc, parameters.IDs.ToArray(), parameters.MovieGetsItsOwnSeries);
                            if (results != null)
                            {
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Fabricate_Disc_Accept:
                        {
                            VMediumBundle result = _proxy.Fabricate_Disc_Accepted(parameters.Token, parameters.AcceptedBundle, parameters.MovieGetsItsOwnSeries);
                            if (result != null)
                            {
                                VMediumBundle[] results = new VMediumBundle[] { result };
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Identify_L2_ISO:
                        {
                            VMediumBundle[] results = _proxy.Identify_L2_ISO(parameters.Token, parameters.Limit, parameters.MatchEveryTitle.ToArray(), parameters.Kind, parameters.MovieGetsItsOwnSeries);
                            if (results != null)
                            {
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Identify_L2_File:
                        {
                            VMediumBundle[] results = _proxy.Identify_L2_File(parameters.Token, parameters.Limit, parameters.MatchEveryTitle.ToArray(), parameters.MovieGetsItsOwnSeries);
                            if (results != null)
                            {
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Identify_L1_ISOFile:
                        {
                            VMediumBundle[] results = _proxy.Identify_L1_ISOFile(parameters.Token, parameters.Limit, parameters.MatchEveryTitle.ToArray(), parameters.Kind, parameters.MovieGetsItsOwnSeries);
                            if (results != null)
                            {
                                foreach (VMediumBundle mb in results) mb.GenerateAggregate();
                                e.Result = new Result(this.ServerAddress, results.ToList());
                                RetrieveArt(results, (Result)e.Result);
                            }
                        }
                        break;
                    case Operation.Reidentify_Medium:
                        {
                            // Sends the strategy list and existing VDBID together with the full
                            // disc description; the single result goes into a one-element list.
                            VMediumBundle result = _proxy.Reidentify_Medium(parameters.Token, parameters.Strategy.ToArray(), parameters.VDBID, parameters.IDs.ToArray(), parameters.VolumeLabel, parameters.Kind, parameters.RegionIds, parameters.SuggestedTitle, parameters.AmazonDataSource, parameters.MSDisc, parameters.MovieGetsItsOwnSeries);
                            if (result != null)
                            {
                                result.GenerateAggregate();
                                List<VMediumBundle> results = new List<VMediumBundle>();
                                results.Add(result);
                                e.Result = new Result(this.ServerAddress, results);
                                RetrieveArt(results.ToArray(), (Result)e.Result);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // An aborted proxy, as left by Cancel, becomes a cancelled run; any other
                // exception propagates and reaches the completion handler as e.Error.
                if (ex is System.ServiceModel.CommunicationObjectAbortedException) e.Cancel = true;
                else throw ex;
            }
            finally
            {
                // A faulted WCF channel throws if closed, so it is aborted instead; healthy
                // channels are closed normally.
                if (_proxy.State == System.ServiceModel.CommunicationState.Faulted)
                    _proxy.Abort();
                else
                    _proxy.Close();
            }
        }

        /// <summary>
        /// Downloads art for the medium, each program and each series of every bundle; duplicates
        /// across bundles are skipped inside AddArt. It runs on the worker thread, so the downloads
        /// delay completion.
        /// </summary>
        private void RetrieveArt(VMediumBundle[] results, Result result)
        {
            // Nothing to fetch without bundles or a Result to store the streams in.
            if (results == null || results.Count() <= 0 || result == null) return;
            
            foreach (VMediumBundle bundle in results)
            {
                if (!String.IsNullOrEmpty(bundle.Medium.ArtMD5)) result.AddArt(bundle.Medium.ArtMD5);
                foreach (VProgram program in bundle.Programs)
                    if (!String.IsNullOrEmpty(program.ArtMD5)) result.AddArt(program.ArtMD5);
                foreach (VSeries series in bundle.Series)
                    if (!String.IsNullOrEmpty(series.ArtMD5)) result.AddArt(series.ArtMD5);
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker when that thread has a synchronization
        /// context, so handlers can touch UI there.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Result result = null;
            try
            {
                // BackgroundWorker throws when Result is read after DoWork threw or set Cancel, so
                // both cases end here with result left null.
                result = (Result)e.Result;
            }
            catch 
            { 
                // Cast fail, result is just null
            }
            
            // Covers cancellation, errors and a null service reply alike; handlers tell them apart
            // by the cancelled flag and the error.
            if (result == null)
            {
                NotifyOnComplete(null, null, e.Cancelled, e.Error);
                return;
            }

            // With RemoveInvalid set, handlers receive only bundles passing IsValid(), while the
            // art dictionary still holds streams fetched for every bundle.
            if (RemoveInvalid)
                NotifyOnComplete(result.ValidMediums, result.CoverArts, e.Cancelled, e.Error);
            else
                NotifyOnComplete(result.Mediums, result.CoverArts, e.Cancelled, e.Error);
        }
    }
}
