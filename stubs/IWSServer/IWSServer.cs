// Stand-in for the IWS licence server and video metadata server (servers that cannot be had
// here). It hosts, at the addresses IWSServerAddress builds, the operations the agents of
// IWS_ClientTools call, from the small data files of its iws folder, and serves the files of that
// folder, cover art included, over HTTP on the port above. Being a licence server's stand-in, it
// refuses every licence and upgrade.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Web.Script.Serialization;
using Alvotor.Utilities.Cryptography;
using Alvotor.Utilities.MediaIDServices.DVD.Microsoft;
using EltaTo.IWS.ClientTools;
using EltaTo.IWS.Common.Database.Data;
using EltaTo.IWS.Licensing;
using EltaTo.IWS.Upgrading;
using EltaTo.IWS.VideoMetadata.Database.Data;
using EltaTo.IWS.VideoMetadata.Database.Data.Base;
using EltaTo.Media.Generic;
using EltaTo.Media.Video;
using l = EltaTo.IWS.ClientTools.IWSLicenseServerSvc;
using v = EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc;

namespace Backend.Stubs
{
    /// <summary>
    /// The Verify and Delete operations of the video metadata record services, as the agents call
    /// them.
    /// </summary>
    public static class RecordContracts
    {
        public const string NS = "http://www.alvotor.com/ams/2012/08";

        [ServiceContract(Namespace = NS)]
        public interface IGenreContract { [OperationContract] void Genre_Verify(string token, long id); [OperationContract] void Genre_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface IParticipantContract { [OperationContract] void Participant_Verify(string token, long id); [OperationContract] void Participant_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface ISeriesContract { [OperationContract] void Series_Verify(string token, long id); [OperationContract] void Series_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface IProgramContract { [OperationContract] void Program_Verify(string token, long id); [OperationContract] void Program_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface ICutContract { [OperationContract] void Cut_Verify(string token, long id); [OperationContract] void Cut_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface IMediumContract { [OperationContract] void Medium_Verify(string token, long id); [OperationContract] void Medium_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface IL1DiscContract { [OperationContract] void L1Disc_Verify(string token, long id); [OperationContract] void L1Disc_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface IMediumIDContract { [OperationContract] void MediumID_Delete(string token, long id); }

        [ServiceContract(Namespace = NS)]
        public interface IL1DiscIDContract { [OperationContract] void L1DiscID_Delete(string token, long id); }
    }

    /// <summary>
    /// A disc of iws/discs.json: its id, level (1 or 2), medium kind, disc IDs, title, the titles
    /// of its programs and the MD5 of its cover art.
    /// </summary>
    public class Disc
    {
        public long Id { get; set; }
        public int Level { get; set; }
        public MediumKind Kind { get; set; }
        public List<BaseIDRecord> IDs { get; set; }
        public string Title { get; set; }
        public List<string> Programs { get; set; }
        public string Art { get; set; }
    }

    /// <summary>
    /// The sign-in service of one server: tokens, a hash check against iws/users.txt, password
    /// change and sign-out.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class SignInService : v.ISignInContract
    {
        private readonly Dictionary<string, string[]> _users = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

        /// <summary>
        /// Reads the users file: one user a line, "user-id password employee|customer".
        /// </summary>
        public SignInService(string usersFile)
        {
            foreach (string line in File.ReadAllLines(usersFile).Where(line => !line.StartsWith("#")))
            {
                string[] fields = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 3)
                    _users[fields[0]] = new[] { fields[1], fields[2] };
            }
        }

        public string GetAuthorizationToken()
        {
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = null;
            return token;
        }

        public bool SignIn(out EmployeeRecord employee, out CustomerRecord customer, string userId, string token, string hash)
        {
            employee = null;
            customer = null;
            string[] user;
            if (!_tokens.ContainsKey(token ?? "") || !_users.TryGetValue(userId ?? "", out user)
                || hash != UserRecord.AuthenticationHash(userId, user[0], token))
                return false;
            _tokens[token] = userId;
            if (user[1] == "employee")
                employee = new EmployeeRecord() { UserId = userId };
            else
                customer = new CustomerRecord() { UserId = userId };
            return true;
        }

