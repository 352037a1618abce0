/*
 * Tests the licence, sign-in, upgrade-staging and embedded-icon client code against the shared IWS
 * server of the 'IWS' collection. FetchThroughAgent and SignInAgentRun turn an agent's
 * asynchronous OnComplete callback into a blocking call: they subscribe, issue the request, wait
 * through IWSServerFixture.Wait and return what the callback captured. The server here refuses
 * every licence request, signs in known accounts and keeps a password change for later sign-ins.
 * The steps of the sign-in theory therefore depend on running in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.Threading;
using EltaTo.IWS.ClientTools;
using EltaTo.IWS.ClientTools.Agent;
using EltaTo.IWS.ClientTools.Agent.License;
using EltaTo.IWS.ClientTools.Resources;
using EltaTo.IWS.ClientTools.Resources.Graphics.Icons;
using EltaTo.IWS.Common.Database.Data;
using EltaTo.IWS.Licensing;
using EltaTo.IWS.Upgrading;
using Xunit;

namespace Backend.Tests
{
    [Collection("IWS")]
    public class LicenseAndSignInTests
    {
        private static Exception FetchThroughAgent(Action<LicenseAgent> request)
        {
            // The license local starts non-null, so the Assert.Null below proves the callback
            // actually ran and delivered no licence. The reported error is returned rather than
            // thrown.
            LicenseAgent agent = new LicenseAgent(IWSServerFixture.Address());
            License license = new License();
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            agent.OnComplete += (sender, l, cancelled, error) => { license = l; failure = error; done.Set(); };
            request(agent);
            IWSServerFixture.Wait(done);
            Assert.Null(license);
            return failure;
        }

        [Fact]
        public void TheLicenceServerRefusesEveryLicence()
        {
            Assert.IsAssignableFrom<FaultException>(FetchThroughAgent(agent => agent.FetchLicense("HW-1234")));
            Assert.IsAssignableFrom<FaultException>(FetchThroughAgent(agent => agent.FetchDemo(new List<string>() { "00:11:22:33:44:55" })));
            // The static Fetch throws the refusal as a FaultException instead of reporting it
            // through a callback.
            Assert.ThrowsAny<FaultException>(() => LicenseAgent.Fetch(IWSServerFixture.Address(), "HW-1234"));
        }

        [Fact]
        public void LicenceRequestsWithoutSerialOrMacListAreRefusedBeforeAnyCall()
        {
            // Input is checked before any request. An empty serial or an address with port 0
            // raises ArgumentNullException, and so does a null MAC list for FetchDemo.
            Assert.Throws<ArgumentNullException>(() => LicenseAgent.Fetch(IWSServerFixture.Address(), ""));
            Assert.Throws<ArgumentNullException>(() => LicenseAgent.Fetch(new IWSServerAddress("127.0.0.1", 0), "HW-1234"));
            Assert.Throws<ArgumentNullException>(() => new LicenseAgent(IWSServerFixture.Address()).FetchDemo(null));
        }

        private static UserRecord SignInAgentRun(IWSServerAddress address, AgentTarget target, Action<SignInAgent> request, out string token, out Exception failure, SignInAgent agent = null)
        {
            // The optional agent lets a test reuse one SignInAgent across runs. The handler is
            // detached after each wait, so later runs on that agent call only their own handler.
            agent = agent ?? new SignInAgent(address, target);
            UserRecord signedIn = null;
            string issued = null;
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            SignInAgent.CompleteDelegate handler = (sender, user, t, cancelled, e) => { signedIn = user; issued = t; error = e; done.Set(); };
            agent.OnComplete += handler;
            request(agent);
            IWSServerFixture.Wait(done);
            agent.OnComplete -= handler;
            token = issued;
            failure = error;
            return signedIn;
        }

        [Theory]
        [InlineData(AgentTarget.License)]
        [InlineData(AgentTarget.VideoMetadata)]
        public void SignInChangePasswordAndSignOut(AgentTarget target)
        {
            IWSServerAddress address = IWSServerFixture.Address("manager", "secret");
            string token;
            Exception error;

            // A wrong password gives no user and no error: refusal arrives as a null user, not as
            // an exception.
            Assert.Null(SignInAgentRun(address, target, agent => agent.SignIn("manager", "wrong"), out token, out error));
            Assert.Null(error);

            SignInAgent one = new SignInAgent(address, target);
            // Parameterless SignIn uses the credentials carried by the address, here manager and
            // secret.
            UserRecord user = SignInAgentRun(address, target, agent => agent.SignIn(), out token, out error, one);
            Assert.Equal("manager", Assert.IsType<EmployeeRecord>(user).UserId);
            // Once the returned user and token are recorded, the address must report itself signed
            // in.
            address.RecordSignIn(address, user, token);
            Assert.True(address.IsSignedIn());

            // Cancel is called on the idle agent before reuse. The following ChangePassword on the
            // same agent must still complete without error.
            one.Cancel();
            SignInAgentRun(address, target, agent => agent.ChangePassword("better"), out token, out error, one);
            Assert.Null(error);
            // The change takes effect on the server: the old password now returns no user, and the
            // new one signs in.
            Assert.Null(SignInAgentRun(address, target, agent => agent.SignIn("manager", "secret"), out token, out error));
            Assert.NotNull(SignInAgentRun(address, target, agent => agent.SignIn("manager", "better"), out token, out error));

            SignInAgentRun(address, target, agent => agent.SignOut(), out token, out error);
            Assert.Null(error);
            address.RecordSignOut();
            Assert.False(address.IsSignedIn());
            // A second SignOut after the session has ended comes back as a FaultException through
            // the callback.
            SignInAgentRun(address, target, agent => agent.SignOut(), out token, out error);
            Assert.IsAssignableFrom<FaultException>(error);
        }

        [Fact]
        public void CustomersSignInAsCustomers()
        {
            string token;
            Exception error;
            // Customer accounts come back as CustomerRecord rather than EmployeeRecord, with a
            // non-empty token.
            UserRecord user = SignInAgentRun(IWSServerFixture.Address(), AgentTarget.License, agent => agent.SignIn("shop1", "shoppass"), out token, out error);
            Assert.IsType<CustomerRecord>(user);
            Assert.False(string.IsNullOrEmpty(token));
        }

        [Fact]
        public void UpgradeCheckIsRefusedAndAStageIsSetClearedAndRead()
        {
            // Uses a new temporary folder per run, so files staged by other runs cannot affect the
            // checks.
            DirectoryInfo stage = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "stage-" + Guid.NewGuid()));
            // The server refuses Check with a FaultException, while a whitespace-only serial is
            // rejected locally as ArgumentNullException.
            Assert.ThrowsAny<FaultException>(() => UpgradeTools.Check(IWSServerFixture.Address(), stage, "SW-1"));
            Assert.Throws<ArgumentNullException>(() => UpgradeTools.Check(IWSServerFixture.Address(), stage, " "));

            // Download files are served on the port after the IWS port.
            string files = "http://127.0.0.1:" + (IWSServerFixture.PORT + 1) + "/";
            // SetStage downloads the archive into the stage and writes the version and script
            // files beside it. The version text is compared after Trim, while the script text must
            // match exactly.
            UpgradeTools.SetStage(stage, new ProductUpgradeInstructions() { DownloadUrl = files + "IWSClient-2.0.zip", Version = "2.0", Script = "echo upgrading" });
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iws", "IWSClient-2.0.zip")), File.ReadAllBytes(Path.Combine(stage.FullName, "IWSClient-2.0.zip")));
            Assert.Equal("2.0", File.ReadAllText(Path.Combine(stage.FullName, UpgradeTools.VERSION_FILENAME)).Trim());
            Assert.Equal("echo upgrading", File.ReadAllText(Path.Combine(stage.FullName, UpgradeTools.SCRIPT_FILENAME)));
            // A URL ending in '..' raises InvalidOperationException, and a missing file raises a
            // WebException.
            Assert.Throws<InvalidOperationException>(() => UpgradeTools.SetStage(stage, new ProductUpgradeInstructions() { DownloadUrl = files + "..", Version = "2.0" }));
            Assert.Throws<System.Net.WebException>(() => UpgradeTools.SetStage(stage, new ProductUpgradeInstructions() { DownloadUrl = files + "missing.zip", Version = "2.0" }));

            // After ClearStage the folder holds no files, and GetResult finds no result and
            // returns null.
            UpgradeTools.ClearStage(stage);
            Assert.Empty(stage.GetFiles());
            Assert.Null(UpgradeTools.GetResult(stage));
            // The result file is INI-style text with a [Result] section. Success=true maps to
            // Succeeded, and Message is passed through unchanged.
            File.WriteAllText(Path.Combine(stage.FullName, UpgradeTools.RESULT_FILENAME), "[Result]\nSuccess=true\nMessage=Upgraded to 2.0\n");
            UpgradeResult result = UpgradeTools.GetResult(stage);
            Assert.True(result.Succeeded);
            Assert.Equal("Upgraded to 2.0", result.Message);
        }

        [Fact]
        public void IconsAreEmbeddedUnderTheirIDs()
        {
            // Icons are read as embedded streams by ID. Widths of 32 and 256 confirm each ID
            // points at its own size, and an unknown path gives a null stream rather than an
            // exception.
            using (Image icon = Image.FromStream(ResourceTool.GetStream(IconIDs.ICON_32_FUSION_1)))
                Assert.Equal(32, icon.Width);
            using (Image icon = Image.FromStream(ResourceTool.GetStream(IconIDs.ICON_256_AGT_RELOAD)))
                Assert.Equal(256, icon.Width);
            Assert.Null(ResourceTool.GetStream("/Resources/Graphics/Icons/32x32/missing.png"));
        }
    }
}
