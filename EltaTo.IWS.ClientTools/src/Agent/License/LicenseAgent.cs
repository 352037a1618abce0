/*
 * Requests licenses from the license server's agent service, either on a background worker or
 * synchronously. FetchLicense and FetchDemo pack an Operation and its input into RequestParameters
 * and start _worker. _worker_DoWork calls the matching service method on _proxy, wraps the license
 * in a Result and releases the proxy. _worker_RunWorkerCompleted unwraps that Result and raises
 * OnComplete with the license, the cancelled flag and any error. Only one background request may
 * run at a time, and Cancel both flags the worker and aborts the proxy so that a blocking call
 * ends. The static Fetch does the same lookup synchronously with its own short-lived proxy.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using EltaTo.IWS.ClientTools.IWSLicenseServerSvc;
using c = EltaTo.IWS.Licensing;
using s = EltaTo.IWS.Common.Database.Data;

namespace EltaTo.IWS.ClientTools.Agent.License
{
    /// <summary>
    /// One instance serves one server address. Its proxy and worker are built once in the
    /// constructor and shared by every background request.
    /// </summary>
    public class LicenseAgent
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


            public IWSServerAddress ServerAddress
            {
                get { return _serverAddress; }
                // Only the constructor sets it in this class. _proxy keeps the endpoint it was
                // built with, so a later change here does not move the proxy.
                protected set { _serverAddress = value; }
            }
            private IWSServerAddress _serverAddress; 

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
            /// Both accessors take _eventLocker, the same lock NotifyOnComplete uses to read the
            /// delegate, so a subscription change never interleaves with the snapshot taken at
            /// completion.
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
                        // Removing null is a special case: it clears every subscriber at once,
                        // where plain delegate subtraction would do nothing.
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

            public LicenseAgent(IWSServerAddress serverAddress)
            {
                // Rejected here because the proxy endpoint below is derived from it.
                if (serverAddress == null) throw new ArgumentNullException("serverAddress");

                ServerAddress = serverAddress;

                // Created once per agent and reused by the background requests; Cancel and the
                // finally block in _worker_DoWork act on this same instance.
                _proxy
                    = new AgentContractClient(
                        IWSServerAddress.Binding() as System.ServiceModel.Channels.Binding, 
                        ServerAddress.SvcEP_Agent());

                // Handlers are attached once here and every RunWorkerAsync call reuses them.
                // RunWorkerCompleted is raised on the synchronization context captured when
                // RunWorkerAsync was called, such as a UI thread.
                _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                // Needed by CancelAsync in Cancel, which throws InvalidOperationException without
                // it.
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
                // CancelAsync alone only sets CancellationPending, which _worker_DoWork never
                // checks. Aborting the proxy interrupts a call in progress, and DoWork turns the
                // resulting CommunicationObjectAbortedException into a cancelled outcome.
                _worker.CancelAsync();
                _proxy.Abort();
            }

            /// <summary>
            /// Starts a background lookup by hardware serial number and returns at once; the
            /// license arrives through OnComplete. hwSerialNo is passed on unchecked here, unlike
            /// in the static Fetch.
            /// </summary>
            public void FetchLicense(string hwSerialNo)
            {
                // Overlapping requests are refused rather than queued, because the worker, the
                // proxy and the result path are all shared.
                if (_worker.IsBusy) throw new Exception("Already working!");

                _worker.RunWorkerAsync(
                    new RequestParameters()
                    {
                        Operation = Operation.FetchLicense_viaHwSerialNo,
                        
                        HwSerialNo = hwSerialNo,
                    });
            }

            /// <summary>
            /// Starts a background demo-license request for the given MAC addresses; the result
            /// arrives through OnComplete.
            /// </summary>
            public void FetchDemo(List<string> macAddresses)
            {
                if (_worker.IsBusy) throw new Exception("Already working!");
                // Checked up front because _worker_DoWork calls ToArray on the list; a null there
                // would instead fail on the worker thread. Coming after the busy check, a busy
                // agent reports that first even for null input.
                if (macAddresses == null) throw new ArgumentNullException("macAddresses");

                _worker.RunWorkerAsync(
                    new RequestParameters()
                    {
                        Operation = Operation.FetchLicense_Demo,
                        MacAddresses = macAddresses,
                    });
            }

            #endregion

        #endregion
        #region Protected

            #region Properties

            // ########   ########   #######  ######## ######## ######## ######## ######## 
            // ##     ## ##     ## ##     ## ##       ##       ##    ##       ##  ##       
            // ##     ## ##     ## ##     ## ##       ##       ##    ##      ##   ##       
            // ########  ########  ##     ## ######   ######   ##    ######  ##    ######   
            // ##        ##   ##   ##     ## ##       ##       ##    ##     ##     ##       
            // ##        ##    ##  ##     ## ##       ##       ##    ##    ##      ##       
            // ##        ##     ##  #######  ##       ##       ##    ######## ######## ######## 

            protected IWS.ClientTools.IWSLicenseServerSvc.AgentContractClient _proxy; 

            #endregion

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
                IWS.Licensing.License license, 
                bool cancelled, 
                System.Exception error); 

            // Delegate reference
            protected CompleteDelegate _onComplete;

            // Event caller
            protected virtual void NotifyOnComplete(
                IWS.Licensing.License license, 
                bool cancelled, 
                System.Exception error)
            {
                // Copies the delegate under the lock and invokes it outside, so handlers can
                // change subscriptions during the callback without blocking on _eventLocker. A
                // change made meanwhile does not affect this call, because delegates are
                // immutable.
                CompleteDelegate handler; 
                lock(_eventLocker)
                    handler = _onComplete; 
                // With no subscribers the outcome is dropped.
                if (handler != null)
                    handler(this, license, cancelled, error); 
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
                /// Selects which service method _worker_DoWork calls; each value reads only its own
                /// field of RequestParameters.
                /// </summary>
                FetchLicense_viaHwSerialNo,
                FetchLicense_Demo,
            }

            /// <summary>
            /// Carries one request from FetchLicense or FetchDemo through RunWorkerAsync's argument
            /// to _worker_DoWork.
            /// </summary>
            private class RequestParameters
            {
                public Operation   Operation { get { return _operation; } set { _operation = value; } }
                public string    HwSerialNo { get { return _hwSerialNo; } set { _hwSerialNo = value; } }
                public List<string> MacAddresses { get { return _macAddresses; } set { _macAddresses = value; } }
                private Operation _operation;
                /// <summary>
                /// Defaults to empty, so a demo request carries an empty serial that is never read.
                /// </summary>
                private string   _hwSerialNo = ""; 
                private List<string> _macAddresses;
            }

            /// <summary>
            /// Wrapper that carries the license from the worker thread to the completion handler
            /// through e.Result.
            /// </summary>
            private class Result
            {
                public c.License License { get; private set; }

                public Result(c.License license)
                {
                    License = license;
                }
            } 

            #endregion

        #endregion

        /// <summary>
        /// Runs on a thread-pool thread. The outcome leaves only through e: a Result in e.Result,
        /// e.Cancel set, or a thrown exception that BackgroundWorker stores as the completion
        /// error.
        /// </summary>
        private void _worker_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            RequestParameters requestParams = e.Argument as RequestParameters;
            // An argument that is not RequestParameters ends the work with no result. Listeners
            // then see a null license, not cancelled and no error.
            if (requestParams == null) return;
            e.Result = null;

            try
            {
                switch (requestParams.Operation)
                {
                    case Operation.FetchLicense_viaHwSerialNo:
                        {
                            // Blocking service call; Cancel can interrupt it by aborting the
                            // proxy.
                            c.License license = _proxy.Agent_Fetch_License(requestParams.HwSerialNo);
                            e.Result = new Result(license);
                            break;
                        }

                    case Operation.FetchLicense_Demo: 
                        {
                            // The list was null-checked in FetchDemo before being converted to an
                            // array for the service call.
                            c.License license = _proxy.Agent_Fetch_Demo(requestParams.MacAddresses.ToArray());
                            e.Result = new Result(license);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // An aborted proxy comes from Cancel, so it is reported as a cancellation: setting
                // e.Cancel makes the completion args show Cancelled as true. Any other exception
                // is rethrown and becomes the completion error.
                if (ex is CommunicationObjectAbortedException)
                {
                    e.Cancel = true;
                }
                else
                    throw ex;
            }
            finally
            {
                // Close on a faulted channel throws, so a faulted proxy is aborted instead; either
                // way the channel is released when the request ends.
                if (_proxy.State == CommunicationState.Faulted)
                    _proxy.Abort();
                else
                    _proxy.Close();
            }
        }

        /// <summary>
        /// Raised once per request after DoWork ends, on the context captured by RunWorkerAsync.
        /// </summary>
        private void _worker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            Result result = null; 
            // Reading e.Result throws when DoWork threw or was cancelled. The empty catch turns
            // that into a null result so that OnComplete still fires. Example: when DoWork set
            // e.Cancel, listeners get license null, cancelled true and error null.
            try { result = (Result)e.Result; }
            catch { }
            // A Result whose license is null reaches listeners the same way as no result at all,
            // with license null.
            if (result == null)
                NotifyOnComplete(null, 
                                 e.Cancelled, 
                                 e.Error); 
            else
                NotifyOnComplete(result.License, 
                                 e.Cancelled, 
                                 e.Error); 
        }



        #region Static


        /// <summary>
        /// Synchronous alternative to FetchLicense. It blocks the caller, uses no agent instance,
        /// and builds, uses and releases its own proxy, so concurrent calls don't share a channel.
        /// Errors are thrown to the caller rather than delivered through an event.
        /// </summary>
        public static c.License Fetch(
            IWSServerAddress serverAddress, 
            string hwSerialNo)
        {
            if (serverAddress == null) throw new ArgumentNullException("serverAddress");
            // Every address and serial check throws ArgumentNullException, including for a
            // non-positive port. For example, Port 0 or an empty hwSerialNo is rejected before any
            // proxy is made.
            if (string.IsNullOrEmpty(serverAddress.IPAddress)) throw new ArgumentNullException("serverAddress.IPAddress");
            if (serverAddress.Port <= 0) throw new ArgumentNullException("serverAddress.Port");
            if (string.IsNullOrEmpty(hwSerialNo)) throw new ArgumentNullException("hwSerialNo");

            AgentContractClient proxy
                = new AgentContractClient(
                    IWSServerAddress.Binding() as System.ServiceModel.Channels.Binding,
                    serverAddress.SvcEP_Agent());

            try
            {
                // The license is taken as the return value before the finally block runs, so
                // releasing the proxy does not affect it.
                return proxy.Agent_Fetch_License(hwSerialNo);
            }
            finally
            {
                // Same release rule as _worker_DoWork: a faulted channel is aborted and a healthy
                // one is closed. A service exception still propagates after this block runs.
                if (proxy.State == CommunicationState.Faulted)
                    proxy.Abort();
                else
                    proxy.Close();
            }
        }


        #endregion

    }
}
