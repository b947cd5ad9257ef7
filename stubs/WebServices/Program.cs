// Stand-in for the web services the program calls: a small local server on 127.0.0.1 that answers
// the product server, content package, cloud licence, logger and alerts calls from its own data
// folder and records what it receives. It is not the real service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Torriro.Stubs.WebServices
{
    /// <summary>
    /// Serves one request at a time on 127.0.0.1. A .svc POST goes to Soap, and any other path goes
    /// to the first of its segments that names a known command. Any exception a handler throws
    /// becomes a 500 reply carrying its message.
    /// </summary>
    public static class Program
    {
        public static string DataFolder;
        public static string RecordsFolder;
        public static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public static int Main(string[] args)
        {
            string exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            int port = 8765;
            DataFolder = Path.Combine(exeFolder, "data");
            RecordsFolder = Path.Combine(exeFolder, "records");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": DataFolder = Path.GetFullPath(args[i + 1]); break;
                    case "--records": RecordsFolder = Path.GetFullPath(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: WebServices.exe [--port N] [--data DIR] [--records DIR]");
                        return 2;
                }
            }
            Directory.CreateDirectory(RecordsFolder);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/ data " + DataFolder + " records " + RecordsFolder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Reply(context, 500, "text/plain", ex.Message);
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith(".svc", StringComparison.OrdinalIgnoreCase))
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                string action = (request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
                Soap.Handle(context, Path.GetFileNameWithoutExtension(request.Url.AbsolutePath), action, body);
                return;
            }

            // The command is the first known segment, so a base URL with its own path in front
            // (".../PublishedPackageService2/customerpackages/ID") reaches the same handler.
            string[] segments = request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Uri.UnescapeDataString).ToArray();
            for (int i = 0; i < segments.Length; i++)
            {
                string command = segments[i].ToLowerInvariant();
                string[] arguments = segments.Skip(i + 1).ToArray();
                if (Products.Handles(command))
                {
                    Products.Handle(context, command, arguments);
                    return;
                }
                if (Content.Handles(command))
                {
                    Content.Handle(context, command, arguments);
                    return;
                }
                if (command == "customercornerslog" || command == "customerlicenses")
                {
                    Reply(context, 403, "text/plain", "licence service refused");
                    return;
                }
            }
            Reply(context, 404, "text/plain", "unknown path");
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            Reply(context, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, byte[] data)
        {
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + status);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.OutputStream.Close();
        }

        public static void ReplyJson(HttpListenerContext context, object value)
        {
            Reply(context, 200, "application/json; charset=utf-8", Json.Serialize(value));
        }

        /// <summary>A JSON array of objects from the data or records folder; empty when the file is missing.</summary>
        public static List<Dictionary<string, object>> ReadList(string folder, string fileName)
        {
            string path = Path.Combine(folder, fileName);
            if (!File.Exists(path))
                return new List<Dictionary<string, object>>();
            return Json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(path));
        }

        public static void WriteList(string fileName, List<Dictionary<string, object>> list)
        {
            File.WriteAllText(Path.Combine(RecordsFolder, fileName), Json.Serialize(list));
        }

        public static void AppendRecord(string fileName, string line)
        {
            File.AppendAllText(Path.Combine(RecordsFolder, fileName), DateTime.Now.ToString("s") + " " + line + Environment.NewLine);
        }

        /// <summary>
        /// Dates stand in the data files as text; they go out as dates, which the serializer writes
        /// in the "\/Date(ms)\/" form both of the program's JSON readers take.
        /// </summary>
        public static Dictionary<string, object> WithDates(Dictionary<string, object> item)
        {
            var copy = new Dictionary<string, object>(item);
            foreach (string key in item.Keys)
            {
                if ((key.EndsWith("DT") || key.EndsWith("Date")) && item[key] is string text)
                    copy[key] = ParseDate(text);
            }
            return copy;
        }

        public static DateTime ParseDate(string text)
        {
            DateTime date;
            if (DateTime.TryParseExact(text, new[] { "MM-dd-yyyy HH:mm:ss.FFF", "MM-dd-yyyy HH:mm:ss" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        public static string Text(Dictionary<string, object> item, string key)
        {
            object value;
            return item.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        public static bool SameId(string a, string b)
        {
            return a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
