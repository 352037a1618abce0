namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.alvotor.com/ams/2012/08", ConfigurationName="IWSVideoMetadataServerSvc.IIdentifyContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IIdentifyContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L2_Disc", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L2_DiscRespons" +
            "e")]
        EltaTo.Media.Video.VMediumBundle[] Identify_L2_Disc(string token, int limit, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L1_Disc", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L1_DiscRespons" +
            "e")]
        EltaTo.Media.Video.VMediumBundle[] Identify_L1_Disc(string token, int limit, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Fabricate_L1_Disc_Basic", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Fabricate_L1_Disc_BasicResp" +
            "onse")]
        EltaTo.Media.Video.VMediumBundle Fabricate_L1_Disc_Basic(string token, string volumeLabel, EltaTo.Media.Generic.MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, Alvotor.Utilities.MediaIDServices.DVD.Microsoft.MicrosoftDVDDisc msDisc, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Fabricate_L1_Disc_Advanced", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Fabricate_L1_Disc_Advance" +
            "dResponse")]
        EltaTo.Media.Video.VMediumBundle[] Fabricate_L1_Disc_Advanced(string token, int limit, string volumeLabel, EltaTo.Media.Generic.MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, Alvotor.Utilities.MediaIDServices.DVD.Microsoft.MicrosoftDVDDisc msDisc, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] ids, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Fabricate_Disc_Accepted", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Fabricate_Disc_AcceptedRes" +
            "ponse")]
        EltaTo.Media.Video.VMediumBundle Fabricate_Disc_Accepted(string token, EltaTo.Media.Video.VMediumBundle mediumBundle, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L2_ISO", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L2_ISOResponse" +
            "")]
        EltaTo.Media.Video.VMediumBundle[] Identify_L2_ISO(string token, int limit, string[] matchTitleEvery, EltaTo.Media.Generic.MediumKind matchKind, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L2_File", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L2_FileRes" +
            "ponse")]
        EltaTo.Media.Video.VMediumBundle[] Identify_L2_File(string token, int limit, string[] matchTitleEvery, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L1_ISOFile", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Identify_L1_ISOFileR" +
            "esponse")]
        EltaTo.Media.Video.VMediumBundle[] Identify_L1_ISOFile(string token, int limit, string[] matchTitleEvery, EltaTo.Media.Generic.MediumKind matchKind, bool movieGetsItsOwnSeries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Reidentify_Medium", ReplyAction="http://www.alvotor.com/ams/2012/08/IIdentifyContract/Reidentify_MediumRespo" +
            "nse")]
        EltaTo.Media.Video.VMediumBundle Reidentify_Medium(string token, IdentifyStrategy[] strategy, long vdbid, EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord[] discIds, string volumeLabel, EltaTo.Media.Generic.MediumKind kind, string regionIds, string suggestedTitle, string amazonDataSource, Alvotor.Utilities.MediaIDServices.DVD.Microsoft.MicrosoftDVDDisc msDisc, bool movieGetsItsOwnSeries);
    }
}
