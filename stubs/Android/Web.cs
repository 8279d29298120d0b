// Stand-in of Android (Mono.Android) for running the app off-device: Android.Webkit.WebView. Pages are fetched with
// HttpWebRequest (default proxy, cookies, redirects followed and offered to ShouldOverrideUrlLoading) as a counted async
// operation, parsed with AngleSharp, and the WebViewClient is called back on the UI thread. An https page that goes
// through a proxy is asked of it as plain http (the stand-in server answers every host by path and tunnels none). JavaScript (javascript: URLs,
// the page's inline scripts and onload) runs at once with Jint against the document, with AddJavascriptInterface objects
// as window.<name> exposing their [Export] methods.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Jint;
using Jint.Native;
using Jint.Runtime.Interop;

namespace Android.Webkit
{
    public enum ClientError { Unknown = -1, HostLookup = -2, UnsupportedAuthScheme = -3, Authentication = -4, ProxyAuthentication = -5, Connect = -6, Io = -7, Timeout = -8, RedirectLoop = -9, UnsupportedScheme = -10, FailedSslHandshake = -11, BadUrl = -12, File = -13, FileNotFound = -14, TooManyRequests = -15 }
    public enum CacheModes { Default = -1, Normal = 0, CacheElseNetwork = 1, NoCache = 2, CacheOnly = 3 }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        /// <summary>
        /// Of these settings, only JavaScriptEnabled and UserAgentString change anything in this
        /// stub. The rest, along with SetSupportZoom, are stored and ignored, where Android applies
        /// them to loading and display.
        /// </summary>
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool SaveFormData { get; set; } = true;
        public bool SavePassword { get; set; } = true;
        public bool LoadsImagesAutomatically { get; set; } = true;
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; U; Android 2.3.3; en-us; sdk Build/GRI34) AppleWebKit/533.1 (KHTML, like Gecko) Version/4.0 Mobile Safari/533.1";
        public void SetSupportZoom(bool support) { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        /// <summary>
        /// This stub never calls OnLoadResource, because it loads no subresources. Android calls it
        /// for each resource a page loads.
        /// </summary>
        public virtual void OnLoadResource(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
        public virtual void OnReceivedTitle(WebView view, string title) { }
    }

    public class WebView : View
    {
        static readonly CookieContainer Cookies = new CookieContainer();
        WebViewClient client;
        WebChromeClient chrome;
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();
        readonly List<string> history = new List<string>();
        int generation;
        Engine engine;
        Navigation pending;
        internal IHtmlDocument Document;

        public WebView(Context context) : base(context) { Focusable = true; }
        public WebView(Context context, IAttributeSet attrs) : this(context) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string OriginalUrl { get; private set; }
        public string Title => Document?.Title;
        public int Progress { get; private set; } = 100;
        public void SetWebViewClient(WebViewClient c) => client = c;
        public void SetWebChromeClient(WebChromeClient c) => chrome = c;
        /// <summary>
        /// Dropping the engine makes a new interface visible to the very next script, even on the
        /// current page. Android exposes it only after the page is next loaded.
        /// </summary>
        public void AddJavascriptInterface(Java.Lang.Object obj, string name) { interfaces[name] = obj; engine = null; }
        public void RemoveJavascriptInterface(string name) { interfaces.Remove(name); engine = null; }
        public bool CanGoBack() => history.Count > 1;
        public void GoBack()
        {
            if (!CanGoBack()) return;
            history.RemoveAt(history.Count - 1);
            string url = history[history.Count - 1];
            history.RemoveAt(history.Count - 1);
            Start(new Navigation(url));
        }
        /// <summary>
        /// No forward history is kept, so this is always false and GoForward does nothing, unlike
        /// Android.
        /// </summary>
        public bool CanGoForward() => false;
        public void GoForward() { }
        public void Reload() { if (Url != null) Start(new Navigation(Url)); }
        public void StopLoading() { generation++; Progress = 100; }
        public void ClearHistory() => history.Clear();
        public void ClearCache(bool includeDiskFiles) { }
        public void Destroy() => StopLoading();

        /// <summary>http(s) pages load in the background; "javascript:..." runs at once against the current page.</summary>
        public void LoadUrl(string url)
        {
            if (url != null && url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) { if (Settings.JavaScriptEnabled) RunScript(url.Substring(11), true); return; }
            Start(new Navigation(url));
        }
        public void LoadData(string data, string mimeType, string encoding) => LoadDataWithBaseURL(null, data, mimeType, encoding, null);
        /// <summary>
        /// encoding and historyUrl are ignored, so history records baseUrl (or "data:" plus the
        /// MIME type). Android records historyUrl, which defaults to about:blank.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            int gen = ++generation;
            string url = baseUrl ?? "data:" + mimeType;
            Url = url;
            Phone.Require.Ui.Post(_ => { client?.OnPageStarted(this, url, null); Arrive(gen, new Navigation(url), new Fetched { Html = data }); }, null);
        }

        sealed class Navigation
        {
            public Navigation(string url, string method = "GET", string body = null) { Url = url; Method = method; Body = body; }
            public string Url, Method, Body;
            public int Redirects;
        }
        sealed class Fetched { public int Status; public string Location, Html, Error; public ClientError Code; }

        void Start(Navigation nav)
        {
            int gen = ++generation;
            Url = OriginalUrl = nav.Url;
            Progress = 10;
            var ui = Phone.Require.Ui;
            ui.Post(_ => { if (gen == generation) client?.OnPageStarted(this, nav.Url, null); }, null);
            Fetch(gen, nav);
        }

        void Fetch(int gen, Navigation nav)
        {
            var ui = Phone.Require.Ui;
            string agent = Settings.UserAgentString;
            ui.OperationStarted();
            Task.Run(() =>
            {
                Fetched f;
                try { f = Get(nav, agent); }
                catch (Exception e) { f = new Fetched { Error = e.Message, Code = ClientError.Unknown }; }
                ui.Post(_ => Arrive(gen, nav, f), null);
                ui.OperationCompleted();
            });
        }

        static Fetched Get(Navigation nav, string agent)
        {
            if (!Uri.TryCreate(nav.Url, UriKind.Absolute, out var uri)) return new Fetched { Error = "Bad URL", Code = ClientError.BadUrl };
            if (uri.Scheme == "about") return new Fetched { Html = "<html><body></body></html>" };
            if (uri.Scheme != "http" && uri.Scheme != "https") return new Fetched { Error = "Unsupported scheme", Code = ClientError.UnsupportedScheme };
            try
            {
                var proxy = WebRequest.DefaultWebProxy;
                bool plain = uri.Scheme == "https" && proxy != null && !proxy.IsBypassed(uri);
                var req = (HttpWebRequest)WebRequest.Create(plain ? new UriBuilder(uri) { Scheme = "http", Port = -1 }.Uri : uri);
                req.AllowAutoRedirect = false;
                req.Method = nav.Method;
                req.CookieContainer = Cookies;
                req.UserAgent = agent;
                req.Timeout = 60000;
                req.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                if (nav.Body != null)
                {
                    var bytes = Encoding.UTF8.GetBytes(nav.Body);
                    req.ContentType = "application/x-www-form-urlencoded";
                    req.ContentLength = bytes.Length;
                    using (var s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
                }
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException e) when (e.Response is HttpWebResponse r) { resp = r; }
                using (resp)
                using (var s = resp.GetResponseStream())
                {
                    var enc = Encoding.UTF8;
                    try { if (!string.IsNullOrEmpty(resp.CharacterSet)) enc = Encoding.GetEncoding(resp.CharacterSet); } catch (ArgumentException) { }
                    string html = new StreamReader(s, enc).ReadToEnd();
                    return new Fetched { Status = (int)resp.StatusCode, Location = resp.Headers["Location"], Html = html };
                }
            }
            catch (WebException e)
            {
                var code = e.Status == WebExceptionStatus.NameResolutionFailure || e.Status == WebExceptionStatus.ProxyNameResolutionFailure ? ClientError.HostLookup
                    : e.Status == WebExceptionStatus.Timeout ? ClientError.Timeout
                    : e.Status == WebExceptionStatus.ConnectFailure ? ClientError.Connect
                    : e.Status == WebExceptionStatus.TrustFailure || e.Status == WebExceptionStatus.SecureChannelFailure ? ClientError.FailedSslHandshake : ClientError.Io;
                return new Fetched { Error = e.Message, Code = code };
            }
        }

        void Arrive(int gen, Navigation nav, Fetched f)
        {
            if (gen != generation) return;
            if (f.Error != null)
            {
                Progress = 100;
                client?.OnReceivedError(this, f.Code, f.Error, nav.Url);
                Show(nav.Url, "<html><head><title>Web page not available</title></head><body><h2>Web page not available</h2><p>" + WebUtility.HtmlEncode(nav.Url) + "</p><p>" + WebUtility.HtmlEncode(f.Error) + "</p></body></html>", false);
                client?.OnPageFinished(this, nav.Url);
                return;
            }
            if (f.Status >= 300 && f.Status < 400 && !string.IsNullOrEmpty(f.Location))
            {
                string target = new Uri(new Uri(nav.Url), f.Location).AbsoluteUri;
                if (++nav.Redirects > 20) { Arrive(gen, nav, new Fetched { Error = "Too many redirects", Code = ClientError.RedirectLoop }); return; }
                if (client != null && client.ShouldOverrideUrlLoading(this, target)) return;
                if (gen != generation) return;
                bool keep = f.Status == 307 || f.Status == 308;
                var next = new Navigation(target, keep ? nav.Method : "GET", keep ? nav.Body : null) { Redirects = nav.Redirects };
                Url = target;
                Fetch(gen, next);
                return;
            }
            Progress = 100;
            Show(nav.Url, f.Html, true);
            // Progress jumps straight to 100 with a single callback. Android reports intermediate
            // values while the page loads.
            chrome?.OnProgressChanged(this, 100);
            if (Title != null) chrome?.OnReceivedTitle(this, Title);
            client?.OnPageFinished(this, nav.Url);
            var go = pending;
            pending = null;
            if (go != null && gen == generation) Navigate(go);
        }

        void Show(string url, string html, bool addHistory)
        {
            Url = url;
            if (addHistory && (history.Count == 0 || history[history.Count - 1] != url)) history.Add(url);
            Document = new HtmlParser().ParseDocument(html ?? "");
            engine = null;
            pending = null;
            if (!Settings.JavaScriptEnabled) return;
            // Only inline scripts run. Scripts with a src, stylesheets and images are never
            // fetched, where Android loads and runs them.
            foreach (var script in Document.Scripts.Where(s => string.IsNullOrEmpty(s.Source) && (string.IsNullOrEmpty(s.Type) || s.Type.Contains("javascript"))).ToList())
                RunScript(script.Text, false);
            string onload = Document.Body?.GetAttribute("onload");
            if (!string.IsNullOrEmpty(onload)) RunScript(onload, false);
            RunScript("if (typeof window.onload === 'function') window.onload();", false);
            var loc = Engine.GetValue("location");
            if (loc.IsString()) pending = new Navigation(Resolve(loc.AsString()));
        }

        /// <summary>A navigation the page itself asks for (link, location, form): GET ones are offered to ShouldOverrideUrlLoading first.</summary>
        void Navigate(Navigation nav)
        {
            if (nav.Method == "GET" && client != null && client.ShouldOverrideUrlLoading(this, nav.Url)) return;
            Start(nav);
        }
        internal void Request(string url, string method = "GET", string body = null) => pending = new Navigation(Resolve(url), method, body);
        internal string Resolve(string url) => Uri.TryCreate(new Uri(Url != null && Uri.IsWellFormedUriString(Url, UriKind.Absolute) ? Url : "about:blank"), url, out var u) ? u.AbsoluteUri : url;

        Engine Engine
        {
            get
            {
                if (engine != null) return engine;
                var e = new Engine(o => o.TimeoutInterval(TimeSpan.FromSeconds(10)).LimitRecursion(256));
                e.Execute("var window = this; var self = this; var navigator = { userAgent: '' }; var console = { log: function(){} };");
                var doc = new Dom.JsDocument(this);
                e.SetValue("document", doc);
                e.SetValue("location", doc.location);
                e.SetValue("alert", new Action<object>(m => Log.Info("WebView", "alert: " + m)));
                e.SetValue("__log", new Action<object>(m => Log.Debug("WebView", "console: " + m)));
                e.Execute("console.log = function(m){ __log(m); };");
                foreach (var kv in interfaces) e.SetValue(kv.Key, Bridge(e, kv.Value));
                return engine = e;
            }
        }

        /// <summary>The [Export] (or [JavascriptInterface]) methods of an interface object, as a JavaScript object.</summary>
        static JsValue Bridge(Engine e, Java.Lang.Object target)
        {
            var obj = new Jint.Native.JsObject(e);
            foreach (var m in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var export = m.GetCustomAttribute<Java.Interop.ExportAttribute>();
                if (export == null && m.GetCustomAttribute<JavascriptInterfaceAttribute>() == null) continue;
                var method = m;
                // Interface methods run synchronously on the thread running the script, which is
                // the UI thread here. Android calls them on a WebView background thread.
                obj.Set(export?.Name ?? m.Name, new ClrFunction(e, m.Name, (self, args) =>
                {
                    var ps = method.GetParameters();
                    var values = ps.Select((p, i) => Convert(i < args.Length ? args[i] : JsValue.Undefined, p.ParameterType)).ToArray();
                    try { return JsValue.FromObject(e, method.Invoke(target, values)); }
                    catch (TargetInvocationException x) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x.InnerException).Throw(); throw; }
                }));
            }
            return obj;
        }
        static object Convert(JsValue v, Type t)
        {
            if (v.IsNull() || v.IsUndefined()) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return Jint.Runtime.TypeConverter.ToString(v);
            if (t == typeof(bool)) return Jint.Runtime.TypeConverter.ToBoolean(v);
            if (t == typeof(int)) return (int)Jint.Runtime.TypeConverter.ToNumber(v);
            if (t == typeof(long)) return (long)Jint.Runtime.TypeConverter.ToNumber(v);
            if (t == typeof(double)) return Jint.Runtime.TypeConverter.ToNumber(v);
            if (t == typeof(float)) return (float)Jint.Runtime.TypeConverter.ToNumber(v);
            return v.ToObject();
        }

        /// <summary>Script errors are logged as a browser would; exceptions thrown by the app's interface methods go on (the app crashes).</summary>
        internal void RunScript(string script, bool fromApp)
        {
            if (Document == null) Document = new HtmlParser().ParseDocument("<html><head></head><body></body></html>");
            try { Engine.Execute(script); }
            catch (Jint.Runtime.JavaScriptException e) { Log.Warn("WebView", "Uncaught " + e.Message); }
            catch (Acornima.ParseErrorException e) { Log.Warn("WebView", "SyntaxError: " + e.Message); }
            catch (Jint.JintException e) { Log.Warn("WebView", e.Message); }
        }

        internal override string Describe()
        {
            if (Url == null) return "(blank)";
            string text = Document?.Body?.TextContent ?? "";
            text = System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " ").Trim();
            if (text.Length > 300) text = text.Substring(0, 300) + "...";
            return Url + (Progress < 100 ? " (loading)" : "") + (string.IsNullOrEmpty(Title) ? "" : " title:" + Quote(Title)) + (text.Length > 0 ? " text:" + Quote(text) : "");
        }
        internal override bool Interactive => false;
    }
}

