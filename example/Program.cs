using System;
using System.Threading;
using Alvotor.Nimbie;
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

            Action[] steps = { () => nimbie.Initialize(IntPtr.Zero), () => nimbie.LoadDrive(), () => nimbie.UnloadDrive(false),
                               () => nimbie.LoadDrive(), () => nimbie.UnloadDrive(true) };
            foreach (Action step in steps)
            {
                step();
                done.WaitOne();
            }
            Console.WriteLine("Autoloader: drive " + nimbie.Drive.Name + "; output bin holds disc(s) " + string.Join(", ", NimbieLibrary.OutputBin)
                + "; reject bin holds disc(s) " + string.Join(", ", NimbieLibrary.RejectBin));
        }
    }
}
