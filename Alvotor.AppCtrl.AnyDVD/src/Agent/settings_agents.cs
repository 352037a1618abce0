/*
 * Stops, reconfigures and optionally restarts the managed application, or stops and unregisters
 * it, on a BackgroundWorker so the caller is not blocked. Each public entry point refuses to start
 * while the inherited _worker is set, signals start, then wires DoWork, ProgressChanged and the
 * inherited completion handler before calling RunWorkerAsync. DoWork runs fixed steps in order and
 * reports each step's number through ReportProgress. ProgressChanged turns that number into a
 * status message. Each step wraps its failure in an exception that names the stage, and
 * BackgroundWorker hands that exception to the completion handler.
 */
using System;
using System.Threading;
using Alvotor.AppCtrl.AnyDVD.Management;
using Alvotor.AppCtrl.AnyDVD.Utilities;


namespace Alvotor.AppCtrl.AnyDVD.Agent
{
    /// <summary>
    /// Agent that applies either a whole Configuration or a DVD/BD region pair, then restarts the
    /// application if the concluding action asks for it.
    /// </summary>
    public class ConfigurationAgent : AgentBase
    {
        /// <summary>
        /// Immutable bundle passed as the worker argument; whichever constructor is used decides
        /// which branch DoWork takes when applying settings.
        /// </summary>
        private class StartParameters
        {
            public Configuration Config
            {
                get { return _config; }
                private set { _config = value; }
            }

            public DVDRegionCode DvdRegionCode
            {
                get { return _dvdRegionCode; }
                private set { _dvdRegionCode = value; }
            }

            public BDRegionMode BdRegionMode
            {
                get { return _bdRegionMode; }
                private set { _bdRegionMode = value; }
            }

            public ConcludingAction ConcludingAction
            {
                get { return _concludingAction; }
                private set { _concludingAction = value; }
            }

            private Configuration _config = null;
            /// <summary>
            /// These defaults apply only when the Configuration constructor is used, and DoWork
            /// ignores them then because Config is non-null.
            /// </summary>
            private DVDRegionCode _dvdRegionCode = DVDRegionCode.UnitedStates_Canada;
            private BDRegionMode _bdRegionMode = BDRegionMode.A;
            private ConcludingAction _concludingAction;

            /// <summary>
            /// Leaves the region fields at their defaults; a non-null config makes DoWork apply the
            /// whole Configuration.
            /// </summary>
            public StartParameters(Configuration config, ConcludingAction concludingAction)
            {
                this.Config = config;
                this.ConcludingAction = concludingAction;
            }

            /// <summary>
            /// Leaves Config null, so DoWork applies just the two region values.
            /// </summary>
            public StartParameters(DVDRegionCode dvdRegionCode, BDRegionMode bdRegionMode, ConcludingAction concludingAction)
            {
                this.DvdRegionCode = dvdRegionCode;
                this.BdRegionMode = bdRegionMode;
                this.ConcludingAction = concludingAction;
            }
        }

        /// <summary>
        /// Configure running AnyDVD instance, or run AnyDVD instance and configure it
        /// </summary>
        /// <param name="config">The configuration to apply</param>
        /// <param name="concludingAction">Start AnyDVD instance or not when it's configured</param>
        public void Configure(Configuration config, ConcludingAction concludingAction = ConcludingAction.Restart_IfRegistered)
        {
            // Only one run per agent instance can be in flight, and this guard only ever rejects
            // calls; whether the field is cleared afterwards depends on the completion handler.
            if (_worker != null)
                throw new Exception("Agent in progress");

            this.NotifyOnStarted();

            // Launch AnyDVD and/or configure it depending on user preferences
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Worker_ProgressChanged);
            _worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            // The parameter object travels to Worker_DoWork as e.Argument.
            _worker.RunWorkerAsync(new StartParameters(config, concludingAction));
        }