namespace Android.Webkit.Dom
{
    /// <summary>What page scripts see as `document` (a small DOM over AngleSharp).</summary>
    public sealed class JsDocument
    {
        readonly WebView view;
        internal JsDocument(WebView view) { this.view = view; location = new JsLocation(view); }
        IHtmlDocument Doc => view.Document;
        internal static JsElement[] Wrap(IEnumerable<IElement> es, WebView v) => es.Select(e => new JsElement(e, v)).ToArray();
        /// <summary>
        /// Lookups return array snapshots. In a browser, the getElementsBy methods return live
        /// collections that follow later DOM changes.
        /// </summary>
        public JsElement[] getElementsByTagName(string tag) => Wrap(Doc.GetElementsByTagName(tag), view);
        public JsElement[] getElementsByName(string name) => Wrap(Doc.All.Where(e => e.GetAttribute("name") == name), view);
        public JsElement[] getElementsByClassName(string name) => Wrap(Doc.GetElementsByClassName(name), view);
        public JsElement getElementById(string id) => Doc.GetElementById(id) is IElement e ? new JsElement(e, view) : null;
        public JsElement querySelector(string sel) => Doc.QuerySelector(sel) is IElement e ? new JsElement(e, view) : null;
        public JsElement[] querySelectorAll(string sel) => Wrap(Doc.QuerySelectorAll(sel), view);
        public JsElement[] forms => Wrap(Doc.Forms, view);
        public JsElement[] links => Wrap(Doc.Links, view);
        public JsElement[] images => Wrap(Doc.Images, view);
        public JsElement body => Doc.Body is IElement e ? new JsElement(e, view) : null;
        public JsElement head => Doc.Head is IElement e ? new JsElement(e, view) : null;
        public JsElement documentElement => new JsElement(Doc.DocumentElement, view);
        public string title { get => Doc.Title; set => Doc.Title = value; }
        public string URL => view.Url;
        /// <summary>
        /// readyState is fixed, and cookie is a plain string with no link to the cookies sent with
        /// requests, unlike in a browser.
        /// </summary>
        public string readyState => "complete";
        public string cookie { get; set; } = "";
        public JsLocation location { get; }
        /// <summary>
        /// Appends to the body. A browser that calls write after the page has loaded replaces the
        /// whole document instead.
        /// </summary>
        public void write(string html) { if (Doc.Body != null) Doc.Body.InnerHtml += html; }
    }

