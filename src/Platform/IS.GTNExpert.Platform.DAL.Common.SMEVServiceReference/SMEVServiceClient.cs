using System;
using System.ServiceModel;
using System.Threading;

namespace IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference
{
    public class SMEVServiceClient : ClientBase<ISMEVService>
    {
        public SMEVServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SMEVServiceGISGMPInfo GetGisGmpInfo()
        {
            return WithoutContext(() => Channel.GetGisGmpInfo());
        }

        public void SetGisGmpInfo(SMEVServiceGISGMPInfo info)
        {
            WithoutContext<object>(() =>
            {
                Channel.SetGisGmpInfo(info);
                return null;
            });
        }

        /// <summary>
        /// Makes a call without the caller's synchronization context: Mono's HttpWebRequest goes on with
        /// its work there, so a call from the window's thread, which waits for the reply, would wait forever.
        /// </summary>
        internal static T WithoutContext<T>(Func<T> call)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
