// Stand-in for the Web Explorer web service: the outside SOAP service at the collection's
// CollExplTable.WSUrl to which UploadWebExpl publishes a collection through the program's own
// client (Pellavo.Data.Rules.WebExpl.WebExplWS). An HttpListener on this machine (127.0.0.1)
// that answers the SOAP 1.1 actions of that client (namespace http://dbservice.example/webservices/:
// QueryInfo, BeginLoadData, LoadDataAll, LoadDataNamed, EndLoadData, LoadMedia, GetImageList,
// LoadImage, EndLoadImages) and keeps what it receives in a folder, one subfolder a collection:
// calls.log (one line a call), the data packages as XML (<n>-<table>.xml, inflated), the media
// files and the images. It has no extra abilities to declare, so QueryInfo answers empty.
//   mono WebExplService.exe <folder> [port]   (port 8181 when none is given; 0 picks a free one)
// Point the collection's Web Explorer URL (CollExplTable.WSUrl) at the address it prints.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace Stubs
{
    public sealed class WebExplService : IDisposable
    {
        public const string Namespace = "http://dbservice.example/webservices/";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly int port;
        private readonly object sync = new object();
        private readonly Dictionary<string, bool> loading = new Dictionary<string, bool>();
        private int count;

        public WebExplService(string folder, int port)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            if (port == 0)
            {
                // HttpListener takes no port 0: ask the system for a free one.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            this.port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "WebExplService" }.Start();
        }

        /// <summary>
        /// The address to put in the collection's Web Explorer URL.
        /// </summary>
        public string Url
        {
            get { return "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/webservices/webexplws.asmx"; }
        }

        public string Folder
        {
            get { return folder; }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string reply;
            int status = 200;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SoapNamespace);
                XmlElement call = request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns) as XmlElement;
                if (call == null)
                    throw new InvalidOperationException("No SOAP body.");
                string result;
                lock (sync)
                {
                    result = Answer(call.LocalName, call);
                }
                reply = "<" + call.LocalName + "Response xmlns=\"" + Namespace + "\">" + result + "</" + call.LocalName + "Response>";
            }
            catch (Exception ex)
            {
                status = 500;
                reply = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + Escape(ex.Message) + "</faultstring></soap:Fault>";
            }
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace +
                "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" + reply + "</soap:Body></soap:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        // Does the action and gives the inner XML of its response element.
        private string Answer(string action, XmlElement call)
        {
            string guid = Text(call, "collguid");
            string collFolder = guid == null ? folder : Path.Combine(folder, Safe(guid));
            Directory.CreateDirectory(collFolder);
            switch (action)
            {
                case "QueryInfo":
                    Log(collFolder, action, Text(call, "info"));
                    return Result(action, string.Empty);
                case "BeginLoadData":
                    loading[guid] = true;
                    Log(collFolder, action, Text(call, "pwd") == null ? "no password" : "password given");
                    return string.Empty;
                case "LoadDataAll":
                case "LoadDataNamed":
                {
                    if (!loading.ContainsKey(guid) || !loading[guid])
                        throw new InvalidOperationException("LoadData without BeginLoadData.");
                    string table = action == "LoadDataAll" ? "all" : Text(call, "tablename");
                    int rows = KeepData(collFolder, table, Bytes(call, "dataset"));
                    Log(collFolder, action, table + " " + Text(call, "keyfrom") + "-" + Text(call, "keyto") + ": " + rows.ToString(CultureInfo.InvariantCulture) + " rows");
                    return Result(action, rows.ToString(CultureInfo.InvariantCulture));
                }
                case "EndLoadData":
                    loading[guid] = false;
                    Log(collFolder, action, null);
                    return string.Empty;
                case "LoadMedia":
                    Keep(Path.Combine(collFolder, "media"), Text(call, "filename"), Bytes(call, "content"));
                    Log(collFolder, action, Text(call, "filename"));
                    return string.Empty;
                case "GetImageList":
                {
                    // The images already kept, for every collection (the call names none).
                    StringBuilder names = new StringBuilder();
                    foreach (string dir in Directory.GetDirectories(folder))
                    {
                        string images = Path.Combine(dir, "images");
                        if (Directory.Exists(images))
                            foreach (string file in Directory.GetFiles(images))
                                names.Append("<string>").Append(Escape(Path.GetFileName(file))).Append("</string>");
                    }
                    Log(folder, action, null);
                    return Result(action, names.ToString());
                }
                case "LoadImage":
                    Keep(Path.Combine(collFolder, "images"), Text(call, "imageid") + Text(call, "imagetype"), Bytes(call, "image"));
                    Log(collFolder, action, Text(call, "imageid") + Text(call, "imagetype"));
                    return string.Empty;
                case "EndLoadImages":
                    Log(collFolder, action, null);
                    return string.Empty;
                default:
                    throw new InvalidOperationException("Unknown action " + action + ".");
            }
        }

        // Keeps a data package, inflated (the client deflates XML or JSON); gives the number of
        // rows of an XML data set, 0 for another payload.
        private int KeepData(string collFolder, string table, byte[] data)
        {
            byte[] plain;
            try
            {
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
                using (MemoryStream output = new MemoryStream())
                {
                    inflate.CopyTo(output);
                    plain = output.ToArray();
                }
            }
            catch (InvalidDataException)
            {
                plain = data;
            }
            count++;
            Keep(collFolder, count.ToString(CultureInfo.InvariantCulture) + "-" + table + ".xml", plain);
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(new MemoryStream(plain), XmlReadMode.InferSchema);
                int rows = 0;
                foreach (DataTable t in ds.Tables)
                    rows += t.Rows.Count;
                return rows;
            }
            catch (XmlException)
            {
                return 0;
            }
        }

        private static void Keep(string dir, string name, byte[] content)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, Safe(name)), content ?? new byte[0]);
        }

        private static void Log(string dir, string action, string what)
        {
            File.AppendAllText(Path.Combine(dir, "calls.log"), DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + " " + action + (what == null ? string.Empty : " " + what) + Environment.NewLine);
        }

        private static string Result(string action, string inner)
        {
            return "<" + action + "Result>" + inner + "</" + action + "Result>";
        }

        private static string Text(XmlElement call, string name)
        {
            foreach (XmlNode node in call.ChildNodes)
                if (node.LocalName == name)
                    return node.InnerText;
            return null;
        }

        private static byte[] Bytes(XmlElement call, string name)
        {
            string text = Text(call, name);
            return string.IsNullOrEmpty(text) ? new byte[0] : Convert.FromBase64String(text);
        }

        private static string Safe(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: WebExplService.exe <folder> [port]");
                Environment.Exit(2);
            }
            using (WebExplService service = new WebExplService(args[0], args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 8181))
            {
                Console.WriteLine("Web Explorer stand-in at " + service.Url + ", uploads in " + Path.GetFullPath(service.Folder));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
