/*
 * Signs a user in, changes a password or signs out against a sign-in service, each as a background
 * request reported through OnComplete. The public methods pack an Operation with a user id,
 * password or token into RequestParameters and start _worker. _worker_DoWork replaces _proxy with
 * a fresh client for the same endpoint and makes the service calls, and _worker_RunWorkerCompleted
 * passes the resulting user and token to listeners. Only sign-in produces a Result; the other
 * operations report a null user and an empty token, and success shows only as the absence of an
 * error. ChangePassword and SignOut read the token from ServerAddress, which nothing here sets, so
 * the caller must store it there first.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.ServiceModel;
using EltaTo.IWS.ClientTools.IWSLicenseServerSvc;
using EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc;
using EltaTo.IWS.Common.Database;
using mdb = Alvotor.Utilities.MediaIDServices.TheMovieDB;
using s = EltaTo.IWS.Common.Database.Data;
using System.Linq;

namespace EltaTo.IWS.ClientTools.Agent
{
    /// <summary>
    /// The AgentTarget given to the constructor picks the endpoint once. Every later request reuses
    /// that endpoint through the proxy rebuilt in _worker_DoWork.
    /// </summary>
    public class SignInAgent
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
                // Only the constructor sets it in this class. SignIn(), ChangePassword and SignOut
                // read credentials and the token from it at call time, not when the agent was
                // built.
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
            /// Shares _eventLocker with NotifyOnComplete, so the delegate snapshot taken there and
            /// the changes made here never interleave.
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
                        // Passing null clears all subscribers rather than doing nothing.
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

            public SignInAgent(
                IWSServerAddress serverAddress, 
                AgentTarget target)
            {
                // Checked first because both endpoint choices below derive from it.
                if (serverAddress == null) throw new ArgumentNullException("serverAddress");

                ServerAddress = serverAddress;

                // AgentTarget.VideoMetadata selects the video metadata sign-in endpoint; any other
                // value falls to the general sign-in endpoint.
                switch (target)
                {
                    case AgentTarget.VideoMetadata :
                        _proxy
                            = new SignInContractClient(
                                IWSServerAddress.Binding(), 
                                ServerAddress.SvcEP_VideoMetadata_SignIn());
                        break;
                    default :
                        _proxy
                            = new SignInContractClient(
                                IWSServerAddress.Binding(), 
                                ServerAddress.SvcEP_SignIn());
                        break;
                }

                // Handlers are attached once. RunWorkerCompleted is raised on the synchronization
                // context captured by RunWorkerAsync.
                _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                // Required by Cancel's CancelAsync, which otherwise throws
                // InvalidOperationException.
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
                // CancelAsync only flags the worker, and _worker_DoWork does not poll the flag.
                // Aborting _proxy stops a blocking call, and DoWork reports the resulting
                // CommunicationObjectAbortedException as a cancellation. Because DoWork swaps in a
                // new proxy when it starts, this aborts whichever instance _proxy holds at the
                // moment of the call.
                _worker.CancelAsync();
                _proxy.Abort();
            }

            /// <summary>
            /// Starts a background sign-in and returns at once; the user record and token arrive
            /// through OnComplete. Neither argument is checked here.
            /// </summary>
            public void SignIn(string userId, string password)
            {
                // One request at a time: the worker and the _proxy field are shared by all
                // operations, so a second call while one runs is refused.
                if (_worker.IsBusy) throw new Exception("Already working!");

                _worker.RunWorkerAsync(
                    new RequestParameters(Operation.SignIn,
                                          userId,
                                          password,
                                          null));
            }

            /// <summary>
            /// Uses the credentials stored in ServerAddress, read now rather than when the agent
            /// was created.
            /// </summary>
            public void SignIn()
            {
                SignIn(ServerAddress.UserName, ServerAddress.Password);
            }

            /// <summary>
            /// The token and user id come from ServerAddress at call time, and Password carries the
            /// new password. No Result is produced, so listeners see a null user and an empty
            /// token, with any failure in the error argument.
            /// </summary>
            public void ChangePassword(string newPassword)
            {

                if (_worker.IsBusy) throw new Exception("Already working!");

                _worker.RunWorkerAsync(
                    new RequestParameters(Operation.ChangePassword,
                                          ServerAddress.UserName,
                                          newPassword,
                                          ServerAddress.AuthenticationToken));
            }

            /// <summary>
            /// Sends only the stored token; user id and password are null. Listeners get a null
            /// user and an empty token, with any failure in the error argument.
            /// </summary>
            public void SignOut()
            {
                if (_worker.IsBusy) throw new Exception("Already working!");

                _worker.RunWorkerAsync(
                    new RequestParameters(Operation.SignOut,
                                          null,
                                          null,
                                          ServerAddress.AuthenticationToken));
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

            protected SignInContractClient _proxy; 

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
                s.UserRecord user,
                string token,
                bool cancelled, 
                System.Exception error); 

            // Delegate reference
            protected CompleteDelegate _onComplete;

            // Event caller
            protected virtual void NotifyOnComplete(
                s.UserRecord user,
                string token,
                bool cancelled, 
                System.Exception error)
            {
                // Takes a snapshot under the lock and invokes it outside, so a handler may change
                // subscriptions without deadlocking and without affecting this call.
                CompleteDelegate handler; 
                lock(_eventLocker)
                    handler = _onComplete; 
                // Nothing is raised when there are no subscribers.
                if (handler != null)
                    handler(this, user, token, cancelled, error); 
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
                /// SignIn is the only operation that fills in a Result.
                /// </summary>
                SignIn,
                ChangePassword,
                SignOut,
            }

            /// <summary>
            /// Immutable request record passed as RunWorkerAsync's argument. Which fields matter
            /// depends on Operation: SignIn uses UserId and Password, ChangePassword uses all
            /// three, and SignOut uses only Token.
            /// </summary>
            private class RequestParameters
            {
                public Operation Operation { get; private set; }
                public string UserId { get; private set; }
                public string Password { get; private set; }
                public string Token { get; private set; }

                public RequestParameters(Operation operation, string userId, string password, string token)
                {
                    this.Operation = operation;
                    this.UserId = userId;
                    this.Password = password;
                    this.Token = token;
                }
            }
            /// <summary>
            /// Carries the signed-in user and the token used for the sign-in from DoWork to the
            /// completion handler.
            /// </summary>
            private class Result
            {
                public s.UserRecord User { get; private set; }
                /// <summary>
                /// Derived by a type test on User, so it is non-null only when User is an
                /// EmployeeRecord; Customer works the same way.
                /// </summary>
                public s.EmployeeRecord Employee { get { return User as s.EmployeeRecord; } }
                public s.CustomerRecord Customer { get { return User as s.CustomerRecord; } }
                public string Token { get; private set; }

                public Result(s.UserRecord user, string token)
                {
                    this.User = user;
                    this.Token = token;
                }
            } 

            #endregion


            #region Methods


            /// <summary>
            /// Runs on a thread-pool thread. The outcome leaves only through e.Result, e.Cancel, or
            /// a thrown exception that BackgroundWorker keeps as the completion error.
            /// </summary>
            private void _worker_DoWork(
                object sender,
                DoWorkEventArgs e)
            {
                RequestParameters requestParams = e.Argument as RequestParameters;
                // A missing or foreign argument ends the work before a new proxy is built. It
                // reaches listeners as a null user, an empty token and no error.
                if (requestParams == null) return;
                e.Result = null; 
                // A closed or aborted proxy cannot be used again, so every operation gets a new
                // one for the same endpoint.
                _proxy = new SignInContractClient(_proxy.Endpoint.Binding, _proxy.Endpoint.Address);

                try
                {
                    switch(requestParams.Operation)
                    {
                        case Operation.SignIn : 
                        {
                            // First of two calls: the server issues a token, which must be fetched
                            // before the hash can be built. The same token is then sent with the
                            // hash to SignIn.
                            string token = _proxy.GetAuthorizationToken();
                            // The plain password is not passed to the service; only the hash built
                            // from user id, password and token goes to SignIn.
                            string passwordHash =
                                s.UserRecord.AuthenticationHash(
                                    requestParams.UserId,
                                    requestParams.Password, 
                                    token);

                            s.EmployeeRecord empRecord = null;
                            s.CustomerRecord custRecord = null;
                            s.UserRecord userRecord = null;

                            // Returns a success flag plus up to two filled records. When it
                            // returns false, both records are ignored and userRecord stays null.
                            if (_proxy.SignIn(out empRecord,
                                              out custRecord,
                                              requestParams.UserId,
                                              token,
                                              passwordHash))
                            {
                                if (custRecord != null)
                                    userRecord = custRecord;
                                // Checked after the customer record, so if both come back the
                                // employee record wins.
                                if (empRecord != null)
                                    userRecord = empRecord;
                            }

                            // Built even when SignIn returned false. Then listeners get a null
                            // user but the issued token, with no error, so a null user is what
                            // signals the failed sign-in. Example: SignIn returns false, and
                            // listeners receive (null, token, false, null).
                            e.Result = new Result(userRecord, token);
                            break;
                        }
                        case Operation.ChangePassword :
                        {
                            // The service takes the token, then the user id, then the new
                            // password. e.Result stays null.
                            _proxy.ChangePassword(
                                requestParams.Token, 
                                requestParams.UserId, 
                                requestParams.Password);
                            break;
                        }
                        case Operation.SignOut :
                        {
                            _proxy.SignOut(requestParams.Token);
                            break;
                        }
                    }
                }
                catch (Exception ex) 
                {
                    // An aborted proxy comes from Cancel, so it is reported as a cancellation:
                    // e.Cancel makes the completion args show Cancelled as true. Other exceptions
                    // are rethrown and become the completion error.
                    if (ex is CommunicationObjectAbortedException) 
                    {
                        e.Cancel = true; 
                    }
                    else
                        throw ex; 
                }
                finally
                {
                    // Runs for every operation. A faulted channel is aborted because Close on it
                    // throws; otherwise the channel is closed. The next request builds its own
                    // proxy at the top of this method.
                    if (_proxy.State == CommunicationState.Faulted)
                        _proxy.Abort();
                    else
                        _proxy.Close();
                }
            }

            /// <summary>
            /// Raised once per request on the context captured by RunWorkerAsync.
            /// </summary>
            private void _worker_RunWorkerCompleted(
                object sender,
                RunWorkerCompletedEventArgs e)
            {
                Result result = null; 
                // Reading e.Result throws after a cancellation or an error; the empty catch turns
                // that into a null result so that OnComplete still fires. Example: when DoWork set
                // e.Cancel, listeners get (null, "", true, null).
                try { result = (Result)e.Result; }
                catch { }
                // With no Result, the token argument is an empty string rather than null.
                if (result == null)
                    NotifyOnComplete(null, "", e.Cancelled, e.Error); 
                else
                    NotifyOnComplete(result.User, result.Token, e.Cancelled, e.Error); 
            }

            #endregion

        #endregion
    }
}
