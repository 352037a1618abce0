namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IMediumContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMediumContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_ListResponse" +
            "")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumRecord[] Medium_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.MediumFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_FetchResponse" +
            "")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_VerifyRespons" +
            "e")]
        void Medium_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_AddResponse" +
            "")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord medium);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_UpdateRespon" +
            "se")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord medium);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Update_CoverArt", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Update_CoverArtR" +
            "esponse")]
        void Medium_Update_CoverArt(string token, long[] mediumIds, string coverArtMD5);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Update_DiscCount", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Update_DiscCountR" +
            "esponse")]
        void Medium_Update_DiscCount(string token, long[] mediumIds, int discCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_DeleteRespons" +
            "e")]
        void Medium_Delete(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_Find", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_FindResponse" +
            "")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord[] Medium_Find(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_AddIds", ReplyAction="http://www.alvotor.com/ams/2012/08/IMediumContract/Medium_AddIdsResp" +
            "onse")]
        EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_AddIds(string token, long id, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord[] ids);
    }
}
