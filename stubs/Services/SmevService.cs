// Stands in for the SMEV service (contract ISMEVService, endpoint BasicHttpBinding_ISMEVService): keeps
// the GIS GMP settings it is given (a value left out or nil keeps the stored one) and returns them,
// puts SMS into an outbox and marks the sent ones delivered when asked for statuses, and records
// requests to replace the GIS GMP certificate; all kept as files in its data folder (data/smev).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Services
{
    /// <summary>
    /// Handle runs every operation under one lock and rereads settings.xml or outbox.xml on each
    /// call, so the files, not memory, carry the state from one call to the next. Settings gives
    /// defaults until the first SetGisGmpInfo writes the file.
    /// </summary>
    public static class SmevService
    {
        private static readonly XNamespace Ns = "http://tempuri.org/";
        private static readonly XNamespace Info = "http://schemas.datacontract.org/2004/07/IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private const string Sent = "Отправлено";
        private static readonly object Lock = new object();
        private static string _folder;

        public static void Start(string address, string data)
        {
            _folder = Path.GetFullPath(Path.Combine(data, "smev"));
            Directory.CreateDirectory(_folder);
            SoapServer.Start(address, Handle);
        }

        private static XElement Handle(XElement request)
        {
            lock (Lock)
            {
                var name = request.Name.LocalName;
                var response = new XElement(Ns + (name + "Response"));
                switch (name)
                {
                    case "GetGisGmpInfo":
                        response.Add(new XElement(Ns + "GetGisGmpInfoResult", new XAttribute(XNamespace.Xmlns + "a", Info),
                            new XAttribute(XNamespace.Xmlns + "i", Xsi),
                            Settings().Elements().OrderBy(e => e.Name.LocalName, StringComparer.Ordinal)
                                .Select(e => new XElement(Info + e.Name.LocalName, e.Value))));
                        break;
                    case "SetGisGmpInfo":
                        var settings = Settings();
                        foreach (var value in request.Element(Ns + "info").Elements().Where(e => (string)e.Attribute(Xsi + "nil") != "true"))
                        {
                            settings.SetElementValue(value.Name.LocalName, value.Value);
                        }
                        settings.Save(Path.Combine(_folder, "settings.xml"));
                        break;
                    case "RequestReplaceGISGMPCertificate":
                        var thumbprint = (string)request.Element(Ns + "thumbprint");
                        if (string.IsNullOrWhiteSpace(thumbprint))
                        {
                            throw new ArgumentException("Не указан отпечаток нового сертификата.");
                        }
                        File.AppendAllText(Path.Combine(_folder, "certificate-requests.txt"), DateTime.Now + " " + thumbprint + Environment.NewLine);
                        response.Add(new XElement(Ns + (name + "Result"), "Запрос на замену ЭЦП для ГИС ГМП принят: " + thumbprint));
                        break;
                    case "SendSms":
                        var phone = (string)request.Element(Ns + "phone");
                        if (string.IsNullOrWhiteSpace(phone))
                        {
                            throw new ArgumentException("Не указан номер телефона.");
                        }
                        var outbox = Outbox();
                        var id = Guid.NewGuid().ToString();
                        outbox.Add(new XElement("sms", new XAttribute("id", id), new XAttribute("phone", phone),
                            new XAttribute("date", DateTime.Now), new XAttribute("state", Sent), (string)request.Element(Ns + "text")));
                        outbox.Save(Path.Combine(_folder, "outbox.xml"));
                        response.Add(new XElement(Ns + (name + "Result"), id));
                        break;
                    case "SmsRequestStatus":
                        outbox = Outbox();
                        var sent = outbox.Elements("sms").Where(e => (string)e.Attribute("state") == Sent).ToList();
                        sent.ForEach(e => e.SetAttributeValue("state", "Доставлено"));
                        outbox.Save(Path.Combine(_folder, "outbox.xml"));
                        response.Add(new XElement(Ns + (name + "Result"), sent.Count));
                        break;
                    default:
                        throw new InvalidOperationException("Операция не поддерживается: " + name);
                }
                return response;
            }
        }

        /// <summary>
        /// The stored settings; at first the service's own version and folders only.
        /// </summary>
        private static XElement Settings()
        {
            var file = Path.Combine(_folder, "settings.xml");
            if (File.Exists(file))
            {
                return XElement.Load(file);
            }
            return new XElement("settings",
                new XElement("ServiceVersion", typeof(SmevService).Assembly.GetName().Version.ToString()),
                new XElement("LogPath", Directory.CreateDirectory(Path.Combine(_folder, "logs")).FullName),
                new XElement("PhotocopyFolderPath", Directory.CreateDirectory(Path.Combine(_folder, "photocopies")).FullName),
                new XElement("IsSaveLog", "0"));
        }

        private static XElement Outbox()
        {
            var file = Path.Combine(_folder, "outbox.xml");
            return File.Exists(file) ? XElement.Load(file) : new XElement("outbox");
        }
    }
}
