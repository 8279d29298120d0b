// Stand-in of the app's servers: one small HTTP server on 127.0.0.1 that answers, by path, every host
// the app talks to. The device reaches it as its http proxy (absolute request URIs for any host); a
// plain request ("GET /path") works too. SOAP endpoints are dispatched by Soap.cs; other paths by Routes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace AppServer
{
    /// <summary>An HTTP request as the server received it.</summary>
    public class Request
    {
        public string Method;
        public Uri Url;
        public NameValueCollection Headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];
        public string Path => Url.AbsolutePath;
        public NameValueCollection Query => ParseForm(Url.Query.TrimStart('?'));
        public string Text => Encoding.UTF8.GetString(Body);
        /// <summary>Fields of an application/x-www-form-urlencoded body.</summary>
        public NameValueCollection Form => ParseForm(Text);

        public static NameValueCollection ParseForm(string s)
        {
            var c = new NameValueCollection();
            foreach (var pair in s.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                string k = i < 0 ? pair : pair.Substring(0, i), v = i < 0 ? "" : pair.Substring(i + 1);
                c.Add(WebUtility.UrlDecode(k), WebUtility.UrlDecode(v));
            }
            return c;
        }
    }

    /// <summary>An HTTP response; the static helpers build the usual kinds.</summary>
    public class Response
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public byte[] Body = new byte[0];
        public NameValueCollection Headers = new NameValueCollection();

        public static Response Bytes(byte[] body, string contentType, int status = 200) =>
            new Response { Body = body, ContentType = contentType, Status = status };
        public static Response Text(string text, string contentType = "text/plain", int status = 200) =>
            Bytes(Encoding.UTF8.GetBytes(text), contentType + "; charset=utf-8", status);
        public static Response Html(string html) => Text(html, "text/html");
        public static Response Xml(string xml, int status = 200) => Text(xml, "text/xml", status);
        public static Response NotFound(string what) => Text("Not found: " + what, "text/plain", 404);
        public static Response Redirect(string url)
        {
            var r = Text("Moved to " + url, "text/plain", 302);
            r.Headers["Location"] = url;
            return r;
        }
    }

    /// <summary>Marks a method <c>Response M(Request)</c> of a <see cref="Service"/> as the handler of a path
    /// (any host, any method). A path ending in "/" also takes every path below it.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public readonly string Path;
        public RouteAttribute(string path) { Path = path; }
    }

    /// <summary>Base of every handler object. The server makes one instance of each non-abstract subclass
    /// in this assembly when it starts, so its state (bookings, users...) lives as long as that server.</summary>
    public abstract class Service
    {
        public Server Server { get; internal set; }
        /// <summary>Called once all services exist.</summary>
        public virtual void Init() { }
        protected string DataFile(string name) => System.IO.Path.Combine(Server.DataDir, name);
        protected void Print(string text) => Server.Print(GetType().Name, text);
    }

    public partial class Server
    {
        public int Port { get; private set; }
        public string DataDir { get; private set; }
        /// <summary>Extra path handlers (exact path, or a prefix ending in "/"); [Route] methods are added here.</summary>
        public readonly Dictionary<string, Func<Request, Response>> Routes =
            new Dictionary<string, Func<Request, Response>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Every line the server printed (mail, audits...), for tests.</summary>
        public readonly List<string> Printed = new List<string>();
        public readonly List<Service> Services = new List<Service>();
        /// <summary>Handlers run one at a time under this lock, so services need no locking of their own.</summary>
        public readonly object Sync = new object();

        TcpListener listener;
        volatile bool running;

        public T Get<T>() where T : Service => Services.OfType<T>().First();

        public static Server Start(int port, string dataDir = null)
        {
            var s = new Server
            {
                DataDir = dataDir ?? Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "data")
            };
            foreach (var t in typeof(Server).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Service)) && !t.IsAbstract))
                s.Services.Add((Service)Activator.CreateInstance(t));
            foreach (var svc in s.Services)
            {
                svc.Server = s;
                foreach (var m in svc.GetType().GetMethods())
                    foreach (RouteAttribute r in m.GetCustomAttributes(typeof(RouteAttribute), true))
                        s.Routes[r.Path] = (Func<Request, Response>)Delegate.CreateDelegate(typeof(Func<Request, Response>), svc, m);
            }
            s.InitSoap();
            foreach (var svc in s.Services) svc.Init();
            s.listener = new TcpListener(IPAddress.Loopback, port);
            s.listener.Start();
            s.Port = ((IPEndPoint)s.listener.LocalEndpoint).Port;
            s.running = true;
            new Thread(s.AcceptLoop) { IsBackground = true, Name = "server" }.Start();
            return s;
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
        }

        public void Print(string who, string text)
        {
            string line = "[" + who + "] " + text;
            lock (Printed) Printed.Add(line);
            Console.WriteLine(line);
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(c));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    var req = ReadRequest(stream);
                    if (req == null) return;
                    Response resp;
                    try { lock (Sync) resp = Handle(req); }
                    catch (Exception e)
                    {
                        Print("server", req.Method + " " + req.Url + " failed: " + e);
                        resp = Response.Text("Server error: " + e.Message, "text/plain", 500);
                    }
                    WriteResponse(stream, resp, req.Method == "HEAD");
                }
                catch (IOException) { }
                catch (Exception e) { Print("server", "bad request: " + e.Message); }
            }
        }

        Response Handle(Request req)
        {
            // A CONNECT request is answered 501 and never tunnelled, unlike a real http proxy, so
            // https hosts reached through this proxy get no content.
            if (req.Method == "CONNECT")
                return Response.Text("The stand-in server does not tunnel https (" + req.Url.Authority + ").", "text/plain", 501);
            if (soapEndpoints.TryGetValue(req.Path, out var ep) && req.Method == "POST")
                return HandleSoap(req, ep);
            if (Routes.TryGetValue(req.Path, out var h))
                return h(req);
            var prefix = Routes.Keys.Where(k => k.EndsWith("/") && req.Path.StartsWith(k, StringComparison.OrdinalIgnoreCase))
                                    .OrderByDescending(k => k.Length).FirstOrDefault();
            return prefix != null ? Routes[prefix](req) : Response.NotFound(req.Url.ToString());
        }

        static Request ReadRequest(Stream s)
        {
            string line = ReadLine(s);
            if (string.IsNullOrEmpty(line)) return null;
            // The method is upper-cased, so "get" counts as GET, unlike HTTP, where methods are
            // case-sensitive; the protocol version in the request line is never checked.
            var parts = line.Split(' ');
            var req = new Request { Method = parts[0].ToUpperInvariant() };
            string h;
            while (!string.IsNullOrEmpty(h = ReadLine(s)))
            {
                int i = h.IndexOf(':');
                if (i > 0) req.Headers.Add(h.Substring(0, i).Trim(), h.Substring(i + 1).Trim());
            }
            string target = parts.Length > 1 ? parts[1] : "/";
            req.Url = target.Contains("://") ? new Uri(target)
                    : req.Method == "CONNECT" ? new Uri("https://" + target + "/")
                    : new Uri("http://" + (req.Headers["Host"] ?? "localhost") + target);
            if ((req.Headers["Expect"] ?? "").IndexOf("100-continue", StringComparison.OrdinalIgnoreCase) >= 0)
                Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
            var body = new MemoryStream();
            if ((req.Headers["Transfer-Encoding"] ?? "").IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                int n;
                while ((n = Convert.ToInt32(ReadLine(s).Split(';')[0].Trim(), 16)) > 0)
                {
                    Copy(s, body, n);
                    ReadLine(s);
                }
                // Any trailer lines after the last chunk are read and dropped, not added to
                // Headers.
                while (!string.IsNullOrEmpty(ReadLine(s))) { }
            }
            else if (int.TryParse(req.Headers["Content-Length"], out int len))
                Copy(s, body, len);
            req.Body = body.ToArray();
            return req;
        }

        static void WriteResponse(Stream s, Response r, bool head)
        {
            var sb = new StringBuilder();
            sb.Append("HTTP/1.1 ").Append(r.Status).Append(' ').Append(Reason(r.Status)).Append("\r\n");
            sb.Append("Content-Type: ").Append(r.ContentType).Append("\r\n");
            sb.Append("Content-Length: ").Append(r.Body.Length).Append("\r\n");
            foreach (string k in r.Headers) sb.Append(k).Append(": ").Append(r.Headers[k]).Append("\r\n");
            // Every response closes the connection, unlike HTTP/1.1's default of keeping it open,
            // so Serve answers exactly one request per TCP connection.
            sb.Append("Connection: close\r\n\r\n");
            Write(s, sb.ToString());
            if (!head) s.Write(r.Body, 0, r.Body.Length);
            s.Flush();
        }

        /// <summary>
        /// Only 200, 302, 404 and 500 get their standard reason phrases; any other status, such as
        /// the 501 for CONNECT, is sent with the phrase "Status".
        /// </summary>
        static string Reason(int status) =>
            status == 200 ? "OK" : status == 302 ? "Found" : status == 404 ? "Not Found" : status == 500 ? "Internal Server Error" : "Status";

        static void Write(Stream s, string text)
        {
            var b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        static string ReadLine(Stream s)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n')
                if (b != '\r') sb.Append((char)b);
            return b < 0 && sb.Length == 0 ? null : sb.ToString();
        }

        static void Copy(Stream from, Stream to, int count)
        {
            var buf = new byte[8192];
            while (count > 0)
            {
                int n = from.Read(buf, 0, Math.Min(buf.Length, count));
                if (n <= 0) throw new IOException("connection closed in the body");
                to.Write(buf, 0, n);
                count -= n;
            }
        }

        static void Main(string[] args)
        {
            var s = Start(args.Length > 0 ? int.Parse(args[0]) : 8099);
            Console.WriteLine("Stand-in server on http://127.0.0.1:" + s.Port + "/ (use it as http_proxy), data in " + s.DataDir);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
