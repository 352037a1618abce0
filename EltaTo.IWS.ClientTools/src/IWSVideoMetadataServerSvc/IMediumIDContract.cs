namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IMediumIDContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMediumIDContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_ListRespo" +
            "nse")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord[] MediumID_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.IdFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_FetchRes" +
            "ponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord MediumID_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_AddRespons" +
            "e")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord MediumID_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_UpdateRes" +
            "ponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord MediumID_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumIDContract/MediumID_DeleteRe" +
            "sponse")]
        void MediumID_Delete(string token, long id);
    }
}
