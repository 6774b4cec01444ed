using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;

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
            return WithoutContext(() => Channel.Ping());
        }

        public string GetServiceVersion()
        {
            return WithoutContext(() => Channel.GetServiceVersion());
        }

        public string GetServiceFolder()
        {
            return WithoutContext(() => Channel.GetServiceFolder());
        }

        private static readonly object FirstCalls = new object();

        private static volatile bool _answered;

        /// <summary>
        /// Makes a call without the caller's synchronization context: Mono's HttpWebRequest goes on with
        /// its work there, so a call from the window's thread, which waits for the reply, would wait forever.
        /// Until a call has been answered, calls go one at a time: Mono makes the paths of its trusted
        /// certificates on the process's first certificate check, and a check on another thread at that
        /// moment can keep a half-made path, after which no certificate is trusted (TrustFailure).
        /// </summary>
        private static T WithoutContext<T>(Func<T> call)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                if (_answered)
                {
                    return call();
                }
                lock (FirstCalls)
                {
                    var result = call();
                    _answered = true;
                    return result;
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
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
