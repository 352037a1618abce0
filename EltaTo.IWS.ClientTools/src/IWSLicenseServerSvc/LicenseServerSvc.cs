/*
 * Client-side WCF proxies for the license server. There are nine classes, and each derives from
 * ClientBase over one service contract and implements that same contract by handing every call,
 * with its arguments unchanged, to the base class's Channel. No method adds logic, caching or
 * checks, so validation, paging and the meaning of each result are decided by the service.
 * Failures surface as WCF exceptions thrown from Channel. Each client chooses its endpoint through
 * one of five constructors: from configuration, from configuration with a replacement address, or
 * from an explicit binding and address. The channel is created on first use of Channel, and a
 * client whose channel has faulted cannot be reused; it must be aborted and replaced.
 */
namespace EltaTo.IWS.ClientTools.IWSLicenseServerSvc {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over every member of this class, so stepping
    /// into a call from client code does not stop in these one-line forwarders. The same two
    /// attributes and the same five-constructor pattern repeat on every client class below.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseContractClient : System.ServiceModel.ClientBase<ILicenseContract>, ILicenseContract {
        
        /// <summary>
        /// Uses the one client endpoint configured for ILicenseContract. If configuration holds no
        /// such endpoint, or more than one, ClientBase throws InvalidOperationException.
        /// </summary>
        public LicenseContractClient() {
        }
        
        /// <summary>
        /// Binding and address both come from the client endpoint element whose name equals
        /// endpointConfigurationName.
        /// </summary>
        public LicenseContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Keeps the binding from the named endpoint but replaces its address with remoteAddress,
        /// which must be a valid absolute URI. This lets one configured binding be aimed at another
        /// server.
        /// </summary>
        public LicenseContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but an EndpointAddress object can also carry identity and
        /// address headers along with the URI.
        /// </summary>
        public LicenseContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file at all, because binding and address are both given in code.
        /// </summary>
        public LicenseContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// The service's reply is deserialized into a new License, so anything the service sets on
        /// the record appears only in the returned object, not in the instance that was passed in.
        /// </summary>
        public EltaTo.IWS.Licensing.License License_Insert(string token, EltaTo.IWS.Licensing.License license) {
            return base.Channel.License_Insert(token, license);
        }
        
        /// <summary>
        /// Like License_Insert, the updated record comes back as a fresh object; the caller's
        /// license argument is left as it was.
        /// </summary>
        public EltaTo.IWS.Licensing.License License_Update(string token, EltaTo.IWS.Licensing.License license) {
            return base.Channel.License_Update(token, license);
        }
        
        /// <summary>
        /// The lookup key is the software serial number. What comes back when no record matches is
        /// up to the service.
        /// </summary>
        public EltaTo.IWS.Licensing.License License_Fetch_SwSN(string token, string swSerialNo) {
            return base.Channel.License_Fetch_SwSN(token, swSerialNo);
        }
        
        /// <summary>
        /// index, count and keyword reach the service exactly as given. total is read from the
        /// reply, not counted from the returned array, so it can exceed the array length when a
        /// page is requested. For example, index 20 and count 10 are sent as those two numbers, and
        /// this code does not settle whether index is an item offset or a page number.
        /// </summary>
        public EltaTo.IWS.Licensing.License[] License_List(out int total, string token, int index, int count, string keyword) {
            return base.Channel.License_List(out total, token, index, count, keyword);
        }
        
