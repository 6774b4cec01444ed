/*
 * Calls the SMEV service over WCF with the platform reference's ISMEVService contract. Each of the
 * four operations passes its channel call as a delegate to the platform client's static
 * WithoutContext and returns whatever that gives back.
 */
using System.ServiceModel;
using IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference;

namespace IS.GTNExpert.DAL.Common.SMEVServiceReference
{
    /// <summary>
    /// Client of the SMEV service for the DAL; shares the platform reference's contract and data types.
    /// </summary>
    public class SMEVServiceClient : ClientBase<ISMEVService>
    {
        /// <summary>
        /// endpointConfigurationName picks a client endpoint from the application configuration,
        /// and remoteAddress replaces the address given there.
        /// </summary>
        public SMEVServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public SMEVServiceGISGMPInfo GetGisGmpInfo()
        {
            return Platform.DAL.Common.SMEVServiceReference.SMEVServiceClient.WithoutContext(() => Channel.GetGisGmpInfo());
        }

        public string RequestReplaceGISGMPCertificate(string thumbprint)
        {
            return Platform.DAL.Common.SMEVServiceReference.SMEVServiceClient.WithoutContext(() => Channel.RequestReplaceGISGMPCertificate(thumbprint));
        }

        public string SendSms(string phone, string text)
        {
            return Platform.DAL.Common.SMEVServiceReference.SMEVServiceClient.WithoutContext(() => Channel.SendSms(phone, text));
        }

        public int SmsRequestStatus()
        {
            return Platform.DAL.Common.SMEVServiceReference.SMEVServiceClient.WithoutContext(() => Channel.SmsRequestStatus());
        }
    }
}
