namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IManagementContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IManagementContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IManagementContract/ImportDatabase_L1", ReplyAction="http://www.alvotor.com/ams/2012/08/IManagementContract/ImportDatabase_L1R" +
            "esponse")]
        void ImportDatabase_L1(string token, EltaTo.IWS.Common.Database.DBConfig l1Database, System.IO.DirectoryInfo l1ArtSource, System.Net.IPAddress l1ArtServerAddress, int l1ArtServerPort);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IManagementContract/ImportDatabase_L2", ReplyAction="http://www.alvotor.com/ams/2012/08/IManagementContract/ImportDatabase_L2R" +
            "esponse")]
        void ImportDatabase_L2(string token, EltaTo.IWS.Common.Database.DBConfig l2Database, int l2ArtServerPort, string l2ArtServerUserName, string l2ArtServerPassword);
    }
}
