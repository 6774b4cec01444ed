/*
 * Declares the WCF contract of the SMEV service: reading and writing the GIS GMP settings object,
 * a certificate replacement request by thumbprint, sending an SMS and an SMS status query.
 */
using System.ServiceModel;

namespace IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference
{
    /// <summary>
    /// Contract of the SMEV service (endpoint BasicHttpBinding_ISMEVService).
    /// </summary>
    [ServiceContract(ConfigurationName = "SMEVServiceReference.ISMEVService")]
    public interface ISMEVService
    {
        /// <summary>
        /// SMEVServiceClient calls this and SetGisGmpInfo inside WithoutContext.
        /// </summary>
        [OperationContract]
        SMEVServiceGISGMPInfo GetGisGmpInfo();

        [OperationContract]
        void SetGisGmpInfo(SMEVServiceGISGMPInfo info);

        [OperationContract]
        string RequestReplaceGISGMPCertificate(string thumbprint);

        [OperationContract]
        string SendSms(string phone, string text);

        [OperationContract]
        int SmsRequestStatus();
    }
}
