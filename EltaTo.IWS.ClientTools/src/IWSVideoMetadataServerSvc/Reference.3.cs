#pragma warning disable 1591

namespace EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc {
    
    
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
}

#pragma warning restore 1591
