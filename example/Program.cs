/*
 * Runs five demonstrations one after another: the autoloader, the disc utility, The Movie DB, the
 * licence server and the video metadata server. Each one builds an agent from the libraries, hooks
 * its OnComplete handler, starts an asynchronous call and blocks on an AutoResetEvent that the
 * handler sets, so only one call is ever in flight. The licence and video metadata steps share the
 * static SERVER address. The sign-in in RunLicenceServer passes its user and token to
 * SERVER.RecordSignIn before RunVideoMetadataServer reads SERVER.AuthenticationToken.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Alvotor.AppCtrl.AnyDVD.Agent;
using Alvotor.AppCtrl.AnyDVD.Management;
using Alvotor.AppCtrl.AnyDVD.Utilities;
using Alvotor.Nimbie;
using Alvotor.Utilities.MediaIDServices.TheMovieDB;
using EltaTo.IWS.ClientTools;
using EltaTo.IWS.ClientTools.Agent;
using EltaTo.IWS.ClientTools.Agent.License;
using EltaTo.IWS.VideoMetadata.Database.Data;
using EltaTo.IWS.VideoMetadata.Database.Data.Base;
using EltaTo.Media.Video;
using Microsoft.Win32;
using Nimbie.Device;

namespace Backend.Example
{
    /// <summary>
    /// Runs the libraries as their callers would, against the stand-ins in stubs/.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            RunAutoloader();
            RunDiscUtility();
            RunTheMovieDB();
            RunLicenceServer();
            RunVideoMetadataServer();
        }

        /// <summary>
        /// Identifies a disc by its UPC at the video metadata server.
        /// </summary>
        private static void RunVideoMetadataServer()
        {
            IdentifyAgent agent = new IdentifyAgent(SERVER, true);
            AutoResetEvent done = new AutoResetEvent(false);
            // The counts fall back to 0 when mediums or coverArts is null, so the summary line
            // prints on the failure branch too.
            agent.OnComplete += (sender, mediums, coverArts, cancelled, error) =>
            {
                if (error != null)
                    Console.WriteLine("Video metadata server: failed: " + error.Message);
                else
                    foreach (var bundle in mediums)
                        Console.WriteLine("Video metadata server: " + bundle.Medium.TitleDisplay + " holds " + string.Join(", ", bundle.Programs.Select(p => p.TitleDisplay))
                            + (bundle.IsValid() ? "" : " (invalid)"));
                Console.WriteLine("Video metadata server: " + (mediums == null ? 0 : mediums.Count) + " disc(s), " + (coverArts == null ? 0 : coverArts.Count) + " art stream(s)");
                // Without this Set, the WaitOne below would block the thread forever.
                done.Set();
            };
            // This is a level-2 lookup keyed by a single UPC disc ID.
            agent.Identify_L2_Disc(SERVER.AuthenticationToken, new List<BaseIDRecord>() { new MediumIDRecord() { Kind = DiscIDKind.UPC, Identifier = "085391163923" } });
            done.WaitOne();
        }

        /// <summary>
        /// The IWS stand-in (started as the README shows) on this machine.
        /// </summary>
        private static readonly IWSServerAddress SERVER = new IWSServerAddress("127.0.0.1", 8080, "manager", "secret");

        /// <summary>
        /// Signs in to the licence server, then asks it for a licence.
        /// </summary>
        private static void RunLicenceServer()
        {
            SignInAgent signIn = new SignInAgent(SERVER, AgentTarget.License);
            AutoResetEvent done = new AutoResetEvent(false);
            signIn.OnComplete += (sender, user, token, cancelled, error) =>
            {
                // RecordSignIn is called only when a user came back; a failed sign-in leaves
                // SERVER untouched.
                if (user != null)
                    SERVER.RecordSignIn(SERVER, user, token);
                // GetType().Name shows which subtype the server sent, EmployeeRecord or
                // CustomerRecord.
                Console.WriteLine("Licence server: signed in as " + (user == null ? "nobody" : user.UserId + " (" + user.GetType().Name + ")")
                    + (error == null ? "" : ", failed: " + error.Message));
                done.Set();
            };
            signIn.SignIn();
            done.WaitOne();

            // The same AutoResetEvent is reused: it reset itself when the WaitOne above returned,
            // so the next WaitOne waits for this licence callback.
            LicenseAgent licence = new LicenseAgent(SERVER);
            licence.OnComplete += (sender, license, cancelled, error) =>
            {
                Console.WriteLine("Licence server: licence " + (license == null ? "none" : "received") + (error == null ? "" : ", refused: " + error.Message));
                done.Set();
            };
            licence.FetchLicense("HW-0001");
            done.WaitOne();
        }

        /// <summary>
        /// Looks a title up in The Movie DB stand-in (started as the README shows).
        /// </summary>
        private static void RunTheMovieDB()
        {
            TheMovieDBAgent agent = new TheMovieDBAgent()
            {
                TmdbConnection = new TmdbConnection("http://127.0.0.1:8090/3/", "http://127.0.0.1:8090/t/p/original", "stand-in-key")
            };
            AutoResetEvent done = new AutoResetEvent(false);
            agent.OnComplete += (sender, mediums, coverArts, cancelled, error) =>
            {
                // This handler ignores error and expects mediums to be non-null. It also expects
                // every bundle's first program to carry a ReleaseDate, and coverArts to hold an
                // entry keyed by the medium's ArtMD5.
                foreach (var bundle in mediums)
                    Console.WriteLine("The Movie DB: " + bundle.Medium.TitleDisplay + " (" + bundle.Programs[0].ReleaseDate.Date.Year + ", "
                        + bundle.Programs[0].RunningTime + " min), cover art " + bundle.Medium.ArtMD5 + " of " + coverArts[bundle.Medium.ArtMD5].Length + " bytes");
                Console.WriteLine("The Movie DB: " + mediums.Count + " film(s) found");
                done.Set();
            };
            agent.Identify("matrix");
            done.WaitOne();
        }

        /// <summary>
        /// Configures the disc utility while its stand-in tray process runs.
        /// </summary>
        private static void RunDiscUtility()
        {
            Process tray = Process.Start("/bin/sh", "stubs/AnyDVDtray/anydvdtray.sh");
            // The loop polls every 100 ms with no time limit until ExecutionTool sees the tray
            // process.
            while (!ExecutionTool.IsRunning())
                Thread.Sleep(100);

            // The agent pauses 200 ms between its configuration steps.
            ConfigurationAgent agent = new ConfigurationAgent() { DelayBetweenSteps = TimeSpan.FromMilliseconds(200) };
            AutoResetEvent done = new AutoResetEvent(false);
            agent.OnStatusUpdate += (sender, status) => Console.WriteLine("Disc utility: " + status);
            agent.OnComplete += (sender, cancelled, error, result) =>
            {
                Console.WriteLine("Disc utility: configured" + (error == null ? "" : ", failed: " + error.Message));
                done.Set();
            };
            agent.Configure(2, "B");
            done.WaitOne();

            // This runs only after OnComplete, so it reads the values Configure wrote. OpenSubKey
            // gives null for a missing key, so the key must exist. The BD value is cast to int and
            // then to BDRegionMode so that the enum name is printed. The output says "gone" only
            // if the process exits within 5 s and IsRunning no longer reports it.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Configuration.KEY_SETTINGS))
                Console.WriteLine("Disc utility: DVD region " + key.GetValue(Configuration.VALUE_DVD_REGION_CODE)
                    + ", BD region " + (BDRegionMode)(int)key.GetValue(Configuration.VALUE_BD_REGION_MODE)
                    + "; tray process " + (tray.WaitForExit(5000) && !ExecutionTool.IsRunning() ? "gone" : "still running"));
        }

        /// <summary>
        /// Loads a disc and unloads it to the output bin, then loads the next and rejects it.
        /// </summary>
        private static void RunAutoloader()
        {
            NimbieMono nimbie = new NimbieMono() { RetryInterval = TimeSpan.FromSeconds(1) };
            AutoResetEvent done = new AutoResetEvent(false);
            nimbie.OnComplete += (sender, operation, cancelled, error) =>
            {
                Console.WriteLine("Autoloader: " + operation + (error == null ? " done" : " failed: " + error.Message)
                    + "; tray holds disc " + NimbieLibrary.Tray);
                done.Set();
            };

            // Each step starts one operation, and the loop waits for that operation's OnComplete
            // before it starts the next. The first unload passes false and the second passes true.
            Action[] steps = { () => nimbie.Initialize(IntPtr.Zero), () => nimbie.LoadDrive(), () => nimbie.UnloadDrive(false),
                               () => nimbie.LoadDrive(), () => nimbie.UnloadDrive(true) };
            foreach (Action step in steps)
            {
                step();
                done.WaitOne();
            }
            // The bins are printed only after all five steps have reported.
            Console.WriteLine("Autoloader: drive " + nimbie.Drive.Name + "; output bin holds disc(s) " + string.Join(", ", NimbieLibrary.OutputBin)
                + "; reject bin holds disc(s) " + string.Join(", ", NimbieLibrary.RejectBin));
        }
    }
}
