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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.ISignInContract")]
    public interface ISignInContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/GetAuthorizationToken", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/GetAuthorizationTokenResponse")]
        string GetAuthorizationToken();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/SignIn", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/SignInResponse")]
        bool SignIn(out EltaTo.IWS.Common.Database.Data.EmployeeRecord employee, out EltaTo.IWS.Common.Database.Data.CustomerRecord customer, string userId, string token, string hash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/ChangePassword", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/ChangePasswordResponse")]
        void ChangePassword(string token, string userId, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISignInContract/SignOut", ReplyAction="http://www.alvotor.com/ams/2012/08/ISignInContract/SignOutResponse")]
        void SignOut(string token);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.ISeriesContract")]
    public interface ISeriesContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_List", ReplyAction="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_ListResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord[] Series_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.SeriesFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_FetchResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord Series_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_VerifyResponse")]
        void Series_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_AddResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord Series_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord series);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_UpdateResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord Series_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord series);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/ISeriesContract/Series_DeleteResponse")]
        void Series_Delete(string token, long id);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IProgramContract")]
    public interface IProgramContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_ListResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ProgramRecord[] Program_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ProgramFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_FetchResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord Program_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_VerifyResponse")]
        void Program_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_AddResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord Program_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord program);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_UpdateResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord Program_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.ProgramEXRecord program);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update_Season", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update_SeasonResponse")]
        void Program_Update_Season(string token, long[] programIds, float season);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update_Genres", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update_GenresResponse")]
        void Program_Update_Genres(string token, long[] programIds, EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord[] genres, bool clear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update_Participants", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Update_ParticipantsResponse")]
        void Program_Update_Participants(string token, long[] programIds, EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord[] participants, bool clear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IProgramContract/Program_DeleteResponse")]
        void Program_Delete(string token, long id);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IParticipantContract")]
    public interface IParticipantContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participants_List", ReplyAction="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participants_ListResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord[] Participants_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ParticipantFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_Fetch", ReplyAction="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_FetchResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord Participant_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_Verify", ReplyAction="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_VerifyResponse")]
        void Participant_Verify(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_Add", ReplyAction="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_AddResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord Participant_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord participant);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_Update", ReplyAction="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_UpdateResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantEXRecord))]
        EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord Participant_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord participant);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_Delete", ReplyAction="http://www.alvotor.com/ams/2012/08/IParticipantContract/Participant_DeleteResponse")]
        void Participant_Delete(string token, long id);
    }
    
#pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IToImportContract")]
    public interface IToImportContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_List", ReplyAction="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_ListResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord[] ToImport_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ToImportFilterParameters filterParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_Fetch", ReplyAction="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_FetchResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Fetch(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_Add", ReplyAction="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_AddResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord toImport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_Update", ReplyAction="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_UpdateResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord toImport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_Delete", ReplyAction="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_DeleteResponse")]
        void ToImport_Delete(string token, long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_Find", ReplyAction="http://www.vendor.example/ams/2012/08/IToImportContract/ToImport_FindResponse")]
        EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Find(string token, EltaTo.Media.Generic.MediumKind mediumKind, string fusionIDv1, string fusionIDv3, string microsoftID);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentifyStrategy", Namespace="http://schemas.datacontract.org/2004/07/EltaTo.IWS.VideoMetadataServer.Core.WCF." +
        "Contracts")]
    public enum IdentifyStrategy {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FromLevel2_UsingDatabaseID = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FromLevel2_UsingDiscIDs = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FromLevel1_UsingDatabaseID = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FromLevel1_UsingDiscIDs = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FabricatingLevel1_UsingDiscIDs = 4,
    }
#pragma warning restore 1591
}