        /// <summary>
        /// Same paging and total as License_List, but the filter is a customerId instead of a free
        /// keyword.
        /// </summary>
        public EltaTo.IWS.Licensing.License[] License_List_ForCustomer(out int total, string token, int index, int count, string customerId) {
            return base.Channel.License_List_ForCustomer(out total, token, index, count, customerId);
        }
    }
    
    /// <summary>
    /// Same shape as LicenseContractClient, but for OMSLicense records, and its single-record
    /// lookup is keyed on a hardware serial number rather than a software one.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OMSLicenseContractClient : System.ServiceModel.ClientBase<IOMSLicenseContract>, IOMSLicenseContract {
        
        /// <summary>
        /// Resolves the single configured endpoint for IOMSLicenseContract; throws
        /// InvalidOperationException if there is none or more than one.
        /// </summary>
        public OMSLicenseContractClient() {
        }
        
        public OMSLicenseContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OMSLicenseContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OMSLicenseContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OMSLicenseContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Returns the service's copy of the inserted OMSLicense, not the argument.
        /// </summary>
        public EltaTo.IWS.Licensing.OMSLicense OMSLicense_Insert(string token, EltaTo.IWS.Licensing.OMSLicense license) {
            return base.Channel.OMSLicense_Insert(token, license);
        }
        
        public EltaTo.IWS.Licensing.OMSLicense OMSLicense_Update(string token, EltaTo.IWS.Licensing.OMSLicense license) {
            return base.Channel.OMSLicense_Update(token, license);
        }
        
        /// <summary>
        /// The lookup key here is hwSerialNo, unlike the software serial used by
        /// License_Fetch_SwSN.
        /// </summary>
        public EltaTo.IWS.Licensing.OMSLicense OMSLicense_Fetch_HwSN(string token, string hwSerialNo) {
            return base.Channel.OMSLicense_Fetch_HwSN(token, hwSerialNo);
        }
        
        /// <summary>
        /// total is a separate value taken from the reply. It is not the length of the returned
        /// array.
        /// </summary>
        public EltaTo.IWS.Licensing.OMSLicense[] OMSLicense_List(out int total, string token, int index, int count, string keyword) {
            return base.Channel.OMSLicense_List(out total, token, index, count, keyword);
        }
        
        public EltaTo.IWS.Licensing.OMSLicense[] OMSLicense_List_ForCustomer(out int total, string token, int index, int count, string customerId) {
            return base.Channel.OMSLicense_List_ForCustomer(out total, token, index, count, customerId);
        }
    }
    
    /// <summary>
    /// OMSLicenseV2 client. Its list call filters through a structured OMSLicenseV2FilterParameters
    /// object instead of a keyword string, and it adds a bulk import that has no counterpart in the
    /// other license clients.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OMSLicenseV2ContractClient : System.ServiceModel.ClientBase<IOMSLicenseV2Contract>, IOMSLicenseV2Contract {
        
        public OMSLicenseV2ContractClient() {
        }
        
        public OMSLicenseV2ContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OMSLicenseV2ContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OMSLicenseV2ContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OMSLicenseV2ContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Returns the service's copy of the inserted record.
        /// </summary>
        public EltaTo.IWS.Licensing.OMSLicenseV2 OMSLicenseV2_Insert(string token, EltaTo.IWS.Licensing.OMSLicenseV2 license) {
            return base.Channel.OMSLicenseV2_Insert(token, license);
        }
        
        public EltaTo.IWS.Licensing.OMSLicenseV2 OMSLicenseV2_Update(string token, EltaTo.IWS.Licensing.OMSLicenseV2 license) {
            return base.Channel.OMSLicenseV2_Update(token, license);
        }
        
        /// <summary>
        /// Looks the record up by software serial number, as License_Fetch_SwSN does, not by
        /// hardware serial as the older OMS client does.
        /// </summary>
        public EltaTo.IWS.Licensing.OMSLicenseV2 OMSLicenseV2_Fetch_SwSN(string token, string swSerialNo) {
            return base.Channel.OMSLicenseV2_Fetch_SwSN(token, swSerialNo);
        }
        
        /// <summary>
        /// The parameters object is serialized whole into the request, and total comes back through
        /// the reply as in the other list calls.
        /// </summary>
        public EltaTo.IWS.Licensing.OMSLicenseV2[] OMSLicenseV2_List(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.OMSLicenseV2FilterParameters parameters) {
            return base.Channel.OMSLicenseV2_List(out total, token, index, count, parameters);
        }
        
        /// <summary>
        /// The whole licenses array travels in one request message, so a large import counts
        /// against the binding's message size limits. The returned string is whatever the service
        /// reports; this code does not parse it.
        /// </summary>
        public string OMSLicenseV2_BulkImport(string token, EltaTo.IWS.Licensing.OMSLicenseV2[] licenses) {
            return base.Channel.OMSLicenseV2_BulkImport(token, licenses);
        }
    }
    
    /// <summary>
    /// DriverLicense client. Records are keyed by a software key, and besides insert, update, fetch
    /// and list it wraps calls that generate keys, list unredeemed keys and return statistics, each
    /// scoped by a product name or prefix string.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DriverLicenseContractClient : System.ServiceModel.ClientBase<IDriverLicenseContract>, IDriverLicenseContract {
        
        public DriverLicenseContractClient() {
        }
        
        public DriverLicenseContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DriverLicenseContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DriverLicenseContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DriverLicenseContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Returns the service's copy of the inserted DriverLicense.
        /// </summary>
        public EltaTo.IWS.Licensing.DriverLicense DriverLicense_Insert(string token, EltaTo.IWS.Licensing.DriverLicense license) {
            return base.Channel.DriverLicense_Insert(token, license);
        }
        
        public EltaTo.IWS.Licensing.DriverLicense DriverLicense_Update(string token, EltaTo.IWS.Licensing.DriverLicense license) {
            return base.Channel.DriverLicense_Update(token, license);
        }
        
        /// <summary>
        /// The lookup key is the software key string rather than a serial number.
        /// </summary>
        public EltaTo.IWS.Licensing.DriverLicense DriverLicense_Fetch_SoftwareKey(string token, string softwareKey) {
            return base.Channel.DriverLicense_Fetch_SoftwareKey(token, softwareKey);
        }
        
        /// <summary>
        /// Filters through DriverLicenseFilterParameters, while the ForCustomer variant below takes
        /// a plain customerId.
        /// </summary>
        public EltaTo.IWS.Licensing.DriverLicense[] DriverLicense_List(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.DriverLicenseFilterParameters filterParams) {
            return base.Channel.DriverLicense_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.Licensing.DriverLicense[] DriverLicense_List_ForCustomer(out int total, string token, int index, int count, string customerId) {
            return base.Channel.DriverLicense_List_ForCustomer(out total, token, index, count, customerId);
        }
        
        /// <summary>
        /// Returns a single key string built by the service from prefix. This proxy does not check
        /// the key for availability itself.
        /// </summary>
        public string DriverLicense_GenerateAvailableSoftwareKey(string token, string prefix) {
            return base.Channel.DriverLicense_GenerateAvailableSoftwareKey(token, prefix);
        }
        
        /// <summary>
        /// count is passed unchanged as the number of keys requested. How many keys actually come
        /// back, and what happens for zero or negative counts, is decided by the service.
        /// </summary>
        public string[] DriverLicense_GenerateAndReturnSoftwareKeys(string token, string productName, int count) {
            return base.Channel.DriverLicense_GenerateAndReturnSoftwareKeys(token, productName, count);
        }
        
        /// <summary>
        /// Scoped by productName, the same string the key-generation and statistics calls take.
        /// </summary>
        public string[] DriverLicense_List_UnredeemedSoftwareKeys(string token, string productName) {
            return base.Channel.DriverLicense_List_UnredeemedSoftwareKeys(token, productName);
        }
        
        /// <summary>
        /// Returns a DriverLicenseStatistics object computed by the service for productName.
        /// </summary>
        public EltaTo.IWS.Licensing.DriverLicenseStatistics DriverLicense_Stats(string token, string productName) {
            return base.Channel.DriverLicense_Stats(token, productName);
        }
    }
    
    /// <summary>
    /// Request-history client. Inserting an entry and deleting entries by date range return
    /// nothing, and the two list calls share one filter type but return different entry types.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseRequestHistoryContractClient : System.ServiceModel.ClientBase<ILicenseRequestHistoryContract>, ILicenseRequestHistoryContract {
        
        public LicenseRequestHistoryContractClient() {
        }
        
        public LicenseRequestHistoryContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseRequestHistoryContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseRequestHistoryContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseRequestHistoryContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Void call: nothing comes back on success, and failures arrive as exceptions from the
        /// channel.
        /// </summary>
        public void LicenseRequestHistory_Insert(string token, EltaTo.IWS.Licensing.LicenseRequestHistoryEntry entry) {
            base.Channel.LicenseRequestHistory_Insert(token, entry);
        }
        
        public EltaTo.IWS.Licensing.LicenseRequestHistoryEntry[] LicenseRequestHistory_List(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.LicenseRequestHistoryFilterParameters filterParams) {
            return base.Channel.LicenseRequestHistory_List(out total, token, index, count, filterParams);
        }
        
        /// <summary>
        /// Uses the same filter type as LicenseRequestHistory_List but yields
        /// LicenseRequestHistorySuspiciousEntry records; which entries count as suspicious is
        /// decided by the service.
        /// </summary>
        public EltaTo.IWS.Licensing.LicenseRequestHistorySuspiciousEntry[] LicenseRequestHistory_ListSuspicious(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.LicenseRequestHistoryFilterParameters filterParams) {
            return base.Channel.LicenseRequestHistory_ListSuspicious(out total, token, index, count, filterParams);
        }
        
        /// <summary>
        /// startDate and endDate are serialized as given, including their DateTimeKind. Whether the
        /// range bounds are inclusive is decided by the service.
        /// </summary>
        public void LicenseRequestHistory_Delete(string token, System.DateTime startDate, System.DateTime endDate) {
            base.Channel.LicenseRequestHistory_Delete(token, startDate, endDate);
        }
    }
    
    /// <summary>
    /// Agent client. Only Agent_Generate_License takes a token; the three fetch calls send none,
    /// and identify the caller by a hardware serial, a software serial or a list of MAC addresses.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AgentContractClient : System.ServiceModel.ClientBase<IAgentContract>, IAgentContract {
        
        public AgentContractClient() {
        }
        
        public AgentContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AgentContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AgentContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AgentContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// No token is sent; hwSerialNo is the only input.
        /// </summary>
        public EltaTo.IWS.Licensing.License Agent_Fetch_License(string hwSerialNo) {
            return base.Channel.Agent_Fetch_License(hwSerialNo);
        }
        
        public EltaTo.IWS.Licensing.License Agent_Generate_License(string token, EltaTo.IWS.Licensing.License license) {
            return base.Channel.Agent_Generate_License(token, license);
        }
        
        /// <summary>
        /// Pages notices with index and count, and fills total from the reply, like the list calls
        /// above but without a token.
        /// </summary>
        public EltaTo.IWS.Licensing.Notice[] Agent_Fetch_Notices(out int total, int index, int count, string swSerialNo) {
            return base.Channel.Agent_Fetch_Notices(out total, index, count, swSerialNo);
        }
        
        /// <summary>
        /// Sends the whole macAddresses array in one request; how the service matches those
        /// addresses is not visible here.
        /// </summary>
        public EltaTo.IWS.Licensing.License Agent_Fetch_Demo(string[] macAddresses) {
            return base.Channel.Agent_Fetch_Demo(macAddresses);
        }
    }
    
    /// <summary>
    /// Notice client with insert, update, fetch by numeric id, and keyword list.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NoticeContractClient : System.ServiceModel.ClientBase<INoticeContract>, INoticeContract {
        
        public NoticeContractClient() {
        }
        
        public NoticeContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NoticeContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NoticeContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NoticeContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.Licensing.Notice Notice_Insert(string token, EltaTo.IWS.Licensing.Notice notice) {
            return base.Channel.Notice_Insert(token, notice);
        }
        
        public EltaTo.IWS.Licensing.Notice Notice_Update(string token, EltaTo.IWS.Licensing.Notice notice) {
            return base.Channel.Notice_Update(token, notice);
        }
        
        /// <summary>
        /// Notices are fetched by a long id, while license records are fetched by serial number or
        /// key.
        /// </summary>
        public EltaTo.IWS.Licensing.Notice Notice_Fetch(string token, long id) {
            return base.Channel.Notice_Fetch(token, id);
        }
        
        /// <summary>
        /// Same paging convention as the other list calls: index and count go out unchanged, and
        /// total comes back from the reply.
        /// </summary>
        public EltaTo.IWS.Licensing.Notice[] Notice_List(out int total, string token, int index, int count, string keyword) {
            return base.Channel.Notice_List(out total, token, index, count, keyword);
        }
    }
    
    /// <summary>
    /// Upgrade client. The two AmsUpgrade calls take a token; Upgrade_Test and Upgrade_Check do
    /// not, and they send a DirectoryInfo as their stage argument.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UpgradeContractClient : System.ServiceModel.ClientBase<IUpgradeContract>, IUpgradeContract {
        
        public UpgradeContractClient() {
        }
        
        public UpgradeContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UpgradeContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UpgradeContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UpgradeContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.Upgrading.ProductUpgrade_AMS AmsUpgrade_Edit(string token, EltaTo.IWS.Upgrading.ProductUpgrade_AMS product) {
            return base.Channel.AmsUpgrade_Edit(token, product);
        }
        
        /// <summary>
        /// Takes only a token, so the service decides which upgrade record is returned.
        /// </summary>
        public EltaTo.IWS.Upgrading.ProductUpgrade_AMS AmsUpgrade_Fetch(string token) {
            return base.Channel.AmsUpgrade_Fetch(token);
        }
        
        /// <summary>
        /// stage crosses the boundary as serialized data, so it names a path that is interpreted
        /// wherever the service runs, not on the caller's machine.
        /// </summary>
        public EltaTo.IWS.Upgrading.ProductUpgradeInstructions Upgrade_Test(System.IO.DirectoryInfo stage, bool server, bool player) {
            return base.Channel.Upgrade_Test(stage, server, player);
        }
        
        /// <summary>
        /// Same as Upgrade_Test, but the result is requested for a swSerialNo instead of the server
        /// and player flags.
        /// </summary>
        public EltaTo.IWS.Upgrading.ProductUpgradeInstructions Upgrade_Check(System.IO.DirectoryInfo stage, string swSerialNo) {
            return base.Channel.Upgrade_Check(stage, swSerialNo);
        }
    }
    
    /// <summary>
    /// DownloadableFile client: editing and fetching one file record, addressed by its name string.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DownloadableFileContractClient : System.ServiceModel.ClientBase<IDownloadableFileContract>, IDownloadableFileContract {
        
        public DownloadableFileContractClient() {
        }
        
        public DownloadableFileContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DownloadableFileContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadableFileContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadableFileContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// name and file are sent as separate arguments, so the key used to address the record is
        /// not taken from inside the file object by this proxy.
        /// </summary>
        public EltaTo.IWS.Common.DownloadableFile DownloadableFile_Edit(string token, string name, EltaTo.IWS.Common.DownloadableFile file) {
            return base.Channel.DownloadableFile_Edit(token, name, file);
        }
        
        public EltaTo.IWS.Common.DownloadableFile DownloadableFile_Fetch(string token, string name) {
            return base.Channel.DownloadableFile_Fetch(token, name);
        }
    }
}
