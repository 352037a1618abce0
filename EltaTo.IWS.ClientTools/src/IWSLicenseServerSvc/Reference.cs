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
}
