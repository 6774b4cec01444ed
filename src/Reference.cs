namespace IxvoDex {
    using System;
    
    
    public enum ServerResultConsts : int {
        
        Correct = 0,
        
        ConflictGuid = 1,
        
        ErrorDatabase = 2,
        
        ErrorService = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Microsoft.ServiceModel.Samples", ConfigurationName="GTNExpertServiceReference.IGTNExpertSyncService", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IGTNExpertSyncService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckVersion", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckVersionWCFSQLExceptionFau" +
            "lt", Name="WCFSQLException")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckVersionExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string CheckVersion(long inspectorate_Id, int inspectorateCode, string inspector, System.Nullable<int> dbVersion, System.Nullable<int> dbregionCode, System.Nullable<int> dbinspectorateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetMinVersion", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetMinVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetMinVersionWCFSQLExceptionFa" +
            "ult", Name="WCFSQLException")]
        long GetMinVersion(string tableName, long inspectorate_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/UploadPackage", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/UploadPackageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/UploadPackageWCFSQLExceptionF" +
            "ault", Name="WCFSQLException")]
        System.Collections.Generic.List<ServerResult> UploadPackage(string tableName, long inspectorate_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetPackage", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetPackageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetPackageWCFSQLExceptionFault" +
            "", Name="WCFSQLException")]
        void GetPackage(string tableName, long inspectorate_Id, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PrepareDownloadTable", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PrepareDownloadTableResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PrepareDownloadTableWCFSQ" +
            "LExceptionFault", Name="WCFSQLException")]
        int PrepareDownloadTable(string tableName, long inspectorate_Id, long minVersion, int inspectorateCode, bool isFull, bool regionOnly, byte[] lastTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadPackage", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadPackageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadPackageWCFSQLExcepti" +
            "onFault", Name="WCFSQLException")]
        byte[] DownloadPackage(string tableName, long inspectorate_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/UploadFinish", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/UploadFinishResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/UploadFinishWCFSQLException" +
            "Fault", Name="WCFSQLException")]
        bool UploadFinish(long inspectorate_Id, int inspectorateCode, string inspector, bool isCorrect);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadFinish", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadFinishResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadFinishWCFSQ" +
            "LExceptionFault", Name="WCFSQLException")]
        bool DownloadFinish(long inspectorate_Id, int inspectorateCode, string inspector, bool isCorrect, string errorText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/Ping", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PingWCFSQLExceptionFault" +
            "", Name="WCFSQLException")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetServiceVersion", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetServiceVersionRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetServiceVersionWCFSQLE" +
            "xceptionFault", Name="WCFSQLException")]
        string GetServiceVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetServiceFolder", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetServiceFolderResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetServiceFolderWCFS" +
            "QLExceptionFault", Name="WCFSQLException")]
        string GetServiceFolder();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetFileNames", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetFileNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetFileNamesWCFSQLExcep" +
            "tionFault", Name="WCFSQLException")]
        System.Collections.Generic.List<string> GetFileNames(string InspectorateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PrepareFile", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PrepareFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/PrepareFileWCFSQLExcepti" +
            "onFault", Name="WCFSQLException")]
        void PrepareFile(string fileName, string InspectorateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadPackageOfFile", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadPackageOfFileRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DownloadPackageOfFil" +
            "eWCFSQLExceptionFault", Name="WCFSQLException")]
        byte[] DownloadPackageOfFile();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DeleteDownloadedFile", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DeleteDownloadedFileR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/DeleteDownloadedFi" +
            "leWCFSQLExceptionFault", Name="WCFSQLException")]
        bool DeleteDownloadedFile(string fileName, string InspectorateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckFiles", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/CheckFilesWCFSQLExcepti" +
            "onFault", Name="WCFSQLException")]
        System.Collections.Generic.List<string> CheckFiles(System.Collections.Generic.List<string> startList, string InspectorateCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetPackageOfFile", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetPackageOfFileResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/GetPackageOfFileWCFS" +
            "QLExceptionFault", Name="WCFSQLException")]
        void GetPackageOfFile(byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/SaveFile", ReplyAction="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/SaveFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WCFSQLException), Action="http://Microsoft.ServiceModel.Samples/IGTNExpertSyncService/SaveFileWCFSQLExceptio" +
            "nFault", Name="WCFSQLException")]
        bool SaveFile(string filename, string InspectorateCode);
    }
}
