/*
 * Client-side WCF proxies for the video metadata server. There are seven classes, and each is a
 * ClientBase over one contract that implements that contract by handing every call unchanged to
 * Channel. SignInContractClient covers getting a token, signing in, changing a password and
 * signing out. The other six pass a token string on every operation, directly after any out
 * parameter. Genre, participant and series clients share one shape: a paged, filtered list, then
 * fetch, verify, add, update and delete by a long id. The program client adds calls that update
 * many programs at once. Construction and channel rules match ClientBase: the channel is created
 * on first use, and a faulted client cannot be reused.
 */
namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    /// <summary>
    /// DebuggerStepThrough keeps the debugger from stopping inside these forwarders. The five
    /// constructors in each class below choose the endpoint from configuration, from configuration
    /// with a new address, or from an explicit binding and address.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SignInContractClient : System.ServiceModel.ClientBase<ISignInContract>, ISignInContract {
        
        /// <summary>
        /// Throws InvalidOperationException unless configuration holds exactly one client endpoint
        /// for ISignInContract.
        /// </summary>
        public SignInContractClient() {
        }
        
        public SignInContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SignInContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SignInContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SignInContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// The only operation in these clients that takes no arguments at all, so it can be called
        /// before any token is held.
        /// </summary>
        public string GetAuthorizationToken() {
            return base.Channel.GetAuthorizationToken();
        }
        
        /// <summary>
        /// Returns a bool and fills both out records from the same reply. What they hold when the
        /// result is false is decided by the service, since this proxy only copies them through.
        /// </summary>
        public bool SignIn(out EltaTo.IWS.Common.Database.Data.EmployeeRecord employee, out EltaTo.IWS.Common.Database.Data.CustomerRecord customer, string userId, string token, string hash) {
            return base.Channel.SignIn(out employee, out customer, userId, token, hash);
        }
        
        /// <summary>
        /// token, userId and password are sent as plain arguments in the request, so their
        /// protection in transit depends on the binding's security settings.
        /// </summary>
        public void ChangePassword(string token, string userId, string password) {
            base.Channel.ChangePassword(token, userId, password);
        }
        
        /// <summary>
        /// Void call: the service's handling of token is not reported back, and a failure appears
        /// only as an exception.
        /// </summary>
        public void SignOut(string token) {
            base.Channel.SignOut(token);
        }
    }
    
    /// <summary>
    /// Change-log client: fetch by id, paged and filtered list, and deletion by date range.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ChangeLogContractClient : System.ServiceModel.ClientBase<IChangeLogContract>, IChangeLogContract {
        
        public ChangeLogContractClient() {
        }
        
        public ChangeLogContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ChangeLogContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ChangeLogContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ChangeLogContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.Common.Database.Data.ChangeLogRecord ChangeLog_Fetch(string token, long id) {
            return base.Channel.ChangeLog_Fetch(token, id);
        }
        
        /// <summary>
        /// total is returned through the reply alongside the page of ChangeLogRecord values, and it
        /// is not derived from the array length.
        /// </summary>
        public EltaTo.IWS.Common.Database.Data.ChangeLogRecord[] ChangeLog_List(out int total, string token, int index, int count, EltaTo.IWS.Common.Database.FilterParameters.ChangeLogFilterParameters filterParams) {
            return base.Channel.ChangeLog_List(out total, token, index, count, filterParams);
        }
        
        /// <summary>
        /// Deletes by a startDate and endDate pair sent as given. Whether the bounds are inclusive
        /// is decided by the service.
        /// </summary>
        public void ChangeLog_Delete(string token, System.DateTime startDate, System.DateTime endDate) {
            base.Channel.ChangeLog_Delete(token, startDate, endDate);
        }
    }
    
    /// <summary>
    /// Management client with two import calls. One takes a directory and an IPAddress for the art
    /// server, and the other takes a port, user name and password.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ManagementContractClient : System.ServiceModel.ClientBase<IManagementContract>, IManagementContract {
        
        public ManagementContractClient() {
        }
        
        public ManagementContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ManagementContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ManagementContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ManagementContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// The DBConfig, DirectoryInfo and IPAddress arguments are all serialized into the request,
        /// so the directory path is interpreted where the service runs.
        /// </summary>
        public void ImportDatabase_L1(string token, EltaTo.IWS.Common.Database.DBConfig l1Database, System.IO.DirectoryInfo l1ArtSource, System.Net.IPAddress l1ArtServerAddress, int l1ArtServerPort) {
            base.Channel.ImportDatabase_L1(token, l1Database, l1ArtSource, l1ArtServerAddress, l1ArtServerPort);
        }
        
        /// <summary>
        /// The art-server user name and password travel in the request body with the other
        /// arguments.
        /// </summary>
        public void ImportDatabase_L2(string token, EltaTo.IWS.Common.Database.DBConfig l2Database, int l2ArtServerPort, string l2ArtServerUserName, string l2ArtServerPassword) {
            base.Channel.ImportDatabase_L2(token, l2Database, l2ArtServerPort, l2ArtServerUserName, l2ArtServerPassword);
        }
    }
    
    /// <summary>
    /// Genre client. Its list call is named Genres_List in the plural, and single-record calls are
    /// keyed by a long id.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GenreContractClient : System.ServiceModel.ClientBase<IGenreContract>, IGenreContract {
        
        public GenreContractClient() {
        }
        
        public GenreContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GenreContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GenreContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GenreContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// index, count and filterParams are passed unchanged, and total is read back from the
        /// reply.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord[] Genres_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.GenreFilterParameters filterParams) {
            return base.Channel.Genres_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord Genre_Fetch(string token, long id) {
            return base.Channel.Genre_Fetch(token, id);
        }
        
        /// <summary>
        /// Void call keyed by id. What verifying changes is decided by the service.
        /// </summary>
        public void Genre_Verify(string token, long id) {
            base.Channel.Genre_Verify(token, id);
        }
        
        /// <summary>
        /// Returns the service's copy of the added genre, so any values the service sets appear
        /// only in the result.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord Genre_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord genre) {
            return base.Channel.Genre_Add(token, genre);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord Genre_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord genre) {
            return base.Channel.Genre_Update(token, genre);
        }
        
        /// <summary>
        /// Deletes by id; nothing comes back, and a failure appears only as an exception.
        /// </summary>
        public void Genre_Delete(string token, long id) {
            base.Channel.Genre_Delete(token, id);
        }
    }
    
    /// <summary>
    /// Participant client, with the same six-operation shape as the genre client, over
    /// ParticipantRecord.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ParticipantContractClient : System.ServiceModel.ClientBase<IParticipantContract>, IParticipantContract {
        
        public ParticipantContractClient() {
        }
        
        public ParticipantContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ParticipantContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ParticipantContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ParticipantContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Paging works as in Genres_List: index and count go out as given, and total comes back
        /// from the reply.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord[] Participants_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ParticipantFilterParameters filterParams) {
            return base.Channel.Participants_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord Participant_Fetch(string token, long id) {
            return base.Channel.Participant_Fetch(token, id);
        }
        
        public void Participant_Verify(string token, long id) {
            base.Channel.Participant_Verify(token, id);
        }
        
        /// <summary>
        /// The returned ParticipantRecord is a new deserialized object, not the participant
        /// argument.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord Participant_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord participant) {
            return base.Channel.Participant_Add(token, participant);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord Participant_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord participant) {
            return base.Channel.Participant_Update(token, participant);
        }
        
        /// <summary>
        /// Void delete by id, like Genre_Delete.
        /// </summary>
        public void Participant_Delete(string token, long id) {
            base.Channel.Participant_Delete(token, id);
        }
    }
    
    /// <summary>
    /// Series client, with the same shape as the genre and participant clients, over SeriesRecord.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SeriesContractClient : System.ServiceModel.ClientBase<ISeriesContract>, ISeriesContract {
        
        public SeriesContractClient() {
        }
        
        public SeriesContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SeriesContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SeriesContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SeriesContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Filters through SeriesFilterParameters, and total is filled from the reply.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord[] Series_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.SeriesFilterParameters filterParams) {
            return base.Channel.Series_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord Series_Fetch(string token, long id) {
            return base.Channel.Series_Fetch(token, id);
        }
        
        /// <summary>
        /// Void verify by id; the service decides its effect.
        /// </summary>
        public void Series_Verify(string token, long id) {
            base.Channel.Series_Verify(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord Series_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord series) {
            return base.Channel.Series_Add(token, series);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord Series_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord series) {
            return base.Channel.Series_Update(token, series);
        }
        
        public void Series_Delete(string token, long id) {
            base.Channel.Series_Delete(token, id);
        }
    }
    
    /// <summary>
    /// Program client. Single-record calls use ProgramEXRecord while the list returns
    /// ProgramRecord, and three bulk calls apply a season, genres or participants to an array of
    /// program ids in one request.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ProgramContractClient : System.ServiceModel.ClientBase<IProgramContract>, IProgramContract {
        
        public ProgramContractClient() {
        }
        
        public ProgramContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ProgramContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProgramContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProgramContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ProgramRecord[] Program_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ProgramFilterParameters filterParams) {
            return base.Channel.Program_List(out total, token, index, count, filterParams);
        }
        
        /// <summary>
        /// Fetch returns the ProgramEXRecord type, while Program_List returns ProgramRecord.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord Program_Fetch(string token, long id) {
            return base.Channel.Program_Fetch(token, id);
        }
        
        public void Program_Verify(string token, long id) {
            base.Channel.Program_Verify(token, id);
        }
        
        /// <summary>
        /// Add and update send and receive ProgramEXRecord, the same type Program_Fetch returns.
        /// </summary>
        public EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord Program_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord program) {
            return base.Channel.Program_Add(token, program);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord Program_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord program) {
            return base.Channel.Program_Update(token, program);
        }
        
        /// <summary>
        /// One season value is sent with every id in programIds. For example, ids {4, 9} with
        /// season 2.5 go out as one request carrying both ids and 2.5.
        /// </summary>
        public void Program_Update_Season(string token, long[] programIds, float season) {
            base.Channel.Program_Update_Season(token, programIds, season);
        }
        
        /// <summary>
        /// The clear flag is passed through unchanged beside the genres array. Whether it removes
        /// existing genres first is decided by the service.
        /// </summary>
        public void Program_Update_Genres(string token, long[] programIds, EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord[] genres, bool clear) {
            base.Channel.Program_Update_Genres(token, programIds, genres, clear);
        }
        
        /// <summary>
        /// Same pattern as Program_Update_Genres, but with ParticipantEXRecord values instead of
        /// genres.
        /// </summary>
        public void Program_Update_Participants(string token, long[] programIds, EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord[] participants, bool clear) {
            base.Channel.Program_Update_Participants(token, programIds, participants, clear);
        }
        
        /// <summary>
        /// Deletes a single program by id; there is no bulk delete counterpart in this client.
        /// </summary>
        public void Program_Delete(string token, long id) {
            base.Channel.Program_Delete(token, id);
        }
    }
}
