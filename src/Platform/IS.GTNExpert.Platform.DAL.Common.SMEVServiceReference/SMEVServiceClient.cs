using System.ServiceModel;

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
            return Channel.GetGisGmpInfo();
        }

        public void SetGisGmpInfo(SMEVServiceGISGMPInfo info)
        {
            Channel.SetGisGmpInfo(info);
        }
    }
}
