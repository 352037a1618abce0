namespace EltaTo.IWS.ClientTools.IWSLicenseServerSvc {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IAgentContract")]
    public interface IAgentContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Fetch_License", ReplyAction="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Fetch_LicenseResponse")]
        EltaTo.IWS.Licensing.License Agent_Fetch_License(string hwSerialNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Generate_License", ReplyAction="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Generate_LicenseResponse")]
        EltaTo.IWS.Licensing.License Agent_Generate_License(string token, EltaTo.IWS.Licensing.License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Fetch_Notices", ReplyAction="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Fetch_NoticesResponse")]
        EltaTo.IWS.Licensing.Notice[] Agent_Fetch_Notices(out int total, int index, int count, string swSerialNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Fetch_Demo", ReplyAction="http://www.alvotor.com/ams/2012/08/IAgentContract/Agent_Fetch_DemoResponse")]
        EltaTo.IWS.Licensing.License Agent_Fetch_Demo(string[] macAddresses);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IChangeLogContract")]
    public interface IChangeLogContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_FetchResponse")]
        EltaTo.IWS.Common.Database.Data.ChangeLogRecord ChangeLog_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_ListResponse")]
        EltaTo.IWS.Common.Database.Data.ChangeLogRecord[] ChangeLog_List(out int total, string token, int index, int count, EltaTo.IWS.Common.Database.FilterParameters.ChangeLogFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_DeleteResponse")]
        void ChangeLog_Delete(string token, System.DateTime startDate, System.DateTime endDate);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.ICustomerContract")]
    public interface ICustomerContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_InsertResponse")]
        EltaTo.IWS.Common.Database.Data.CustomerRecord Customer_Insert(string token, EltaTo.IWS.Common.Database.Data.CustomerRecord customer, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_UpdateResponse")]
        EltaTo.IWS.Common.Database.Data.CustomerRecord Customer_Update(string token, EltaTo.IWS.Common.Database.Data.CustomerRecord customer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_FetchResponse")]
        EltaTo.IWS.Common.Database.Data.CustomerRecord Customer_Fetch(string token, string customerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_List", ReplyAction="http://www.alvotor.com/ams/2012/08/ICustomerContract/Customer_ListResponse")]
        EltaTo.IWS.Common.Database.Data.CustomerRecord[] Customer_List(out int total, string token, int index, int count, string keyword);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IDownloadableFileContract")]
    public interface IDownloadableFileContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDownloadableFileContract/DownloadableFile_Edit", ReplyAction="http://www.alvotor.com/ams/2012/08/IDownloadableFileContract/DownloadableFile_EditResponse")]
        EltaTo.IWS.Common.DownloadableFile DownloadableFile_Edit(string token, string name, EltaTo.IWS.Common.DownloadableFile file);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDownloadableFileContract/DownloadableFile_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IDownloadableFileContract/DownloadableFile_FetchResponse")]
        EltaTo.IWS.Common.DownloadableFile DownloadableFile_Fetch(string token, string name);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IDriverLicenseContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IDriverLicenseContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_InsertRespon" +
            "se")]
        EltaTo.IWS.Licensing.DriverLicense DriverLicense_Insert(string token, EltaTo.IWS.Licensing.DriverLicense license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_UpdateRespon" +
            "se")]
        EltaTo.IWS.Licensing.DriverLicense DriverLicense_Update(string token, EltaTo.IWS.Licensing.DriverLicense license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Fetch_Softw" +
            "areKey", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Fetch_Softw" +
            "areKeyResponse")]
        EltaTo.IWS.Licensing.DriverLicense DriverLicense_Fetch_SoftwareKey(string token, string softwareKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_ListRespon" +
            "se")]
        EltaTo.IWS.Licensing.DriverLicense[] DriverLicense_List(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.DriverLicenseFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_List_ForC" +
            "ustomer", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_List_ForC" +
            "ustomerResponse")]
        EltaTo.IWS.Licensing.DriverLicense[] DriverLicense_List_ForCustomer(out int total, string token, int index, int count, string customerId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Generate" +
            "AvailableSoftwareKey", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Generate" +
            "AvailableSoftwareKeyResponse")]
        string DriverLicense_GenerateAvailableSoftwareKey(string token, string prefix);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Generate" +
            "AndReturnSoftwareKeys", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Generate" +
            "AndReturnSoftwareKeysResponse")]
        string[] DriverLicense_GenerateAndReturnSoftwareKeys(string token, string productName, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_List_Unre" +
            "deemedSoftwareKeys", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_List_Unre" +
            "deemedSoftwareKeysResponse")]
        string[] DriverLicense_List_UnredeemedSoftwareKeys(string token, string productName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_Stats", ReplyAction="http://www.alvotor.com/ams/2012/08/IDriverLicenseContract/DriverLicense_StatsRespo" +
            "nse")]
        EltaTo.IWS.Licensing.DriverLicenseStatistics DriverLicense_Stats(string token, string productName);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IEmployeeContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IEmployeeContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_InsertRespons" +
            "e")]
        EltaTo.IWS.Common.Database.Data.EmployeeRecord Employee_Insert(string token, EltaTo.IWS.Common.Database.Data.EmployeeRecord employee, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_UpdateRespons" +
            "e")]
        EltaTo.IWS.Common.Database.Data.EmployeeRecord Employee_Update(string token, EltaTo.IWS.Common.Database.Data.EmployeeRecord employee);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_FetchRespo" +
            "nse")]
        EltaTo.IWS.Common.Database.Data.EmployeeRecord Employee_Fetch(string token, string employeeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IEmployeeContract/Employee_ListRespon" +
            "se")]
        EltaTo.IWS.Common.Database.Data.EmployeeRecord[] Employee_List(out int total, string token, int index, int count);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.ILicenseContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILicenseContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_InsertResponse")]
        EltaTo.IWS.Licensing.License License_Insert(string token, EltaTo.IWS.Licensing.License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_UpdateResponse")]
        EltaTo.IWS.Licensing.License License_Update(string token, EltaTo.IWS.Licensing.License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_Fetch_SwSN", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_Fetch_SwSNRespons" +
            "e")]
        EltaTo.IWS.Licensing.License License_Fetch_SwSN(string token, string swSerialNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_List", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_ListResponse")]
        EltaTo.IWS.Licensing.License[] License_List(out int total, string token, int index, int count, string keyword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_List_ForCustomer", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseContract/License_List_ForCustomerRe" +
            "sponse")]
        EltaTo.IWS.Licensing.License[] License_List_ForCustomer(out int total, string token, int index, int count, string customerId);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.ILicenseRequestHistoryContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILicenseRequestHistoryContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_InsertResponse")]
        void LicenseRequestHistory_Insert(string token, EltaTo.IWS.Licensing.LicenseRequestHistoryEntry entry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_List", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_ListResponse")]
        EltaTo.IWS.Licensing.LicenseRequestHistoryEntry[] LicenseRequestHistory_List(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.LicenseRequestHistoryFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_ListSuspicious", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_ListSuspiciousResponse")]
        EltaTo.IWS.Licensing.LicenseRequestHistorySuspiciousEntry[] LicenseRequestHistory_ListSuspicious(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.LicenseRequestHistoryFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/ILicenseRequestHistoryContract/LicenseRequestHis" +
            "tory_DeleteResponse")]
        void LicenseRequestHistory_Delete(string token, System.DateTime startDate, System.DateTime endDate);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.INoticeContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface INoticeContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_InsertResponse")]
        EltaTo.IWS.Licensing.Notice Notice_Insert(string token, EltaTo.IWS.Licensing.Notice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_UpdateResponse")]
        EltaTo.IWS.Licensing.Notice Notice_Update(string token, EltaTo.IWS.Licensing.Notice notice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_FetchResponse")]
        EltaTo.IWS.Licensing.Notice Notice_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_List", ReplyAction="http://www.alvotor.com/ams/2012/08/INoticeContract/Notice_ListResponse")]
        EltaTo.IWS.Licensing.Notice[] Notice_List(out int total, string token, int index, int count, string keyword);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IOMSLicenseContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IOMSLicenseContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_InsertRespo" +
            "nse")]
        EltaTo.IWS.Licensing.OMSLicense OMSLicense_Insert(string token, EltaTo.IWS.Licensing.OMSLicense license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_UpdateRespo" +
            "nse")]
        EltaTo.IWS.Licensing.OMSLicense OMSLicense_Update(string token, EltaTo.IWS.Licensing.OMSLicense license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_Fetch_HwSN", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_Fetch_HwSNR" +
            "esponse")]
        EltaTo.IWS.Licensing.OMSLicense OMSLicense_Fetch_HwSN(string token, string hwSerialNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_ListResp" +
            "onse")]
        EltaTo.IWS.Licensing.OMSLicense[] OMSLicense_List(out int total, string token, int index, int count, string keyword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_List_ForCustomer", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseContract/OMSLicense_List_F" +
            "orCustomerResponse")]
        EltaTo.IWS.Licensing.OMSLicense[] OMSLicense_List_ForCustomer(out int total, string token, int index, int count, string customerId);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IOMSLicenseV2Contract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IOMSLicenseV2Contract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_Insert", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_Inse" +
            "rtResponse")]
        EltaTo.IWS.Licensing.OMSLicenseV2 OMSLicenseV2_Insert(string token, EltaTo.IWS.Licensing.OMSLicenseV2 license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_Upda" +
            "teResponse")]
        EltaTo.IWS.Licensing.OMSLicenseV2 OMSLicenseV2_Update(string token, EltaTo.IWS.Licensing.OMSLicenseV2 license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_Fetch_SwSN", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_Fe" +
            "tch_SwSNResponse")]
        EltaTo.IWS.Licensing.OMSLicenseV2 OMSLicenseV2_Fetch_SwSN(string token, string swSerialNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_List" +
            "Response")]
        EltaTo.IWS.Licensing.OMSLicenseV2[] OMSLicenseV2_List(out int total, string token, int index, int count, EltaTo.IWS.Licensing.Database.FilterParameters.OMSLicenseV2FilterParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_BulkImport" +
            "", ReplyAction="http://www.alvotor.com/ams/2012/08/IOMSLicenseV2Contract/OMSLicenseV2_BulkImport" +
            "Response")]
        string OMSLicenseV2_BulkImport(string token, EltaTo.IWS.Licensing.OMSLicenseV2[] licenses);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.ISignInContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISignInContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/GetAuthorizationToken", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/GetAuthorizationTokenRespon" +
            "se")]
        string GetAuthorizationToken();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/SignIn", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/SignInResponse")]
        bool SignIn(out EltaTo.IWS.Common.Database.Data.EmployeeRecord employee, out EltaTo.IWS.Common.Database.Data.CustomerRecord customer, string userId, string token, string hash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/ChangePassword", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/ChangePasswordResponse")]
        void ChangePassword(string token, string userId, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/SignOut", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/SignOutResponse")]
        void SignOut(string token);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSLicenseServerSvc.IUpgradeContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IUpgradeContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IUpgradeContract/AmsUpgrade_Edit", ReplyAction="http://www.alvotor.com/ams/2012/08/IUpgradeContract/AmsUpgrade_EditResponse" +
            "")]
        EltaTo.IWS.Upgrading.ProductUpgrade_AMS AmsUpgrade_Edit(string token, EltaTo.IWS.Upgrading.ProductUpgrade_AMS product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IUpgradeContract/AmsUpgrade_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IUpgradeContract/AmsUpgrade_FetchRespo" +
            "nse")]
        EltaTo.IWS.Upgrading.ProductUpgrade_AMS AmsUpgrade_Fetch(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IUpgradeContract/Upgrade_Test", ReplyAction="http://www.alvotor.com/ams/2012/08/IUpgradeContract/Upgrade_TestResponse")]
        EltaTo.IWS.Upgrading.ProductUpgradeInstructions Upgrade_Test(System.IO.DirectoryInfo stage, bool server, bool player);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IUpgradeContract/Upgrade_Check", ReplyAction="http://www.alvotor.com/ams/2012/08/IUpgradeContract/Upgrade_CheckResponse" +
            "")]
        EltaTo.IWS.Upgrading.ProductUpgradeInstructions Upgrade_Check(System.IO.DirectoryInfo stage, string swSerialNo);
    }
}
