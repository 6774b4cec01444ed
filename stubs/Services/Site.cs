// Stands in for the public site's upload address (the program's EPGUUrl setting): takes the form
// field "request" of a POST, keeps each batch whose JSON parses as a file in its data folder
// (data/site) and answers with the acceptance text, or with 400 and the reason; GET lists the
// batches it holds as one JSON array.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Services
{
    /// <summary>
    /// Start binds an HttpListener and hands each request to Answer on the thread pool. Answer
    /// keeps a POSTed batch in data/site only after Field has taken the request field out of the
    /// form body and Check has found nothing wrong with it, and it serves GET from those same
    /// files.
    /// </summary>
    public static class Site
    {
        public const string Accepted = "The request was accepted";

        public static void Start(string address, string data)
        {
            var folder = Path.GetFullPath(Path.Combine(data, "site"));
            Directory.CreateDirectory(folder);
            var listener = new HttpListener();
            listener.Prefixes.Add(address.EndsWith("/") ? address : address + "/");
            listener.Start();
            Console.WriteLine("Site upload address: " + address + ", batches in " + folder);
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    // Each request on its own thread, so that a client that stalls holds up no other.
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try
                        {
                            Answer(context, folder);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("site: " + ex.Message);
                        }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        private static void Answer(HttpListenerContext context, string folder)
        {
            var request = context.Request;
            var status = 200;
            string text;
            if (request.HttpMethod == "GET")
            {
                var files = Directory.GetFiles(folder, "*.json").OrderBy(x => x, StringComparer.Ordinal);
                text = "[" + string.Join(",", files.Select(File.ReadAllText)) + "]";
            }
            else
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var json = Field(body, "request");
                var error = Check(request.ContentType, json);
                if (error == null)
                {
                    var name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".json";
                    File.WriteAllText(Path.Combine(folder, name), json, Encoding.UTF8);
                    Console.WriteLine("site: batch kept as " + name);
                    text = Accepted;
                }
                else
                {
                    status = 400;
                    text = "The request was rejected: " + error;
                    Console.WriteLine("site: " + text);
                }
            }
            var bytes = Encoding.UTF8.GetBytes(text);
            var response = context.Response;
            response.StatusCode = status;
            response.KeepAlive = false;
            response.ContentType = request.HttpMethod == "GET" ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static string Field(string body, string name)
        {
            foreach (var pair in body.Split('&'))
            {
                var eq = pair.IndexOf('=');
                if (eq > 0 && WebUtility.UrlDecode(pair.Substring(0, eq)) == name)
                {
                    return WebUtility.UrlDecode(pair.Substring(eq + 1));
                }
            }
            return null;
        }

        /// <summary>What is wrong with a batch, or null when it is one the site takes.</summary>
        private static string Check(string contentType, string json)
        {
            if (contentType == null || !contentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                return "the form is not application/x-www-form-urlencoded";
            }
            if (string.IsNullOrEmpty(json))
            {
                return "no field request";
            }
            object parsed;
            try
            {
                parsed = new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(json);
            }
            catch (Exception ex)
            {
                return "the JSON does not parse: " + ex.Message;
            }
            var batch = parsed as Dictionary<string, object>;
            if (batch == null)
            {
                return "the batch is not an object";
            }
            if (!(batch.TryGetValue("SecurityParameter", out var security) && security is string s && s.Length > 0))
            {
                return "no SecurityParameter";
            }
            foreach (var list in batch.Where(x => x.Key.StartsWith("request") && x.Key != "requestKCH1"))
            {
                if (list.Value != null && !(list.Value is object[]))
                {
                    return list.Key + " is not a list";
                }
            }
            return null;
        }
    }
}
