namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IL1DiscIDContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IL1DiscIDContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_ListRespons" +
            "e")]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord[] L1DiscID_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.IdFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_FetchRespon" +
            "se")]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord L1DiscID_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_AddRespons" +
            "e")]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord L1DiscID_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_UpdateRes" +
            "ponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord L1DiscID_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscIDContract/L1DiscID_DeleteRe" +
            "sponse")]
        void L1DiscID_Delete(string token, long id);
    }
}