    public sealed class JsLocation
    {
        readonly WebView view;
        internal JsLocation(WebView view) { this.view = view; }
        public string href { get => view.Url; set => view.Request(value); }
        public string host => Uri.TryCreate(view.Url, UriKind.Absolute, out var u) ? u.Authority : "";
        public string hostname => Uri.TryCreate(view.Url, UriKind.Absolute, out var u) ? u.Host : "";
        public string pathname => Uri.TryCreate(view.Url, UriKind.Absolute, out var u) ? u.AbsolutePath : "";
        public string search => Uri.TryCreate(view.Url, UriKind.Absolute, out var u) ? u.Query : "";
        public void assign(string url) => view.Request(url);
        /// <summary>
        /// replace behaves like assign and still adds a history entry. A browser's replace leaves
        /// no history entry for the current page.
        /// </summary>
        public void replace(string url) => view.Request(url);
        public void reload() => view.Request(view.Url);
        public override string ToString() => view.Url;
    }

    /// <summary>
    /// Style values are only stored and change nothing in the document.
    /// </summary>
    public sealed class JsStyle { public string display { get; set; } = ""; public string visibility { get; set; } = ""; public string color { get; set; } = ""; }

    /// <summary>An element as page scripts see it.</summary>
    public sealed class JsElement
    {
        readonly IElement e;
        readonly WebView view;
        internal JsElement(IElement e, WebView view) { this.e = e; this.view = view; }
        public string tagName => e.TagName;
        public string nodeName => e.NodeName;
        public string id { get => e.Id ?? ""; set => e.Id = value; }
        public string name { get => e.GetAttribute("name") ?? ""; set => e.SetAttribute("name", value); }
        public string className { get => e.ClassName ?? ""; set => e.ClassName = value; }
        public string innerHTML { get => e.InnerHtml; set => e.InnerHtml = value; }
        public string outerHTML => e.OuterHtml;
        public string textContent { get => e.TextContent; set => e.TextContent = value; }
        /// <summary>
        /// innerText here is the same as textContent. In a browser, innerText gives the rendered
        /// text and leaves out hidden content.
        /// </summary>
        public string innerText { get => e.TextContent; set => e.TextContent = value; }
        public string type => e.GetAttribute("type") ?? "";
        public string href => e.GetAttribute("href") is string h ? view.Resolve(h) : "";
        public string src => e.GetAttribute("src") ?? "";
        public JsStyle style { get; } = new JsStyle();
        public JsElement parentNode => e.ParentElement is IElement p ? new JsElement(p, view) : null;
        public JsElement[] children => JsDocument.Wrap(e.Children, view);
        public string value
        {
            get
            {
                switch (e)
                {
                    case IHtmlInputElement i: return i.Value ?? "";
                    case IHtmlTextAreaElement t: return t.Value ?? "";
                    case IHtmlSelectElement s: return s.Value ?? "";
                    case IHtmlOptionElement o: return o.Value ?? "";
                    default: return e.GetAttribute("value") ?? "";
                }
            }
            set
            {
                switch (e)
                {
                    case IHtmlInputElement i: i.Value = value; break;
                    case IHtmlTextAreaElement t: t.Value = value; break;
                    case IHtmlSelectElement s: s.Value = value; break;
                    default: e.SetAttribute("value", value); break;
                }
            }
        }
        public bool @checked { get => (e as IHtmlInputElement)?.IsChecked ?? false; set { if (e is IHtmlInputElement i) i.IsChecked = value; } }
        public bool disabled => e.HasAttribute("disabled");
        public string action { get => view.Resolve(e.GetAttribute("action") ?? view.Url); set => e.SetAttribute("action", value); }
        public string method { get => (e.GetAttribute("method") ?? "get").ToLowerInvariant(); set => e.SetAttribute("method", value); }
        public JsElement[] elements => e is IHtmlFormElement f ? JsDocument.Wrap(f.Elements, view) : new JsElement[0];
        public JsElement[] options => e is IHtmlSelectElement s ? JsDocument.Wrap(s.Options, view) : new JsElement[0];
        public int selectedIndex { get => (e as IHtmlSelectElement)?.SelectedIndex ?? -1; set { if (e is IHtmlSelectElement s && value >= 0 && value < s.Length) s.Value = s.Options[value].Value; } }
        public int length => e is IHtmlFormElement f ? f.Elements.Length : e is IHtmlSelectElement s ? s.Length : 0;
        public string getAttribute(string n) => e.GetAttribute(n);
        public void setAttribute(string n, string v) => e.SetAttribute(n, v);
        public void removeAttribute(string n) => e.RemoveAttribute(n);
        public bool hasAttribute(string n) => e.HasAttribute(n);
        public JsElement[] getElementsByTagName(string tag) => JsDocument.Wrap(e.GetElementsByTagName(tag), view);
        public JsElement[] getElementsByClassName(string n) => JsDocument.Wrap(e.GetElementsByClassName(n), view);
        public JsElement querySelector(string sel) => e.QuerySelector(sel) is IElement x ? new JsElement(x, view) : null;
        public JsElement[] querySelectorAll(string sel) => JsDocument.Wrap(e.QuerySelectorAll(sel), view);
        /// <summary>
        /// focus and blur do nothing, and no focus or blur events fire.
        /// </summary>
        public void focus() { }
        public void blur() { }

