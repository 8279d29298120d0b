// Stand-in of Android (Mono.Android) for running the app off-device: the Java.* types the app uses
// (Java.Lang.Object with its boxing of plain values, [Export], java.net.URL/URI), and Android.Runtime.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Java.Lang
{
    /// <summary>java.lang.Object: base of every Android type; also boxes the plain values an adapter hands out.</summary>
    public class Object : IDisposable
    {
        internal readonly object Value;
        public Object() { }
        internal Object(object value) { Value = value; }
        /// <summary>
        /// The handle is always zero, whereas on Android it refers to the Java peer object.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        /// <summary>
        /// Nothing is released here, whereas Mono.Android's Dispose frees the Java peer.
        /// </summary>
        public virtual void Dispose() { }

        internal static Object Wrap(object v) => v == null ? null : v as Object ?? new Object(v);
        internal static object Unwrap(object o) => o is Object j && j.Value != null ? j.Value : o;

        public static implicit operator Object(string v) => Wrap(v);
        public static implicit operator Object(int v) => new Object(v);
        public static implicit operator Object(long v) => new Object(v);
        public static implicit operator Object(bool v) => new Object(v);
        public static implicit operator Object(double v) => new Object(v);
        public static implicit operator Object(float v) => new Object(v);
        public static implicit operator Object(char v) => new Object(v);
        public static explicit operator string(Object o) => o?.ToString();
        public static explicit operator int(Object o) => Convert.ToInt32(Unwrap(o), CultureInfo.InvariantCulture);
        public static explicit operator long(Object o) => Convert.ToInt64(Unwrap(o), CultureInfo.InvariantCulture);
        public static explicit operator bool(Object o) => Convert.ToBoolean(Unwrap(o), CultureInfo.InvariantCulture);
        public static explicit operator double(Object o) => Convert.ToDouble(Unwrap(o), CultureInfo.InvariantCulture);

        public override string ToString() => Value != null ? Convert.ToString(Value, CultureInfo.CurrentCulture) : GetType().FullName + "@" + GetHashCode().ToString("x");
        public override bool Equals(object obj) => Value != null ? Equals(Value, Unwrap(obj)) : ReferenceEquals(this, obj);
        public override int GetHashCode() => Value?.GetHashCode() ?? base.GetHashCode();
    }
}

namespace Java.Interop
{
    /// <summary>Marks a method callable from Java (here: from a WebView's JavaScript through AddJavascriptInterface).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
        public string SuperArgumentsString { get; set; }
        public Type[] Throws { get; set; }
    }
}

namespace Java.Net
{
    public class MalformedURLException : IOException { public MalformedURLException(string m) : base(m) { } }

    /// <summary>java.net.URL: parts of a URL, and OpenStream fetching it over http(s) (through the default proxy).</summary>
    public class URL : Java.Lang.Object
    {
        static readonly Regex Parts = new Regex(@"^(?<s>[A-Za-z][A-Za-z0-9+.\-]*):(//(?<a>[^/?#]*))?(?<p>[^?#]*)(\?(?<q>[^#]*))?(#(?<r>.*))?$", RegexOptions.Singleline);
        readonly string spec;
        public URL(string spec)
        {
            var m = Parts.Match(spec ?? "");
            if (!m.Success) throw new MalformedURLException("no protocol: " + spec);
            this.spec = spec;
            Protocol = m.Groups["s"].Value.ToLowerInvariant();
            if (Protocol != "http" && Protocol != "https" && Protocol != "file" && Protocol != "ftp") throw new MalformedURLException("unknown protocol: " + Protocol);
            string auth = m.Groups["a"].Success ? m.Groups["a"].Value : null;
            Authority = auth;
            if (auth != null)
            {
                int at = auth.LastIndexOf('@');
                if (at >= 0) { UserInfo = auth.Substring(0, at); auth = auth.Substring(at + 1); }
                int colon = auth.LastIndexOf(':');
                if (colon >= 0 && !auth.EndsWith("]")) { Port = int.TryParse(auth.Substring(colon + 1), out int p) ? p : throw new MalformedURLException("invalid port: " + spec); auth = auth.Substring(0, colon); }
                Host = auth;
            }
            Path = m.Groups["p"].Value;
            Query = m.Groups["q"].Success ? m.Groups["q"].Value : null;
            Ref = m.Groups["r"].Success ? m.Groups["r"].Value : null;
        }
        public string Protocol { get; }
        public string Host { get; } = "";
        public int Port { get; } = -1;
        public int DefaultPort => Protocol == "https" ? 443 : Protocol == "http" ? 80 : -1;
        public string Path { get; }
        public string Query { get; }
        public string Ref { get; }
        public string UserInfo { get; }
        public string Authority { get; }
        public string File => Query == null ? Path : Path + "?" + Query;
        public override string ToString() => spec;
        public string ToExternalForm() => spec;
        public URI ToURI() => new URI(spec);

