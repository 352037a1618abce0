/*
 * Runs a single robot that has a single drive. Initialize, LoadDrive and UnloadDrive hand the
 * matching Direct method to one BackgroundWorker, which reports through OnComplete with the
 * operation, a cancelled flag and any exception. Starting a second operation while one is running
 * throws. DirectInitialize must finish first, because it sets Drive, which loading and unloading
 * require. Each device call is tried up to RetryCount times with RetryInterval between attempts,
 * and the final failure is rethrown.
 */
using System;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.IO;

using Alvotor.Nimbie.Enums;

namespace Alvotor.Nimbie
{
    public class NimbieMono : NimbieDevice
    {
        #region Background section

        /// <summary>
        /// None of the public starters requests Unknown; each other member maps to one Direct
        /// method.
        /// </summary>
        public enum Operation { Unknown, Initialize, Load, Unload };

        /// <summary>
        /// error is the exception the Direct method threw, or null; cancelled is true when Cancel
        /// was called before the step returned.
        /// </summary>
        public delegate void CompleteDelegate(object sender, Operation operation, bool cancelled, Exception error);

        protected NimbieMono.CompleteDelegate _onComplete;

        /// <summary>
        /// Written on the worker thread so the completion handler can still name the operation when
        /// e.Result cannot be read.
        /// </summary>
        private NimbieMono.Operation requestedOperation;

        public event NimbieMono.CompleteDelegate OnComplete
        {
            add
            {
                lock (EventLocker)
                {
                    _onComplete += value;
                }
            }

            remove
            {
                lock (EventLocker)
                {
                    // Removing a null handler clears every subscriber, not just one.
                    if (value == null)
                    { _onComplete = null; }
                    else
                    { _onComplete -= value; }
                }
            }
        }

        /// <summary>
        /// The delegate is copied under the lock and invoked outside it, so a handler may subscribe
        /// or unsubscribe without deadlocking, and a concurrent removal cannot null the field
        /// between the check and the call.
        /// </summary>
        protected virtual void NotifyOnComplete(NimbieMono.Operation operation, bool cancelled, Exception error)
        {
            NimbieMono.CompleteDelegate onComplete;

            lock (EventLocker)
            {
                onComplete = _onComplete;
            }

            if (onComplete != null)
            {
                onComplete(this, operation, cancelled, error);
            }
        }

        /// <summary>
        /// Carries the operation and its one argument into DoWork; each constructor sets only what
        /// its operation uses, so WindowHandle stays IntPtr.Zero and Reject stays false otherwise.
        /// </summary>
        private class RequestParameters
        {
            public NimbieMono.Operation Operation { get; private set; }

            public IntPtr WindowHandle
            {
                get { return _windowHandle; }
                private set { _windowHandle = value; }
            }
            public bool Reject { get; private set; }

            private IntPtr _windowHandle = IntPtr.Zero;

            public RequestParameters(NimbieMono.Operation operation)
            {
                this.Operation = operation;
            }

            public RequestParameters(NimbieMono.Operation operation, IntPtr windowHandle)
            {
                this.Operation = operation;
                WindowHandle = windowHandle;
            }

            public RequestParameters(NimbieMono.Operation operation, bool reject)
            {
                this.Operation = operation;
                Reject = reject;
            }
        }

        /// <summary>
        /// One worker per instance is what limits the object to one operation at a time.
        /// </summary>
        protected BackgroundWorker _worker = new BackgroundWorker();
        
        public NimbieMono()
        {
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            // CancelAsync throws InvalidOperationException unless this is true.
            _worker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Returns at once; the result arrives later through OnComplete.
        /// </summary>
        public void Initialize(IntPtr windowHandle)
        {
            if (_worker.IsBusy)
            { throw new Exception("Already working!"); }
            
            _worker.RunWorkerAsync(new NimbieMono.RequestParameters(NimbieMono.Operation.Initialize, windowHandle));
        }

        public void LoadDrive()
        {
            if (_worker.IsBusy)
            { throw new Exception("Already working!"); }

            _worker.RunWorkerAsync(new NimbieMono.RequestParameters(NimbieMono.Operation.Load));
        }

        public void UnloadDrive(bool reject)
        {
            if (_worker.IsBusy)
            { throw new Exception("Already working!"); }

            _worker.RunWorkerAsync(new NimbieMono.RequestParameters(NimbieMono.Operation.Unload, reject));
        }

        /// <summary>
        /// Runs on a thread-pool thread; an exception from a Direct method ends up in the
        /// completion handler's e.Error.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            NimbieMono.RequestParameters parameters = (NimbieMono.RequestParameters)e.Argument;
            e.Result = parameters.Operation;
            requestedOperation = parameters.Operation;

            switch (parameters.Operation)
            {
                case NimbieMono.Operation.Initialize:
                    {
                        DirectInitialize(parameters.WindowHandle);
                        break;
                    }

                case NimbieMono.Operation.Load:
                    {
                        DirectLoadDrive();
                        break;
                    }

                case NimbieMono.Operation.Unload:
                    {
                        DirectUnloadDrive(parameters.Reject);
                        break;
                    }
            }

            // Cancellation is only checked after the step has fully run, so a cancelled result can
            // still mean the robot finished the move.
            if (_worker.CancellationPending)
            { e.Cancel = true; }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Operation workOperation = requestedOperation;

            try
            {
                // Reading e.Result throws when the work failed or was cancelled; the empty catch
                // keeps the requestedOperation fallback.
                workOperation = (Operation)e.Result;
            }
            catch
            {
            }

            NotifyOnComplete(workOperation, e.Cancelled, e.Error);
        }

        /// <summary>
        /// Only sets a request flag; a device call already under way is not interrupted.
        /// </summary>
        public void Cancel()
        {
            _worker.CancelAsync();
        }
        #endregion

