namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IChangeLogContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IChangeLogContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_FetchRespo" +
            "nse")]
        EltaTo.IWS.Common.Database.Data.ChangeLogRecord ChangeLog_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_ListRespon" +
            "se")]
        EltaTo.IWS.Common.Database.Data.ChangeLogRecord[] ChangeLog_List(out int total, string token, int index, int count, EltaTo.IWS.Common.Database.FilterParameters.ChangeLogFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IChangeLogContract/ChangeLog_DeleteRes" +
            "ponse")]
        void ChangeLog_Delete(string token, System.DateTime startDate, System.DateTime endDate);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.ICutContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ICutContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_List", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_ListResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.CutRecord[] Cut_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.CutFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_FetchResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.CutEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.CutRecord Cut_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_VerifyResponse")]
        void Cut_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_AddResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.CutEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.CutRecord Cut_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.CutRecord cut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_UpdateResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.CutEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.CutRecord Cut_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.CutRecord cut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_CoverArt", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_CoverArtRespo" +
            "nse")]
        void Cut_Update_CoverArt(string token, long[] cutIds, string coverArtMD5);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_AspectRatio", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_AspectRatioR" +
            "esponse")]
        void Cut_Update_AspectRatio(string token, long[] cutIds, EltaTo.Media.Generic.AspectRatio aspectRatio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_AudienceRating", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_AudienceRatin" +
            "gResponse")]
        void Cut_Update_AudienceRating(string token, long[] cutIds, EltaTo.Media.Generic.AudienceRating audienceRating);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_ReleaseDate", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_ReleaseDateRe" +
            "sponse")]
        void Cut_Update_ReleaseDate(string token, long[] cutIds, EltaTo.Media.Generic.ReleaseDate releaseDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_RunningTime", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Update_RunningTimeR" +
            "esponse")]
        void Cut_Update_RunningTime(string token, long[] cutIds, int runningTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/ICutContract/Cut_DeleteResponse")]
        void Cut_Delete(string token, long id);
    }
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IGenreContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IGenreContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IGenreContract/Genres_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IGenreContract/Genres_ListResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord[] Genres_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.GenreFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_FetchResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord Genre_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_VerifyResponse")]
        void Genre_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_AddResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord Genre_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord genre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_UpdateResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord Genre_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord genre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IGenreContract/Genre_DeleteResponse")]
        void Genre_Delete(string token, long id);
    }
}
