namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IL1DiscContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IL1DiscContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_ListResponse" +
            "")]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscRecord[] L1Disc_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.L1DiscFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_FetchResponse" +
            "")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord L1Disc_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_VerifyRespons" +
            "e")]
        void L1Disc_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_AddResponse" +
            "")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord L1Disc_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord l1Disc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_UpdateRespon" +
            "se")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord L1Disc_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord l1Disc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_DeleteRespo" +
            "nse")]
        void L1Disc_Delete(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_Find", ReplyAction="http://www.alvotor.com/ams/2012/08/IL1DiscContract/L1Disc_FindResponse" +
            "")]
        EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord[] L1Disc_Find(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord[] ids);
    }
}
