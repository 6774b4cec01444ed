using System.Runtime.Serialization;
using System.ServiceModel;

namespace IxvoDex
{
    /// <summary>
    /// Client of the sync service (contract IGTNExpertSyncService in Reference.cs).
    /// </summary>
    public class GTNExpertSyncServiceClient : ClientBase<IGTNExpertSyncService>
    {
        /// <summary>
        /// The endpoint's binding comes from App.config. Plain HTTP(S) channels carry no session,
        /// so the contract's session requirement is relaxed; the calls made here keep no state
        /// between them.
        /// </summary>
        public GTNExpertSyncServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
            Endpoint.Contract.SessionMode = SessionMode.Allowed;
        }

        public bool Ping()
        {
            return Channel.Ping();
        }

        public string GetServiceVersion()
        {
            return Channel.GetServiceVersion();
        }

        public string GetServiceFolder()
        {
            return Channel.GetServiceFolder();
        }
    }

    /// <summary>
    /// Fault detail of the sync service's database errors.
    /// </summary>
    [DataContract(Namespace = "http://Microsoft.ServiceModel.Samples")]
    public class WCFSQLException
    {
    }

    /// <summary>
    /// Result row of UploadPackage.
    /// </summary>
    [DataContract(Namespace = "http://Microsoft.ServiceModel.Samples")]
    public class ServerResult
    {
    }
}