        /// <summary>Submits a form the way a browser does: its named, enabled fields url-encoded, by GET or POST to its action.</summary>
        public void submit()
        {
            if (!(e is IHtmlFormElement f)) return;
            var pairs = new List<string>();
            foreach (var el in f.Elements)
            {
                string n = el.GetAttribute("name");
                if (string.IsNullOrEmpty(n) || el.HasAttribute("disabled")) continue;
                if (el is IHtmlInputElement i)
                {
                    string t = (i.Type ?? "text").ToLowerInvariant();
                    if (t == "submit" || t == "button" || t == "image" || t == "reset" || t == "file") continue;
                    if ((t == "checkbox" || t == "radio") && !i.IsChecked) continue;
                    pairs.Add(Pair(n, t == "checkbox" || t == "radio" ? (i.Value ?? "on") : i.Value));
                }
                else if (el is IHtmlTextAreaElement ta) pairs.Add(Pair(n, ta.Value));
                else if (el is IHtmlSelectElement s) foreach (var o in s.Options.Where(o => o.IsSelected)) pairs.Add(Pair(n, o.Value));
            }
            string data = string.Join("&", pairs);
            string target = action;
            if (method == "post") view.Request(target, "POST", data);
            else view.Request(target.Split('?')[0] + "?" + data);
        }
        static string Pair(string n, string v) => Uri.EscapeDataString(n) + "=" + Uri.EscapeDataString(v ?? "");
        /// <summary>
        /// Only navigates or submits. Unlike a browser, it dispatches no click event, so onclick
        /// handlers on the element do not run.
        /// </summary>
        public void click()
        {
            if (e is IHtmlAnchorElement a && a.GetAttribute("href") != null) view.Request(href);
            else if ((e is IHtmlInputElement i && (i.Type == "submit" || i.Type == "image") || e is IHtmlButtonElement) && e.Closest("form") is IElement form) new JsElement(form, view).submit();
        }
    }
}
