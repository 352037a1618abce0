using System;
using System.IO;
using System.Threading;
using Backend.Stubs;
using EltaTo.IWS.ClientTools;
using Xunit;

// The agents' workers and the stand-ins share one thread pool; tests running side by side starve it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// One IWS stand-in for every test of the IWS collection.
    /// </summary>
    public class IWSServerFixture : IDisposable
    {
        public const int PORT = 18080;

        public IWSServer Server { get; private set; }

        public IWSServerFixture()
        {
            Server = new IWSServer("127.0.0.1", PORT, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iws"));
        }

        public static IWSServerAddress Address(string userName = "", string password = "")
        {
            return new IWSServerAddress("127.0.0.1", PORT, userName, password);
        }

        public static void Wait(ManualResetEvent done)
        {
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(120)));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("IWS")]
    public class IWSCollection : ICollectionFixture<IWSServerFixture>
    {
    }
}
