/*
 * Drives the NimbieMono autoloader through its asynchronous operations against NimbieLibrary.
 * NimbieLibrary's static fields set the drive name and disc count and expose the tray and bin
 * contents. The constructor sets that state and runs Initialize, so each test starts with an
 * initialized device. Run issues a request, waits for OnComplete and checks which operation
 * finished. The library state is static and shared, and the assembly-wide setting runs tests one
 * at a time.
 */
using System;
using System.Threading;
using Alvotor.Nimbie;
using Alvotor.Nimbie.Enums;
using Alvotor.Nimbie.Exceptions;
using Nimbie.Device;
using Xunit;

namespace Backend.Tests
{
    public class NimbieMonoTests
    {
        /// <summary>
        /// Two retries 10 ms apart keep failing operations short.
        /// </summary>
        private readonly NimbieMono _nimbie = new NimbieMono() { RetryCount = 2, RetryInterval = TimeSpan.FromMilliseconds(10) };
        private NimbieMono.Operation _operation;
        private Exception _error;
        private readonly AutoResetEvent _done = new AutoResetEvent(false);

        public NimbieMonoTests()
        {
            NimbieLibrary.DriveName = "/";
            NimbieLibrary.DiscCount = 2;
            // Records which operation finished and its error. _done is auto-reset, so each Run
            // waits for exactly one completion.
            _nimbie.OnComplete += (sender, operation, cancelled, error) => { _operation = operation; _error = error; _done.Set(); };
            Run(() => _nimbie.Initialize(IntPtr.Zero), NimbieMono.Operation.Initialize);
        }

        private void Run(Action request, NimbieMono.Operation expected)
        {
            request();
            Assert.True(_done.WaitOne(TimeSpan.FromSeconds(60)));
            Assert.Equal(expected, _operation);
        }

        [Fact]
        public void InitializeLoadAndUnloadMoveDiscsThroughTheBins()
        {
            Assert.Null(_error);
            Assert.Equal("/", _nimbie.Drive.Name);

            // Discs are numbered from 1, and the first load puts disc 1 into the tray.
            Run(() => _nimbie.LoadDrive(), NimbieMono.Operation.Load);
            Assert.Null(_error);
            Assert.Equal(1, NimbieLibrary.Tray);

            // Retries are turned off for the rest of the test. Unloading with false sends disc 1
            // to the output bin; after loading disc 2, unloading with true sends it to the reject
            // bin.
            _nimbie.RetryCount = 0;
            Run(() => _nimbie.UnloadDrive(false), NimbieMono.Operation.Unload);
            Run(() => _nimbie.LoadDrive(), NimbieMono.Operation.Load);
            Run(() => _nimbie.UnloadDrive(true), NimbieMono.Operation.Unload);
            Assert.Null(_error);
            Assert.Equal(new[] { 1 }, NimbieLibrary.OutputBin);
            Assert.Equal(new[] { 2 }, NimbieLibrary.RejectBin);
        }

        [Fact]
        public void LoadIntoAFullTrayRejectsItsDiscThenRetries()
        {
            // DirectLoadDrive fills the tray at once with disc 1. The asynchronous load then
            // rejects that disc and loads disc 2.
            _nimbie.DirectLoadDrive();
            Run(() => _nimbie.LoadDrive(), NimbieMono.Operation.Load);

            Assert.Null(_error);
            Assert.Equal(new[] { 1 }, NimbieLibrary.RejectBin);
            Assert.Equal(2, NimbieLibrary.Tray);
        }

        [Fact]
        public void EmptyInputBinAndEmptyTrayEndInTheirErrors()
        {
            // With no discs, re-running Initialize leaves both the input and the tray empty. Both
            // load and unload then end with FromTrayNoDisc, delivered as a NimbieException through
            // OnComplete.
            NimbieLibrary.DiscCount = 0;
            Run(() => _nimbie.Initialize(IntPtr.Zero), NimbieMono.Operation.Initialize);

            Run(() => _nimbie.LoadDrive(), NimbieMono.Operation.Load);
            Assert.Equal(NimbieResult.FromTrayNoDisc, Assert.IsType<NimbieException>(_error).Result);

            Run(() => _nimbie.UnloadDrive(false), NimbieMono.Operation.Unload);
            Assert.Equal(NimbieResult.FromTrayNoDisc, Assert.IsType<NimbieException>(_error).Result);
        }

        [Fact]
        public void SecondRequestWhileOneRunsIsRefused()
        {
            // A 500 ms retry interval with an empty input keeps the load busy long enough for the
            // second request to be refused with 'Already working!'.
            _nimbie.RetryInterval = TimeSpan.FromMilliseconds(500);
            NimbieLibrary.DiscCount = 0;
            _nimbie.DirectInitialize(IntPtr.Zero);

            _nimbie.LoadDrive();
            Assert.Equal("Already working!", Assert.Throws<Exception>(() => _nimbie.UnloadDrive(false)).Message);
            Assert.True(_done.WaitOne(TimeSpan.FromSeconds(60)));
        }
    }
}