        /// <summary>
        /// Configure running AnyDVD instance, or run AnyDVD instance and configure it
        /// </summary>
        /// <param name="dvdRegionCode">DVD region code</param>
        /// <param name="bdRegionMode">BD region mode</param>
        /// <param name="concludingAction">Restart or not AnyDVD instance when it's configured</param>
        public void Configure(DVDRegionCode dvdRegionCode, BDRegionMode bdRegionMode, ConcludingAction concludingAction = ConcludingAction.Restart_IfRegistered)
        {
            if (_worker != null)
                throw new Exception("Agent in progress");

            this.NotifyOnStarted();

            // Launch AnyDVD and/or configure it depending on user preferences
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Worker_ProgressChanged);
            _worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            _worker.RunWorkerAsync(new StartParameters(dvdRegionCode, bdRegionMode, concludingAction));
        }

        public void Configure(int dvdRegion, string bdRegion, ConcludingAction concludingAction = ConcludingAction.Restart_IfRegistered)
        {
            // Conversion happens on the calling thread before the worker starts. For example,
            // dvdRegion 0 or 9 maps to UnitedStates_Canada, and bdRegion "automatic" maps to
            // Automatic by prefix match. A null bdRegion throws here, and any unrecognised string
            // becomes A.
            Configure(DVDRegionCodeHelper.FromInt(dvdRegion), BDRegionModeHelper.FromString(bdRegion), concludingAction);
        }

        #region Transition code

        /// <summary>
        /// Runs on a thread-pool thread. The order is: stop the running instance, write the
        /// settings, then optionally start it again, so settings are never written while it runs.
        /// </summary>
        void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            StartParameters startParameters = e.Argument as StartParameters;
            // A null or wrongly typed argument stops the run before anything is terminated.
            if (startParameters == null)
                throw new ArgumentNullException("Configuration is, or DVD/BD regions are required");

            // Stop AnyDVD instance if running
            try
            {
                // Progress values are step numbers 1–3, not percentages; Worker_ProgressChanged
                // maps them to text.
                worker.ReportProgress(1);
                // We stop existing AnyDVD instance
                if (ExecutionTool.IsRunning())
                {
                    ExecutionTool.Terminate();
                    // A fixed five-second pause after termination, before settings are written; no
                    // check confirms the process has exited.
                    Thread.Sleep(TimeSpan.FromSeconds(5));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Can't stop AnyDVD", ex);
            }

            // Configure AnyDVD instance
            try
            {
                worker.ReportProgress(2);
                // A null Config means the region constructor was used, so only the DVD/BD regions
                // are applied.
                if (startParameters.Config != null)
                    Configuration.Apply(startParameters.Config);
                else
                    Configuration.Apply(startParameters.DvdRegionCode, startParameters.BdRegionMode);
                Thread.Sleep(DelayBetweenSteps);
            }
            catch (Exception ex)
            {
                throw new Exception("Can't configure AnyDVD", ex);
            }

            // Start AnyDVD automatically first time
            try
            {
                // With DoNotStart, step 3 is skipped entirely and no "Starting" status is
                // reported.
                if (startParameters.ConcludingAction == ConcludingAction.Restart_IfRegistered)
                {
                    worker.ReportProgress(3);
                    Tools.ConditionalStart();
                    Thread.Sleep(DelayBetweenSteps);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Can't start AnyDVD", ex);
            }

            // Reached only when every step succeeded, since any failure throws instead.
            e.Result = false;
        }

        /// <summary>
        /// Values other than 1–3 are ignored, so adding a step needs a matching case here.
        /// </summary>
        void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 1:
                    {
                        NotifyOnStatusUpdate("Stopping AnyDVD");
                    }
                    break;
                case 2:
                    {
                        NotifyOnStatusUpdate("Configuring AnyDVD");
                    }
                    break;
                case 3:
                    {
                        NotifyOnStatusUpdate("Starting AnyDVD");
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion
    }

    /// <summary>
    /// Agent that stops the application, removes its registration and turns off auto-start, in that
    /// order.
    /// </summary>
    public class RemoveAgent : AgentBase
    {
        public void Remove()
        {
            if (_worker != null)
                throw new Exception("Agent in progress");

            this.NotifyOnStarted();

            // Unregister AnyDVD
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Worker_ProgressChanged);
            _worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            // No argument is passed; this DoWork never reads e.Argument.
            _worker.RunWorkerAsync();
        }

        #region Transition code

        void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            // Stop AnyDVD instance if running
            try
            {
                worker.ReportProgress(1);
                // Stop existing AnyDVD instance
                if (ExecutionTool.IsRunning())
                {
                    ExecutionTool.Terminate();
                    // Waits ten seconds, twice the configuration agent's wait, before touching
                    // registration data.
                    Thread.Sleep(TimeSpan.FromSeconds(10));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Can't stop AnyDVD", ex);
            }

            // Unregister AnyDVD
            try
            {
                worker.ReportProgress(2);
                // Runs only after the stop step succeeds; a failure to stop aborts the run before
                // unregistering.
                RegistryInstallationTool.Unregister();
                Thread.Sleep(DelayBetweenSteps);
            }
            catch (Exception ex)
            {
                throw new Exception("Can't remove AnyDVD key", ex);
            }

            // Configure AnyDVD
            try
            {
                worker.ReportProgress(3);
                // Update settings
                RegistrySettingsTool.SetAutoStart(false, null);
                Thread.Sleep(DelayBetweenSteps);
            }
            catch (Exception ex)
            {
                throw new Exception("Can't configure AnyDVD", ex);
            }

            // As in the configuration agent, false is the result of a run that completed without
            // throwing.
            e.Result = false;
        }

        /// <summary>
        /// Step 2 reports the registration removal and step 3 the auto-start change, unlike the
        /// configuration agent's numbering.
        /// </summary>
        void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 1:
                    {
                        NotifyOnStatusUpdate("Stopping AnyDVD");
                    }
                    break;
                case 2:
                    {
                        NotifyOnStatusUpdate("Removing registration data");
                    }
                    break;
                case 3:
                    {
                        NotifyOnStatusUpdate("Configuring AnyDVD");
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// Chooses whether the configuration agent runs its restart step; all three Configure overloads
    /// default to Restart_IfRegistered.
    /// </summary>
    public enum ConcludingAction
    {
        DoNotStart,
        Restart_IfRegistered
    }
}
