namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CutContractClient : System.ServiceModel.ClientBase<ICutContract>, ICutContract {
        
        public CutContractClient() {
        }
        
        public CutContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CutContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CutContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CutContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.CutRecord[] Cut_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.CutFilterParameters filterParams) {
            return base.Channel.Cut_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.CutRecord Cut_Fetch(string token, long id) {
            return base.Channel.Cut_Fetch(token, id);
        }
        
        public void Cut_Verify(string token, long id) {
            base.Channel.Cut_Verify(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.CutRecord Cut_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.CutRecord cut) {
            return base.Channel.Cut_Add(token, cut);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.CutRecord Cut_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.CutRecord cut) {
            return base.Channel.Cut_Update(token, cut);
        }
        
        public void Cut_Update_CoverArt(string token, long[] cutIds, string coverArtMD5) {
            base.Channel.Cut_Update_CoverArt(token, cutIds, coverArtMD5);
        }
        
        public void Cut_Update_AspectRatio(string token, long[] cutIds, EltaTo.Media.Generic.AspectRatio aspectRatio) {
            base.Channel.Cut_Update_AspectRatio(token, cutIds, aspectRatio);
        }
        
        public void Cut_Update_AudienceRating(string token, long[] cutIds, EltaTo.Media.Generic.AudienceRating audienceRating) {
            base.Channel.Cut_Update_AudienceRating(token, cutIds, audienceRating);
        }
        
        public void Cut_Update_ReleaseDate(string token, long[] cutIds, EltaTo.Media.Generic.ReleaseDate releaseDate) {
            base.Channel.Cut_Update_ReleaseDate(token, cutIds, releaseDate);
        }
        
        public void Cut_Update_RunningTime(string token, long[] cutIds, int runningTime) {
            base.Channel.Cut_Update_RunningTime(token, cutIds, runningTime);
        }
        
        public void Cut_Delete(string token, long id) {
            base.Channel.Cut_Delete(token, id);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MediumContractClient : System.ServiceModel.ClientBase<IMediumContract>, IMediumContract {
        
        public MediumContractClient() {
        }
        
        public MediumContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MediumContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MediumContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MediumContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumRecord[] Medium_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.MediumFilterParameters filterParams) {
            return base.Channel.Medium_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_Fetch(string token, long id) {
            return base.Channel.Medium_Fetch(token, id);
        }
        
        public void Medium_Verify(string token, long id) {
            base.Channel.Medium_Verify(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord medium) {
            return base.Channel.Medium_Add(token, medium);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord medium) {
            return base.Channel.Medium_Update(token, medium);
        }
        
        public void Medium_Update_CoverArt(string token, long[] mediumIds, string coverArtMD5) {
            base.Channel.Medium_Update_CoverArt(token, mediumIds, coverArtMD5);
        }
        
        public void Medium_Update_DiscCount(string token, long[] mediumIds, int discCount) {
            base.Channel.Medium_Update_DiscCount(token, mediumIds, discCount);
        }
        
        public void Medium_Delete(string token, long id) {
            base.Channel.Medium_Delete(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord[] Medium_Find(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord[] ids) {
            return base.Channel.Medium_Find(out total, token, index, count, ids);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumEXRecord Medium_AddIds(string token, long id, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord[] ids) {
            return base.Channel.Medium_AddIds(token, id, ids);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class L1DiscContractClient : System.ServiceModel.ClientBase<IL1DiscContract>, IL1DiscContract {
        
        public L1DiscContractClient() {
        }
        
        public L1DiscContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public L1DiscContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public L1DiscContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public L1DiscContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscRecord[] L1Disc_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.L1DiscFilterParameters filterParams) {
            return base.Channel.L1Disc_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord L1Disc_Fetch(string token, long id) {
            return base.Channel.L1Disc_Fetch(token, id);
        }
        
        public void L1Disc_Verify(string token, long id) {
            base.Channel.L1Disc_Verify(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord L1Disc_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord l1Disc) {
            return base.Channel.L1Disc_Add(token, l1Disc);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord L1Disc_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord l1Disc) {
            return base.Channel.L1Disc_Update(token, l1Disc);
        }
        
        public void L1Disc_Delete(string token, long id) {
            base.Channel.L1Disc_Delete(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscEXRecord[] L1Disc_Find(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord[] ids) {
            return base.Channel.L1Disc_Find(out total, token, index, count, ids);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MediumIDContractClient : System.ServiceModel.ClientBase<IMediumIDContract>, IMediumIDContract {
        
        public MediumIDContractClient() {
        }
        
        public MediumIDContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MediumIDContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MediumIDContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MediumIDContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord[] MediumID_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.IdFilterParameters filterParams) {
            return base.Channel.MediumID_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord MediumID_Fetch(string token, long id) {
            return base.Channel.MediumID_Fetch(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord MediumID_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord id) {
            return base.Channel.MediumID_Add(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord MediumID_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord id) {
            return base.Channel.MediumID_Update(token, id);
        }
        
        public void MediumID_Delete(string token, long id) {
            base.Channel.MediumID_Delete(token, id);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class L1DiscIDContractClient : System.ServiceModel.ClientBase<IL1DiscIDContract>, IL1DiscIDContract {
        
        public L1DiscIDContractClient() {
        }
        
        public L1DiscIDContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public L1DiscIDContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public L1DiscIDContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public L1DiscIDContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord[] L1DiscID_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.IdFilterParameters filterParams) {
            return base.Channel.L1DiscID_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord L1DiscID_Fetch(string token, long id) {
            return base.Channel.L1DiscID_Fetch(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord L1DiscID_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord id) {
            return base.Channel.L1DiscID_Add(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord L1DiscID_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord id) {
            return base.Channel.L1DiscID_Update(token, id);
        }
        
        public void L1DiscID_Delete(string token, long id) {
            base.Channel.L1DiscID_Delete(token, id);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ToImportContractClient : System.ServiceModel.ClientBase<IToImportContract>, IToImportContract {
        
        public ToImportContractClient() {
        }
        
        public ToImportContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ToImportContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ToImportContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ToImportContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord[] ToImport_List(out int total, string token, int index, int count, EltaTo.IWS.VideoMetadata.Database.FilterParameters.ToImportFilterParameters filterParams) {
            return base.Channel.ToImport_List(out total, token, index, count, filterParams);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Fetch(string token, long id) {
            return base.Channel.ToImport_Fetch(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Add(string token, EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord toImport) {
            return base.Channel.ToImport_Add(token, toImport);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Update(string token, EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord toImport) {
            return base.Channel.ToImport_Update(token, toImport);
        }
        
        public void ToImport_Delete(string token, long id) {
            base.Channel.ToImport_Delete(token, id);
        }
        
        public EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord ToImport_Find(string token, EltaTo.Media.Generic.MediumKind mediumKind, string fusionIDv1, string fusionIDv3, string microsoftID) {
            return base.Channel.ToImport_Find(token, mediumKind, fusionIDv1, fusionIDv3, microsoftID);
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IdentifyContractClient : System.ServiceModel.ClientBase<IIdentifyContract>, IIdentifyContract {
        
        public IdentifyContractClient() {
        }
        
        public IdentifyContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IdentifyContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IdentifyContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IdentifyContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EltaTo.Media.Video.VMediumBundle[] Identify_L2_Disc(string token, int limit, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries) {
            return base.Channel.Identify_L2_Disc(token, limit, ids, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle[] Identify_L1_Disc(string token, int limit, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries) {
            return base.Channel.Identify_L1_Disc(token, limit, ids, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle Fabricate_L1_Disc_Basic(string token, string volumeLabel, EltaTo.Media.Generic.MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, Alvotor.Utilities.MediaIDServices.DVD.Microsoft.MicrosoftDVDDisc msDisc, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries) {
            return base.Channel.Fabricate_L1_Disc_Basic(token, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc, ids, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle[] Fabricate_L1_Disc_Advanced(string token, int limit, string volumeLabel, EltaTo.Media.Generic.MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, Alvotor.Utilities.MediaIDServices.DVD.Microsoft.MicrosoftDVDDisc msDisc, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries) {
            return base.Channel.Fabricate_L1_Disc_Advanced(token, limit, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc, ids, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle Fabricate_Disc_Accepted(string token, EltaTo.Media.Video.VMediumBundle mediumBundle, bool movieGetsItsOwnSeries) {
            return base.Channel.Fabricate_Disc_Accepted(token, mediumBundle, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle[] Identify_L2_ISO(string token, int limit, string[] matchTitleEvery, EltaTo.Media.Generic.MediumKind matchKind, bool movieGetsItsOwnSeries) {
            return base.Channel.Identify_L2_ISO(token, limit, matchTitleEvery, matchKind, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle[] Identify_L2_File(string token, int limit, string[] matchTitleEvery, bool movieGetsItsOwnSeries) {
            return base.Channel.Identify_L2_File(token, limit, matchTitleEvery, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle[] Identify_L1_ISOFile(string token, int limit, string[] matchTitleEvery, EltaTo.Media.Generic.MediumKind matchKind, bool movieGetsItsOwnSeries) {
            return base.Channel.Identify_L1_ISOFile(token, limit, matchTitleEvery, matchKind, movieGetsItsOwnSeries);
        }
        
        public EltaTo.Media.Video.VMediumBundle Reidentify_Medium(string token, IdentifyStrategy[] strategy, long vdbid, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] discIds, string volumeLabel, EltaTo.Media.Generic.MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, Alvotor.Utilities.MediaIDServices.DVD.Microsoft.MicrosoftDVDDisc msDisc, bool movieGetsItsOwnSeries) {
            return base.Channel.Reidentify_Medium(token, strategy, vdbid, discIds, volumeLabel, kind, regionIds, suggestedTitle, amazonDataSource, msDisc, movieGetsItsOwnSeries);
        }
    }
}