        /// <summary>Fetches the URL (GET) and returns its body; a missing page throws FileNotFoundException as Java does.</summary>
        public Stream OpenStream()
        {
            try
            {
                // Java's openStream has no timeout by default and streams the body as it arrives.
                // This stub gives up after 30 seconds and reads the whole response into memory
                // before returning.
                var req = (HttpWebRequest)WebRequest.Create(spec);
                req.Timeout = 30000;
                using (var resp = req.GetResponse())
                using (var s = resp.GetResponseStream())
                {
                    var ms = new MemoryStream();
                    s.CopyTo(ms);
                    ms.Position = 0;
                    return ms;
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse r && (int)r.StatusCode == 404) { throw new FileNotFoundException(spec, e); }
            catch (WebException e) { throw new IOException(e.Message, e); }
        }
    }

    /// <summary>java.net.URI: the multi-part constructor quotes characters illegal in each part (and always '%').</summary>
    public class URI : Java.Lang.Object
    {
        readonly string text;
        /// <summary>
        /// The text is stored without parsing, so malformed input is accepted here, whereas Java
        /// throws URISyntaxException.
        /// </summary>
        public URI(string str) { text = str; }
        public URI(string scheme, string userInfo, string host, int port, string path, string query, string fragment)
        {
            var sb = new StringBuilder();
            if (scheme != null) sb.Append(scheme).Append(':');
            if (host != null)
            {
                sb.Append("//");
                if (userInfo != null) sb.Append(Quote(userInfo, ";:&=+$,")).Append('@');
                sb.Append(host);
                if (port != -1) sb.Append(':').Append(port);
            }
            if (path != null) sb.Append(Quote(path, ";:&=+$,/@"));
            if (query != null) sb.Append('?').Append(Quote(query, ";/?:@&=+$,[]"));
            if (fragment != null) sb.Append('#').Append(Quote(fragment, ";/?:@&=+$,[]"));
            text = sb.ToString();
        }
        static string Quote(string s, string allowedPunct)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                bool ok = char.IsLetterOrDigit(c) && c < 128 || "_-!.~'()*".IndexOf(c) >= 0 || allowedPunct.IndexOf(c) >= 0 || (c > 127 && !char.IsControl(c) && !char.IsWhiteSpace(c));
                if (ok) sb.Append(c);
                else foreach (byte b in Encoding.UTF8.GetBytes(c.ToString())) sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
        public URL ToURL() => new URL(text);
        /// <summary>
        /// System.Uri throws UriFormatException on relative text, while Java's toASCIIString also
        /// works for a relative URI.
        /// </summary>
        public string ToASCIIString() => new Uri(text).AbsoluteUri;
        public override string ToString() => text;
    }
}

namespace Java.IO { internal static class Namespace { } }
namespace Java.Util { internal static class Namespace { } }
namespace Java { internal static class Namespace { } }

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>Resource.cs calls this from its static constructor; the ids here are fixed already.</summary>
    public static class ResourceIdManager { public static void UpdateIdValues() { } }

    public interface IJavaObject : IDisposable { IntPtr Handle { get; } }

    public static class Extensions
    {
        public static T JavaCast<T>(this Java.Lang.Object o) where T : class
            => o as T ?? Java.Lang.Object.Unwrap(o) as T ?? (o == null ? null : throw new InvalidCastException("Unable to convert instance of type '" + o.GetType() + "' to type '" + typeof(T) + "'."));
    }
}
