// Stands in for the web server (IIS) that hosts the maker's WCF services with basicHttpBinding: serves
// SOAP 1.1 over HTTP, or HTTPS with the certificate it is given, on the address's port; with a login it
// answers a request without credentials with 401 and a Basic challenge (as IIS does; Mono's client
// sends credentials only then) and refuses wrong ones. The body's operation goes to a handler, whose
// exception becomes a SOAP fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Services
{
    /// <summary>
    /// Start opens a TcpListener and serves each connection on its own background thread through
    /// Serve. Serve wraps the stream in TLS when a certificate is set and lets ServeRequest handle
    /// a single request. Dispatch turns the SOAP body into the handler's answer or into a fault.
    /// </summary>
    public class SoapServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly Uri _address;
        private readonly Func<XElement, XElement> _handle;
        private readonly X509Certificate2 _certificate;
        private readonly string _credentials;

        private SoapServer(Uri address, Func<XElement, XElement> handle, X509Certificate2 certificate, string credentials)
        {
            _address = address;
            _handle = handle;
            _certificate = certificate;
            _credentials = credentials;
        }

        /// <summary>
        /// Listens on the address's port (loopback) in the background; login null means no credentials are asked.
        /// </summary>
        public static void Start(string address, Func<XElement, XElement> handle, X509Certificate2 certificate = null,
            string login = null, string password = null)
        {
            var uri = new Uri(address);
            var credentials = login == null ? null : Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));
            var server = new SoapServer(uri, handle, certificate, credentials);
            // The listener binds to loopback only, whatever host the address names, whereas IIS
            // listens on the addresses its site bindings give.
            var listener = new TcpListener(IPAddress.Loopback, uri.Port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => server.Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Listening at " + address);
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    stream.ReadTimeout = 60000;
                    if (_certificate != null)
                    {
                        var ssl = new SslStream(stream);
                        // Only TLS 1.2 is offered and no client certificate is asked for, whereas
                        // IIS accepts whichever protocol versions the operating system enables.
                        ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                        stream = ssl;
                    }
                    ServeRequest(stream);
                    stream.Dispose();
                }
            }
            catch (Exception)
            {
                // A client that went away, timed out or failed the handshake ends only its own connection.
            }
        }

        /// <summary>
        /// Reads one request and answers it; the connection then closes, so that no client reuses one
        /// that this server has timed out.
        /// </summary>
        private void ServeRequest(Stream stream)
        {
            var requestLine = ReadLine(stream);
            if (string.IsNullOrEmpty(requestLine))
            {
                return;
            }
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
            {
                var colon = line.IndexOf(':');
                headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string value;
            if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            }
            var body = ReadBody(stream, headers);
            var parts = requestLine.Split(' ');
            if (parts[0] != "POST" || parts[1].Split('?')[0] != _address.AbsolutePath)
            {
                Answer(stream, 404, "Not Found", "", null);
            }
            else if (_credentials != null && !(headers.TryGetValue("Authorization", out value) && value == "Basic " + _credentials))
            {
                Answer(stream, 401, "Unauthorized", "", "WWW-Authenticate: Basic realm=\"" + _address.Host + "\"\r\n");
            }
            else
            {
                var response = Dispatch(body, out var status);
                Answer(stream, status, status == 200 ? "OK" : "Internal Server Error", response, null);
            }
        }

        private string Dispatch(string request, out int status)
        {
            XElement content;
            try
            {
                var operation = XDocument.Parse(request).Root.Element(Soap + "Body").Elements().First();
                Console.WriteLine(DateTime.Now.ToString("s") + " " + _address.AbsolutePath + " " + operation.Name.LocalName);
                content = _handle(operation);
                status = 200;
            }
            catch (Exception ex)
            {
                // For an exception that is not a FaultException, WCF by default sends a generic
                // internal-error fault and hides the exception's text. Here the exception's
                // message and the code s:Client go to the client for any failure, a parse failure
                // included.
                content = new XElement(Soap + "Fault",
                    new XElement("faultcode", "s:Client"),
                    new XElement("faultstring", ex.Message));
                status = 500;
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", content));
            return envelope.ToString(SaveOptions.DisableFormatting);
        }

        private static void Answer(Stream stream, int status, string reason, string body, string extraHeaders)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            // Unlike IIS, which keeps HTTP/1.1 connections open by default, every answer here, 401
            // and 404 included, ends its connection.
            Write(stream, "HTTP/1.1 " + status + " " + reason + "\r\n" + extraHeaders +
                "Content-Type: text/xml; charset=utf-8\r\nConnection: close\r\nContent-Length: " + bytes.Length + "\r\n\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static void Write(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static string ReadBody(Stream stream, Dictionary<string, string> headers)
        {
            var body = new MemoryStream();
            string value;
            if (headers.TryGetValue("Transfer-Encoding", out value) && value.Equals("chunked", StringComparison.OrdinalIgnoreCase))
            {
                for (var size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16); size > 0; size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16))
                {
                    Copy(stream, body, size);
                    ReadLine(stream);
                }
                ReadLine(stream);
            }
            else if (headers.TryGetValue("Content-Length", out value))
            {
                Copy(stream, body, int.Parse(value));
            }
            return Encoding.UTF8.GetString(body.ToArray());
        }

        private static void Copy(Stream stream, Stream target, int count)
        {
            var buffer = new byte[8192];
            while (count > 0)
            {
                var read = stream.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (read <= 0)
                {
                    throw new IOException("Соединение закрыто");
                }
                target.Write(buffer, 0, read);
                count -= read;
            }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (var b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                {
                    return line.Length == 0 ? null : line.ToString();
                }
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return line.ToString();
        }
    }
}
