namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc
{
    
    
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
}