        public void ChangePassword(string token, string userId, string password)
        {
            string signedIn;
            if (!_tokens.TryGetValue(token ?? "", out signedIn) || signedIn == null || signedIn != userId)
                throw new FaultException("Not signed in as " + userId + ".");
            _users[userId][0] = password;
        }

        public void SignOut(string token)
        {
            if (!_tokens.Remove(token ?? ""))
                throw new FaultException("Unknown token.");
        }
    }

    /// <summary>
    /// The licence and upgrade services, and the video metadata identify, import request and
    /// record services.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class IWSServer : l.IAgentContract, l.IUpgradeContract, v.IIdentifyContract, v.IToImportContract,
        RecordContracts.IGenreContract, RecordContracts.IParticipantContract, RecordContracts.ISeriesContract, RecordContracts.IProgramContract,
        RecordContracts.ICutContract, RecordContracts.IMediumContract, RecordContracts.IL1DiscContract, RecordContracts.IMediumIDContract,
        RecordContracts.IL1DiscIDContract, IDisposable
    {
        private readonly string _dataFolder;
        private readonly List<ServiceHost> _hosts = new List<ServiceHost>();
        private readonly HttpListener _files = new HttpListener();
        private readonly List<Disc> _discs;
        private readonly Dictionary<string, List<long>> _records;
        private readonly Dictionary<Guid, Disc> _fabricated = new Dictionary<Guid, Disc>();
        private readonly List<ToImportRecord> _toImport = new List<ToImportRecord>();
        private readonly Dictionary<string, string> _art = new Dictionary<string, string>();
        private long _nextId = 1000;

        /// <summary>
        /// Hosts the services at the addresses IWSServerAddress builds for ipAddress and port, and
        /// the files of dataFolder on port + 1.
        /// </summary>
        public IWSServer(string ipAddress, int port, string dataFolder)
        {
            _dataFolder = dataFolder;
            // Mono's listeners each hold a pool thread; without this, the pool grows by one thread
            // every half second and the first requests wait many seconds.
            ThreadPool.SetMinThreads(64, 64);
            JavaScriptSerializer json = new JavaScriptSerializer();
            _discs = json.Deserialize<List<Disc>>(File.ReadAllText(Path.Combine(dataFolder, "discs.json")));
            _records = json.Deserialize<Dictionary<string, List<long>>>(File.ReadAllText(Path.Combine(dataFolder, "records.json")));
            foreach (string file in Directory.GetFiles(dataFolder, "*.jpg"))
                using (Stream stream = File.OpenRead(file))
                    _art[HashMD5.Sum(stream)] = file;

            Host(new SignInService(Path.Combine(dataFolder, "users.txt")), typeof(v.ISignInContract), IWSServerAddress.SvcEP_SignIn(ipAddress, port));
            Host(new SignInService(Path.Combine(dataFolder, "users.txt")), typeof(v.ISignInContract), IWSServerAddress.SvcEP_VideoMetadata_SignIn(ipAddress, port));
            Host(this,
                typeof(l.IAgentContract), IWSServerAddress.SvcEP_Agent(ipAddress, port),
                typeof(l.IUpgradeContract), IWSServerAddress.SvcEP_Upgrade(ipAddress, port),
                typeof(v.IIdentifyContract), IWSServerAddress.SvcEP_VideoMetadata_Identify(ipAddress, port),
                typeof(v.IToImportContract), IWSServerAddress.SvcEP_VideoMetadata_ToImport(ipAddress, port),
                typeof(RecordContracts.IGenreContract), IWSServerAddress.SvcEP_VideoMetadata_Genre(ipAddress, port),
                typeof(RecordContracts.IParticipantContract), IWSServerAddress.SvcEP_VideoMetadata_Participant(ipAddress, port),
                typeof(RecordContracts.ISeriesContract), IWSServerAddress.SvcEP_VideoMetadata_Series(ipAddress, port),
                typeof(RecordContracts.IProgramContract), IWSServerAddress.SvcEP_VideoMetadata_Program(ipAddress, port),
                typeof(RecordContracts.ICutContract), IWSServerAddress.SvcEP_VideoMetadata_Cut(ipAddress, port),
                typeof(RecordContracts.IMediumContract), IWSServerAddress.SvcEP_VideoMetadata_Medium(ipAddress, port),
                typeof(RecordContracts.IL1DiscContract), IWSServerAddress.SvcEP_VideoMetadata_L1Disc(ipAddress, port),
                typeof(RecordContracts.IMediumIDContract), IWSServerAddress.SvcEP_VideoMetadata_MediumID(ipAddress, port),
                typeof(RecordContracts.IL1DiscIDContract), IWSServerAddress.SvcEP_VideoMetadata_L1DiscID(ipAddress, port));

            _files.Prefixes.Add("http://" + ipAddress + ":" + (port + 1) + "/");
            _files.Start();
            new Thread(ServeFiles) { IsBackground = true }.Start();
        }

        private void Host(object service, params object[] endpoints)
        {
            ServiceHost host = new ServiceHost(service);
            for (int i = 0; i < endpoints.Length; i += 2)
                host.AddServiceEndpoint((Type)endpoints[i], IWSServerAddress.Binding(), ((EndpointAddress)endpoints[i + 1]).Uri);
            host.Open();
            _hosts.Add(host);
        }

        /// <summary>
        /// Answers GET /iws/metadata/video/art?md5=... with the JPEG of that MD5, and GET /name with
        /// the file of that name in the data folder; anything else is 404.
        /// </summary>
        private void ServeFiles()
        {
            while (_files.IsListening)
            {
                HttpListenerContext context;
                try { context = _files.GetContext(); }
                catch (Exception) { return; }
                string path = context.Request.Url.AbsolutePath;
                string file = Path.Combine(_dataFolder, Path.GetFileName(path));
                if (path == "/iws/metadata/video/art")
                    _art.TryGetValue((context.Request.QueryString["md5"] ?? "").ToLowerInvariant(), out file);
                try
                {
                    byte[] body = file != null && File.Exists(file) ? File.ReadAllBytes(file) : null;
                    context.Response.StatusCode = body == null ? 404 : 200;
                    if (body != null)
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception) { context.Response.Abort(); }
            }
        }

        public void Dispose()
        {
            foreach (ServiceHost host in _hosts)
                host.Close();
            _files.Close();
        }

        #region Licence server

        public License Agent_Fetch_License(string hwSerialNo)
        {
            throw new FaultException("No licence for hardware serial " + hwSerialNo + ".");
        }

        public License Agent_Fetch_Demo(string[] macAddresses)
        {
            throw new FaultException("No demo licence for these MAC addresses.");
        }

        public License Agent_Generate_License(string token, License license)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        public Notice[] Agent_Fetch_Notices(out int total, int index, int count, string swSerialNo)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        public ProductUpgradeInstructions Upgrade_Check(DirectoryInfo stage, string swSerialNo)
        {
            throw new FaultException("No upgrade for software serial " + swSerialNo + ".");
        }

        public ProductUpgradeInstructions Upgrade_Test(DirectoryInfo stage, bool server, bool player)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        public ProductUpgrade_AMS AmsUpgrade_Edit(string token, ProductUpgrade_AMS product)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        public ProductUpgrade_AMS AmsUpgrade_Fetch(string token)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        #endregion

        #region Identify

        private static VMediumBundle Bundle(Disc disc)
        {
            VMediumBundle bundle = new VMediumBundle();
            bundle.Medium = new VMedium(TitlingTool.StrU_ForSortingPurposes(disc.Title), disc.Title) { Guid = Guid.NewGuid(), ArtMD5 = disc.Art ?? "" };
            foreach (string title in disc.Programs)
            {
                VSeries series = new VSeries(TitlingTool.StrU_ForSortingPurposes(title), title) { Guid = Guid.NewGuid(), ArtMD5 = disc.Art ?? "" };
                bundle.Series.Add(series);
                bundle.Programs.Add(new VProgram() { Guid = Guid.NewGuid(), ArtMD5 = disc.Art ?? "", TitleDisplay = title, TitleSort = series.Title, Series = series.Guid });
            }
            bundle.GenerateAggregate();
            return bundle;
        }

        private IEnumerable<Disc> ByIDs(int level, BaseIDRecord[] ids)
        {
            return _discs.Where(d => d.Level == level && d.IDs.Any(a => ids.Any(b => a.Kind == b.Kind && a.Identifier == b.Identifier)));
        }

        private IEnumerable<Disc> ByTitle(int level, string[] matchTitleEvery, MediumKind kind)
        {
            return _discs.Where(d => d.Level == level && (kind == MediumKind.Unkown || d.Kind == kind)
                && matchTitleEvery.All(word => d.Title.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        private static VMediumBundle[] Answer(IEnumerable<Disc> discs, int limit)
        {
            return discs.Take(limit).Select(Bundle).ToArray();
        }

        private static string TitleOf(string volumeLabel, string suggestedTitle)
        {
            return string.IsNullOrWhiteSpace(suggestedTitle) ? volumeLabel : suggestedTitle;
        }

        public VMediumBundle[] Identify_L2_Disc(string token, int limit, BaseIDRecord[] ids, bool movieGetsItsOwnSeries)
        {
            return Answer(ByIDs(2, ids), limit);
        }

        public VMediumBundle[] Identify_L1_Disc(string token, int limit, BaseIDRecord[] ids, bool movieGetsItsOwnSeries)
        {
            return Answer(ByIDs(1, ids), limit);
        }

        public VMediumBundle[] Identify_L2_ISO(string token, int limit, string[] matchTitleEvery, MediumKind matchKind, bool movieGetsItsOwnSeries)
        {
            return Answer(ByTitle(2, matchTitleEvery, matchKind), limit);
        }

        public VMediumBundle[] Identify_L2_File(string token, int limit, string[] matchTitleEvery, bool movieGetsItsOwnSeries)
        {
            return Answer(ByTitle(2, matchTitleEvery, MediumKind.Unkown), limit);
        }

        public VMediumBundle[] Identify_L1_ISOFile(string token, int limit, string[] matchTitleEvery, MediumKind matchKind, bool movieGetsItsOwnSeries)
        {
            return Answer(ByTitle(1, matchTitleEvery, matchKind), limit);
        }

        public VMediumBundle Fabricate_L1_Disc_Basic(string token, string volumeLabel, MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, MicrosoftDVDDisc msDisc, BaseIDRecord[] ids, bool movieGetsItsOwnSeries)
        {
            string title = TitleOf(volumeLabel, suggestedTitle);
            Disc disc = new Disc() { Level = 1, Kind = kind, IDs = ids.ToList(), Title = title, Programs = new List<string>() { title } };
            VMediumBundle bundle = Bundle(disc);
            _fabricated[bundle.Medium.Guid] = disc;
            return bundle;
        }

        public VMediumBundle[] Fabricate_L1_Disc_Advanced(string token, int limit, string volumeLabel, MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, MicrosoftDVDDisc msDisc, BaseIDRecord[] ids, bool movieGetsItsOwnSeries)
        {
            string[] words = TitleOf(volumeLabel, suggestedTitle).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return ByTitle(1, words, MediumKind.Unkown).Select(Bundle)
                .Concat(new[] { Fabricate_L1_Disc_Basic(token, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc, ids, movieGetsItsOwnSeries) })
                .Take(limit).ToArray();
        }

        public VMediumBundle Fabricate_Disc_Accepted(string token, VMediumBundle mediumBundle, bool movieGetsItsOwnSeries)
        {
            Disc disc;
            if (!_fabricated.TryGetValue(mediumBundle.Medium.Guid, out disc))
                disc = new Disc() { Kind = MediumKind.Unkown, IDs = new List<BaseIDRecord>() };
            disc.Id = ++_nextId;
            disc.Level = 1;
            disc.Title = mediumBundle.Medium.TitleDisplay;
            disc.Programs = mediumBundle.Programs.Select(p => p.TitleDisplay).ToList();
            disc.Art = mediumBundle.Medium.ArtMD5;
            _discs.Add(disc);
            return mediumBundle;
        }

        public VMediumBundle Reidentify_Medium(string token, v.IdentifyStrategy[] strategy, long vdbid, BaseIDRecord[] discIds, string volumeLabel, MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, MicrosoftDVDDisc msDisc, bool movieGetsItsOwnSeries)
        {
            foreach (v.IdentifyStrategy step in strategy)
            {
                switch (step)
                {
                    case v.IdentifyStrategy.FromLevel2_UsingDatabaseID:
                    case v.IdentifyStrategy.FromLevel1_UsingDatabaseID:
                        int level = step == v.IdentifyStrategy.FromLevel2_UsingDatabaseID ? 2 : 1;
                        Disc disc = _discs.FirstOrDefault(d => d.Level == level && d.Id == vdbid);
                        if (disc != null)
                            return Bundle(disc);
                        break;
                    case v.IdentifyStrategy.FromLevel2_UsingDiscIDs:
                    case v.IdentifyStrategy.FromLevel1_UsingDiscIDs:
                        VMediumBundle[] found = Answer(ByIDs(step == v.IdentifyStrategy.FromLevel2_UsingDiscIDs ? 2 : 1, discIds), 1);
                        if (found.Length > 0)
                            return found[0];
                        break;
                    case v.IdentifyStrategy.FabricatingLevel1_UsingDiscIDs:
                        return Fabricate_L1_Disc_Basic(token, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc, discIds, movieGetsItsOwnSeries);
                }
            }
            return null;
        }

        #endregion

        #region Import requests and records

        public ToImportRecord ToImport_Add(string token, ToImportRecord toImport)
        {
            toImport.Id = ++_nextId;
            _toImport.Add(toImport);
            return toImport;
        }

        public ToImportRecord ToImport_Find(string token, MediumKind mediumKind, string fusionIDv1, string fusionIDv3, string microsoftID)
        {
            string[] wanted = new[] { fusionIDv1, fusionIDv3, microsoftID }.Where(id => !string.IsNullOrEmpty(id)).ToArray();
            return _toImport.FirstOrDefault(r => r.Kind == mediumKind && r.IDs.Any(id => wanted.Contains(id.Identifier)));
        }

        public void ToImport_Delete(string token, long id)
        {
            if (_toImport.RemoveAll(r => r.Id == id) == 0)
                throw new FaultException("No import request " + id + ".");
        }

        public ToImportRecord[] ToImport_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ToImportFilterParameters filterParams)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        public ToImportRecord ToImport_Fetch(string token, long id)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        public ToImportRecord ToImport_Update(string token, ToImportRecord toImport)
        {
            throw new FaultException("Not served by this stand-in.");
        }

        /// <summary>
        /// Faults on an id that iws/records.json does not list for that kind of record; removes it
        /// when asked to.
        /// </summary>
        private void VerifyOrDelete(string kind, long id, bool delete)
        {
            List<long> ids;
            if (!_records.TryGetValue(kind, out ids) || !ids.Contains(id))
                throw new FaultException("No " + kind + " record " + id + ".");
            if (delete)
                ids.Remove(id);
        }

        public void Genre_Verify(string token, long id) { VerifyOrDelete("genre", id, false); }
        public void Genre_Delete(string token, long id) { VerifyOrDelete("genre", id, true); }
        public void Participant_Verify(string token, long id) { VerifyOrDelete("participant", id, false); }
        public void Participant_Delete(string token, long id) { VerifyOrDelete("participant", id, true); }
        public void Series_Verify(string token, long id) { VerifyOrDelete("series", id, false); }
        public void Series_Delete(string token, long id) { VerifyOrDelete("series", id, true); }
        public void Program_Verify(string token, long id) { VerifyOrDelete("program", id, false); }
        public void Program_Delete(string token, long id) { VerifyOrDelete("program", id, true); }
        public void Cut_Verify(string token, long id) { VerifyOrDelete("cut", id, false); }
        public void Cut_Delete(string token, long id) { VerifyOrDelete("cut", id, true); }
        public void Medium_Verify(string token, long id) { VerifyOrDelete("medium", id, false); }
        public void Medium_Delete(string token, long id) { VerifyOrDelete("medium", id, true); }
        public void L1Disc_Verify(string token, long id) { VerifyOrDelete("l1disc", id, false); }
        public void L1Disc_Delete(string token, long id) { VerifyOrDelete("l1disc", id, true); }
        public void MediumID_Delete(string token, long id) { VerifyOrDelete("mediumid", id, true); }
        public void L1DiscID_Delete(string token, long id) { VerifyOrDelete("l1discid", id, true); }

        #endregion

        /// <summary>
        /// Arguments: IP address (default 127.0.0.1), port (default 8080), data folder (default iws
        /// beside the program).
        /// </summary>
        public static void Main(string[] args)
        {
            string ipAddress = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            string dataFolder = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iws");
            using (new IWSServer(ipAddress, port, dataFolder))
            {
                Console.WriteLine("IWS stand-in at " + ipAddress + ":" + port + ", files on port " + (port + 1) + "; Ctrl+C ends it.");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