        /// <summary>
        /// Total attempts per device call, not extra retries: with 10, a call is tried up to 10
        /// times with 9 sleeps between.
        /// </summary>
        private int _retryCount = 10;
        public int RetryCount
        {
            get { return _retryCount; }
            set { _retryCount = value; }
        }

        /// <summary>
        /// With the defaults, a step that keeps failing blocks the worker for about 9 × 10 = 90
        /// seconds before its exception is rethrown.
        /// </summary>
        private TimeSpan _retryInterval = TimeSpan.FromSeconds(10);
        public TimeSpan RetryInterval
        {
            get { return _retryInterval; }
            set { _retryInterval = value; }
        }

        /// <summary>
        /// Non-null only after DirectInitialize reaches its last line; both load and unload throw
        /// while it is null.
        /// </summary>
        private DriveInfo _drive;
        public DriveInfo Drive
        {
            get { return _drive; }
            private set { _drive = value; }
        }

        /// <summary>
        /// Calls Init, Connect, Active(0) and EnumDrives(0) in that order and then picks the drive.
        /// Drive is cleared first, so a failure partway through leaves no drive selected.
        /// </summary>
        public void DirectInitialize(IntPtr windowHandle)
        {
            Drive = null;

            Init(windowHandle);

            // n counts the remaining attempts; a failure clears Drive and decrements n, and then
            // either rethrows on the last attempt or sleeps and tries again.
            int n = Math.Max(RetryCount, 1);
            bool succeeded = false;
            // Each step makes at least one attempt, even with a RetryCount of zero or less.
            while (n > 0 && !succeeded)
            {
                try
                {
                    Connect();

                    succeeded = true;
                }
                catch (Exception e)
                {
                    Drive = null;
                    n--;

                    if (n <= 0)
                    { throw e; }

                    Thread.Sleep(RetryInterval);
                }
            }

            // Exactly one robot is expected; zero or several are reported as Error through
            // ProcessNimbieResult.
            switch (RobotInformation.Count)
            {
                case 0:
                    Drive = null;
                    ProcessNimbieResult(NimbieResult.Error, "No Nimbies found.");
                    break;

                case 1:
                    break;

                default:
                    Drive = null;
                    ProcessNimbieResult(NimbieResult.Error, "Too many Nimbies found.");
                    break;
            }

            n = Math.Max(RetryCount, 1);
            succeeded = false;
            while (n > 0 && !succeeded)
            {
                try
                {
                    // Index 0 addresses the single robot confirmed by the count check above.
                    Active(0);

                    succeeded = true;
                }
                catch (Exception e)
                {
                    Drive = null;
                    n--;

                    if (n <= 0)
                    { throw e; }

                    Thread.Sleep(RetryInterval);
                }
            }            

            n = Math.Max(RetryCount, 1);
            succeeded = false;
            while (n > 0 && !succeeded)
            {
                try
                {
                    EnumDrives(0);

                    succeeded = true;
                }
                catch (Exception e)
                {
                    Drive = null;
                    n--;

                    if (n <= 0)
                    { throw e; }

                    Thread.Sleep(RetryInterval);
                }
            }

            // Only the first robot and its first drive entry are used.
            Alvotor.Nimbie.Information.NimbieRobotInformation robot = RobotInformation[0];
            if (robot == null)
            { ProcessNimbieResult(NimbieResult.Error, "No Nimbies found."); }
            if (robot.Drives.Count != 1)
            { ProcessNimbieResult(NimbieResult.Error, "Too many Drives found."); }

            Drive = robot.Drives[0].Drive;
        }

        /// <summary>
        /// The drive is addressed by the first character of its name, so a drive named "E:\" is
        /// passed as 'E'.
        /// </summary>
        public void DirectLoadDrive()
        {
            if (Drive == null)
            {
                throw new Exception("No drive available.");
            }

            int n = Math.Max(RetryCount, 1);
            bool succeeded = false;
            while (n > 0 && !succeeded)
            {
                try
                {
                    LoadDrive(Drive.Name[0]);

                    succeeded = true;
                }
                catch (Exception e)
                {
                    n--;

                    if (n <= 0)
                    { throw e; }

                    Thread.Sleep(RetryInterval);

                    // If the target tray already holds a disc, that disc is sent to the reject bin
                    // before the next attempt, and any failure of that unload is ignored. A second
                    // wait follows, so with a 10-second interval this case costs 20 seconds per
                    // retry.
                    if (e is Exceptions.NimbieException && ((Exceptions.NimbieException)e).Result == NimbieResult.ToTrayHasDisc)
                    {
                        try
                        {
                            UnloadDrive(Drive.Name[0], NimbieBinType.Reject);
                        }
                        catch
                        { }

                        Thread.Sleep(RetryInterval);
                    }
                }
            }
        }

        /// <summary>
        /// reject selects the Reject bin over the Output bin; a failed attempt is retried but,
        /// unlike in DirectInitialize, Drive stays set.
        /// </summary>
        public void DirectUnloadDrive(bool reject)
        {
            if (Drive == null)
            { throw new Exception("No drive available"); }

            int n = Math.Max(RetryCount, 1);
            bool succeeded = false;
            while (n > 0 && !succeeded)
            {
                try
                {
                    if (reject)
                    {
                        UnloadDrive(Drive.Name[0], NimbieBinType.Reject);
                    }
                    else
                    {
                        UnloadDrive(Drive.Name[0], NimbieBinType.Output);
                    }

                    succeeded = true;
                }
                catch (Exception e)
                {
                    n--;

                    if (n <= 0)
                    { throw e; }

                    Thread.Sleep(RetryInterval);
                }
            }
        }
    }
}
