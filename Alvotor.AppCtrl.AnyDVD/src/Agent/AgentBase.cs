using System;
using System.ComponentModel;

namespace Alvotor.AppCtrl.AnyDVD.Agent
{
    /// <summary>
    /// Base of the agents: one job at a time on a BackgroundWorker, reported through OnStarted,
    /// OnStatusUpdate and OnComplete.
    /// </summary>
    public abstract class AgentBase
    {
        public delegate void StartedDelegate(object sender);
        public delegate void StatusUpdateDelegate(object sender, string status);
        public delegate void CompleteDelegate(object sender, bool cancelled, Exception error, object result);

        /// <summary>
        /// The worker of the running job; null while the agent is idle.
        /// </summary>
        protected BackgroundWorker _worker;

        private TimeSpan _delayBetweenSteps = TimeSpan.FromSeconds(2);
        /// <summary>
        /// The pause after each step of a job.
        /// </summary>
        public TimeSpan DelayBetweenSteps
        {
            get { return _delayBetweenSteps; }
            set { _delayBetweenSteps = value; }
        }

        protected object _eventLocker = new object();
        protected StartedDelegate _onStarted;
        protected StatusUpdateDelegate _onStatusUpdate;
        protected CompleteDelegate _onComplete;

        /// <summary>
        /// Happens when a job is accepted, before its worker starts.
        /// </summary>
        public event StartedDelegate OnStarted
        {
            add { lock (_eventLocker) { _onStarted += value; } }
            // Removing null clears every subscriber at once.
            remove { lock (_eventLocker) { if (value == null) _onStarted = null; else _onStarted -= value; } }
        }

        /// <summary>
        /// Happens when a job reaches a new step.
        /// </summary>
        public event StatusUpdateDelegate OnStatusUpdate
        {
            add { lock (_eventLocker) { _onStatusUpdate += value; } }
            remove { lock (_eventLocker) { if (value == null) _onStatusUpdate = null; else _onStatusUpdate -= value; } }
        }

        /// <summary>
        /// Happens when a job ends: cancelled, with its error, or with the worker's result.
        /// </summary>
        public event CompleteDelegate OnComplete
        {
            add { lock (_eventLocker) { _onComplete += value; } }
            remove { lock (_eventLocker) { if (value == null) _onComplete = null; else _onComplete -= value; } }
        }

        protected virtual void NotifyOnStarted()
        {
            StartedDelegate handler;
            lock (_eventLocker) { handler = _onStarted; }
            if (handler != null)
                handler(this);
        }

        protected virtual void NotifyOnStatusUpdate(string status)
        {
            StatusUpdateDelegate handler;
            lock (_eventLocker) { handler = _onStatusUpdate; }
            if (handler != null)
                handler(this, status);
        }

        protected virtual void NotifyOnComplete(bool cancelled, Exception error, object result)
        {
            CompleteDelegate handler;
            lock (_eventLocker) { handler = _onComplete; }
            if (handler != null)
                handler(this, cancelled, error, result);
        }

        /// <summary>
        /// Frees the agent for the next job, then reports the outcome.
        /// </summary>
        protected void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _worker = null;
            // Reading Result throws when the job failed or was cancelled.
            object result = (e.Cancelled || e.Error != null) ? null : e.Result;
            NotifyOnComplete(e.Cancelled, e.Error, result);
        }
    }
}
