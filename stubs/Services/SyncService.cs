// Stands in for the sync service (contract IGTNExpertSyncService, endpoint
// WSHttpBinding_IGTNExpertSyncService): over TLS, and only for the login and password it was started
// with, answers Ping, its version and its folder (data folder/sync), the operations the program calls.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace Services
{
    public static class SyncService
    {
        private static readonly XNamespace Ns = "http://Microsoft.ServiceModel.Samples";
        private static string _folder;

        public static void Start(string address, string data, string certificate, string login, string password)
        {
            _folder = Path.GetFullPath(Path.Combine(data, "sync"));
            Directory.CreateDirectory(_folder);
            SoapServer.Start(address, Handle, new X509Certificate2(certificate, ""), login, password);
        }

        private static XElement Handle(XElement request)
        {
            object result;
            switch (request.Name.LocalName)
            {
                case "Ping":
                    result = true;
                    break;
                case "GetServiceVersion":
                    result = typeof(SyncService).Assembly.GetName().Version.ToString();
                    break;
                case "GetServiceFolder":
                    result = _folder;
                    break;
                default:
                    throw new InvalidOperationException("Операция не поддерживается: " + request.Name.LocalName);
            }
            var name = request.Name.LocalName;
            return new XElement(Ns + (name + "Response"), new XElement(Ns + (name + "Result"), result));
        }
    }
}
