/*
 * Runs the AnyDVD configuration and removal agents end to end and checks the two region-parsing
 * helpers. Watch wires each agent's events into shared fields: status strings collect in
 * _statuses, the completion error lands in _error, and _done is signalled. Each test starts a
 * request, waits on _done, then checks the recorded steps and the registry values read back
 * through Setting. The fields are per instance, and xUnit builds a new instance for each test, so
 * records never carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Alvotor.AppCtrl.AnyDVD.Agent;
using Alvotor.AppCtrl.AnyDVD.Management;
using Alvotor.AppCtrl.AnyDVD.Utilities;
using Microsoft.Win32;
using Xunit;

namespace Backend.Tests
{
    public class AnyDVDAgentTests
    {
        /// <summary>
        /// Holds status strings in the order the agent raised them. The handler locks the list
        /// because events may arrive on a thread other than the one asserting.
        /// </summary>
        private readonly List<string> _statuses = new List<string>();
        /// <summary>
        /// Set by OnComplete. A null value after completion means the agent reported success.
        /// </summary>
        private Exception _error;
        /// <summary>
        /// Auto-reset, so each WaitOne consumes exactly one completion. A test that runs two
        /// requests in turn waits once per request.
        /// </summary>
        private readonly AutoResetEvent _done = new AutoResetEvent(false);

        private T Watch<T>(T agent) where T : AgentBase
        {
            // A zero delay between steps keeps each run short. Returning the same agent lets Watch
            // wrap a constructor call directly.
            agent.DelayBetweenSteps = TimeSpan.Zero;
            agent.OnStatusUpdate += (sender, status) => { lock (_statuses) _statuses.Add(status); };
            agent.OnComplete += (sender, cancelled, error, result) => { _error = error; _done.Set(); };
            return agent;
        }

        private static int Setting(string name)
        {
            // Reads an integer under the settings key of the current user. The value must exist
            // and be stored as an int for the unboxing cast to succeed.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Configuration.KEY_SETTINGS))
                return (int)key.GetValue(name);
        }

        [Fact]
        public void ConfigureStopsTheTrayWritesTheRegionsAndLeavesAnUnregisteredUtilityStopped()
        {
            // Launches the tray script from the test output directory through /bin/sh. The loop
            // below then polls IsRunning for up to 300 × 100 ms = 30 s until the process is
            // visible.
            Process tray = Process.Start("/bin/sh", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/AnyDVDtray/anydvdtray.sh"));
            for (int i = 0; i < 300 && !ExecutionTool.IsRunning(); i++)
                Thread.Sleep(100);
            Assert.True(ExecutionTool.IsRunning());
            ConfigurationAgent agent = Watch(new ConfigurationAgent());

            // Configure returns before its work is done. The immediate second call must therefore
            // be refused with 'Agent in progress' while the first is still running.
            agent.Configure(2, "auto");
            Assert.Equal("Agent in progress", Assert.Throws<Exception>(() => agent.Configure(3, "B")).Message);
            Assert.True(_done.WaitOne(TimeSpan.FromSeconds(120)));

            Assert.Null(_error);
            // 'Starting AnyDVD' is reported, yet the tray must have exited and nothing be running
            // afterwards. An unregistered utility stays stopped.
            Assert.True(tray.WaitForExit(5000));
            Assert.False(ExecutionTool.IsRunning());
            Assert.Equal(new[] { "Stopping AnyDVD", "Configuring AnyDVD", "Starting AnyDVD" }, _statuses);
            Assert.Equal(2, Setting(Configuration.VALUE_DVD_REGION_CODE));
            // The region text 'auto' is expected to be stored as BDRegionMode.Automatic.
            Assert.Equal((int)BDRegionMode.Automatic, Setting(Configuration.VALUE_BD_REGION_MODE));
        }

        [Fact]
        public void ConfigureWritesAFullConfigurationOrTheRegionPair()
        {
            ConfigurationAgent agent = Watch(new ConfigurationAgent());
            // ConcludingAction.DoNotStart drops the final start step, so only two statuses are
            // expected.
            agent.Configure(new Configuration() { DvdRegionCode = DVDRegionCode.China, BdRegionMode = BDRegionMode.C, BdSpeedMenu = BDSpeedMenu.EnabledWithJavaDiscs,
                BdSpeedMenuDesign = BDSpeedMenuDesign.Sexy, DvdAIScanMode = DVDAIScanMode.AlwaysEnabled }, ConcludingAction.DoNotStart);
            Assert.True(_done.WaitOne(TimeSpan.FromSeconds(120)));
            Assert.Null(_error);
            Assert.Equal(new[] { "Stopping AnyDVD", "Configuring AnyDVD" }, _statuses);
            // Pins the raw integers stored for each choice, in order: DVD region, BD region mode,
            // speed menu, menu design and AI scan mode.
            Assert.Equal(new[] { 6, 5, 2, 2, 1 }, new[] { Setting(Configuration.VALUE_DVD_REGION_CODE), Setting(Configuration.VALUE_BD_REGION_MODE),
                Setting(Configuration.VALUE_BD_SPEED_MENU), Setting(Configuration.VALUE_BD_SPEED_MENU_DESIGN), Setting(Configuration.VALUE_DVD_AI_SCAN_MODE) });

            // The region-pair overload changes only the two region values. The speed menu written
            // by the previous run must still read 2, and _statuses is not cleared, so no status
            // check follows.
            agent.Configure(DVDRegionCode.SoutheastAsia, BDRegionMode.B);
            Assert.True(_done.WaitOne(TimeSpan.FromSeconds(120)));
            Assert.Null(_error);
            Assert.Equal(3, Setting(Configuration.VALUE_DVD_REGION_CODE));
            Assert.Equal((int)BDRegionMode.B, Setting(Configuration.VALUE_BD_REGION_MODE));
            Assert.Equal(2, Setting(Configuration.VALUE_BD_SPEED_MENU));
        }

        [Fact]
        public void RemoveReportsItsStepsAndTurnsAutostartOff()
        {
            // Turns autostart on first, so the removal has a value to clear.
            RegistrySettingsTool.SetAutoStart(true, "/opt/AnyDVD/AnyDVD.exe");
            RemoveAgent agent = Watch(new RemoveAgent());

            agent.Remove();
            // Same refusal rule as Configure: a second Remove while one runs throws 'Agent in
            // progress'.
            Assert.Equal("Agent in progress", Assert.Throws<Exception>(() => agent.Remove()).Message);
            Assert.True(_done.WaitOne(TimeSpan.FromSeconds(120)));

            Assert.Null(_error);
            Assert.Equal(new[] { "Stopping AnyDVD", "Removing registration data", "Configuring AnyDVD" }, _statuses);
            // After removal the autostart value is gone from the Run key altogether, not merely
            // set to false.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistrySettingsTool.KEY_RUN))
                Assert.Null(key.GetValue(RegistrySettingsTool.VALUE_AUTOSTART));
        }

        /// <summary>
        /// 0 and 9 lie outside the range and both map to UnitedStates_Canada, while 8 is still a
        /// valid code.
        /// </summary>
        [Theory]
        [InlineData(0, DVDRegionCode.UnitedStates_Canada)]
        [InlineData(8, DVDRegionCode.SpecialInternationalVenues)]
        [InlineData(9, DVDRegionCode.UnitedStates_Canada)]
        public void DVDRegionsOutOfRangeFallBackToRegionOne(int value, DVDRegionCode expected)
        {
            Assert.Equal(expected, DVDRegionCodeHelper.FromInt(value));
        }

        /// <summary>
        /// Matching ignores case, as 'AUTOMATIC' and 'b' show. 'autox' still reads as Automatic,
        /// and unknown or empty text falls back to A.
        /// </summary>
        [Theory]
        [InlineData("AUTOMATIC", BDRegionMode.Automatic)]
        [InlineData("autox", BDRegionMode.Automatic)]
        [InlineData("none", BDRegionMode.None)]
        [InlineData("b", BDRegionMode.B)]
        [InlineData("Z", BDRegionMode.A)]
        [InlineData("", BDRegionMode.A)]
        public void BDRegionStringsMatchIgnoringCaseAndFallBackToA(string value, BDRegionMode expected)
        {
            Assert.Equal(expected, BDRegionModeHelper.FromString(value));
        }
    }
}
