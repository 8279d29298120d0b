// Stand-in of Android (Mono.Android) for running the app off-device: the app's resources. Names and ids come
// from the app's selteDor.Resource class (by reflection); layouts from Resources/layout/<Name>.axml and values
// (strings, string arrays, colours) from Resources/values/*.xml next to the app assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Util;

namespace Android
{
    /// <summary>Android's own resource ids (android.R) the app and layouts name.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Empty = 16908292, List = 16908298, TabHost = 16908306, TabContent = 16908305, Tabs = 16908307, Text1 = 16908308, Text2 = 16908309, Title = 16908310, Content = 16908290, Icon = 16908294;
        }
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043, SimpleListItem2 = 17367044, SimpleSpinnerItem = 17367048, SimpleSpinnerDropDownItem = 17367049, SimpleDropDownItem1Line = 17367050, SimpleListItemSingleChoice = 17367055, SimpleListItemChecked = 17367045, SelectDialogItem = 17367057;
        }
        public static class String { public const int Ok = 17039370, Cancel = 17039360, Yes = 17039379, No = 17039369; }
        public static class Drawable { public const int IcDialogAlert = 17301543, IcDialogInfo = 17301659, IcMenuSearch = 17301583; }
        public static class Style { public const int ThemeNoTitleBar = 16973830, ThemeLight = 16973836; }
    }

    /// <summary>The app's resource table and files.</summary>
    internal static class AppResources
    {
        static Assembly app;
        static readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
        static readonly Dictionary<string, Dictionary<int, string>> byId = new Dictionary<string, Dictionary<int, string>>();
        static Dictionary<string, XElement> values;
        static readonly Dictionary<string, XDocument> layouts = new Dictionary<string, XDocument>();

        internal static Assembly App
        {
            get
            {
                if (app == null)
                    app = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetType("selteDor.Resource", false) != null);
                return app;
            }
            set { app = value; }
        }

        internal static string Folder => Path.Combine(Path.GetDirectoryName(App?.Location ?? typeof(AppResources).Assembly.Location), "Resources");

        /// <summary>Fields of a nested class of selteDor.Resource (Id, Layout, Drawable, String, Array, Color...), plus android.R's.</summary>
        static void Load(string kind)
        {
            if (byName.ContainsKey(kind)) return;
            var names = new Dictionary<string, int>();
            var ids = new Dictionary<int, string>();
            foreach (var t in new[] { App?.GetType("selteDor.Resource+" + kind, false), typeof(Resource).GetNestedType(kind) })
                if (t != null)
                    foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int v = (int)f.GetValue(null);
                        string n = t.DeclaringType == typeof(Resource) ? "android:" + f.Name : f.Name;
                        if (!names.ContainsKey(n)) names[n] = v;
                        if (!ids.ContainsKey(v)) ids[v] = n;
                    }
            byName[kind] = names;
            byId[kind] = ids;
        }

        /// <summary>Name of a resource id of the given kind, or "#0x..." when the table lacks it.</summary>
        internal static string Name(string kind, int id)
        {
            Load(kind);
            return byId[kind].TryGetValue(id, out var n) ? n : "#0x" + id.ToString("x");
        }
        internal static string NameOrNull(string kind, int id) { Load(kind); return byId[kind].TryGetValue(id, out var n) ? n : null; }

        internal static int? Id(string kind, string name)
        {
            Load(kind);
            if (byName[kind].TryGetValue(name, out int v)) return v;
            // Unlike Android, whose resource lookup by name needs an exact match, this stub falls
            // back to a name that matches when case and underscores are ignored and both names
            // agree on the "android:" prefix.
            var k = byName[kind].Keys.FirstOrDefault(x => string.Equals(x.Replace("android:", "").Replace("_", ""), name.Replace("android:", "").Replace("_", ""), StringComparison.OrdinalIgnoreCase) && x.StartsWith("android:") == name.StartsWith("android:"));
            return k != null ? byName[kind][k] : (int?)null;
        }

        // ---- values ----
        static Dictionary<string, XElement> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, XElement>();
                string dir = Path.Combine(Folder, "values");
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                        {
                            string kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                            kind = kind == "string-array" || kind == "integer-array" ? "array" : kind;
                            values[kind + "/" + (string)e.Attribute("name")] = e;
                        }
                return values;
            }
        }

        static XElement Value(string kind, int id, string resKind)
        {
            string name = Name(resKind, id);
            if (!Values.TryGetValue(kind + "/" + name, out var e))
                throw new Android.Content.Res.Resources.NotFoundException($"{kind} resource {name} (0x{id:x}) is not in Resources/values/*.xml");
            return e;
        }

        internal static string String(int id) => Text(Value("string", id, "String").Value);
        internal static string[] StringArray(int id) => Value("array", id, "Array").Elements("item").Select(i => Ref(Text(i.Value))).ToArray();
        internal static Android.Graphics.Color Color(int id) => Android.Graphics.Color.ParseColor(Ref(Value("color", id, "Color").Value.Trim()));

        /// <summary>Resolves "@string/x" (and @color/x...) to its value; other text is returned as is.</summary>
        internal static string Ref(string s)
        {
            if (s == null || !s.StartsWith("@") || s.StartsWith("@+")) return s;
            int slash = s.IndexOf('/');
            if (slash < 0) return s;
            string kind = s.Substring(1, slash - 1), name = s.Substring(slash + 1);
            // A framework reference such as "@android:string/x" gives back just the bare name "x"
            // here, whereas Android resolves it to the framework resource's actual value.
            if (kind.StartsWith("android:")) return name;
            return Values.TryGetValue(kind + "/" + name, out var e) ? Ref(Text(e.Value)) : throw new Android.Content.Res.Resources.NotFoundException($"{s} is not in Resources/values/*.xml");
        }

        /// <summary>Android's string resource rules: surrounding quotes dropped, \n \t \' \" \\ \@ \? unescaped, white space collapsed.</summary>
        internal static string Text(string raw)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < raw.Length; i++)
            {
                char c = raw[i];
                if (c == '\\' && i + 1 < raw.Length)
                {
                    char n = raw[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else if (c == '"') quoted = !quoted;
                else if (!quoted && char.IsWhiteSpace(c)) { if (sb.Length == 0 || sb[sb.Length - 1] != ' ') sb.Append(' '); }
                else sb.Append(c);
            }
            return quoted ? sb.ToString() : sb.ToString().Trim(' ');
        }

        // ---- layouts ----
        internal static XDocument Layout(int id)
        {
            string name = Name("Layout", id);
            if (layouts.TryGetValue(name, out var doc)) return doc;
            string dir = Path.Combine(Folder, "layout");
            string file = new[] { ".axml", ".xml" }.Select(ext => Path.Combine(dir, name + ext)).FirstOrDefault(File.Exists);
            if (file == null)
                throw new Android.Content.Res.Resources.NotFoundException($"layout {name} (0x{id:x}): no file Resources/layout/{name}.axml");
            return layouts[name] = XDocument.Load(file, LoadOptions.SetLineInfo);
        }

        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>LayoutInflater.inflate: one view per element, ids through selteDor.Resource.Id, attributes applied.</summary>
        internal static View Inflate(Context context, int layoutId, ViewGroup root, bool attach)
        {
            var doc = Layout(layoutId);
            var top = doc.Root;
            if (top.Name.LocalName == "merge")
            {
                // Android's LayoutInflater reports this misuse of merge as an InflateException;
                // this stub throws an InvalidOperationException instead.
                if (root == null || !attach) throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                foreach (var c in top.Elements()) AddChild(context, root, c);
                return root;
            }
            var view = Create(context, top, Name("Layout", layoutId));
            if (root != null && attach) { root.AddView(view); return root; }
            return view;
        }

        static void AddChild(Context context, ViewGroup parent, XElement e)
        {
            string tag = e.Name.LocalName;
            // A fragment element is skipped here with no view created, whereas Android's inflater
            // instantiates the fragment it names.
            if (tag == "requestFocus" || tag == "fragment") return;
            if (tag == "include")
            {
                string layout = (string)e.Attribute("layout") ?? "";
                int? lid = Id("Layout", layout.Substring(layout.IndexOf('/') + 1));
                if (lid == null) throw new InvalidOperationException($"<include layout=\"{layout}\">: no such layout in Resource.Layout");
                var v = Inflate(context, lid.Value, parent, false);
                if (v != parent)
                {
                    // Only id and visibility are carried over from the include tag; Android also
                    // applies layout_* attributes given on the include to the included view.
                    var idAttr = e.Attribute(AndroidNs + "id");
                    if (idAttr != null) SetId(v, idAttr.Value);
                    var vis = e.Attribute(AndroidNs + "visibility");
                    if (vis != null) v.Visibility = Visibility(vis.Value);
                    parent.AddView(v);
                }
                return;
            }
            var child = Create(context, e, null);
            if (!(parent is ViewGroup)) throw new InvalidOperationException("not a container");
            parent.AddView(child);
        }

        static readonly string[] Packages = { "Android.Widget.", "Android.Webkit.", "Android.Views." };

        static View Create(Context context, XElement e, string layoutName)
        {
            string tag = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            Type type = tag.Contains(".")
                ? App?.GetType(tag, false) ?? App?.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase) || t.FullName.EndsWith("." + tag.Substring(tag.LastIndexOf('.') + 1)) && typeof(View).IsAssignableFrom(t))
                  ?? typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.IsPublic && t.Name == tag.Substring(tag.LastIndexOf('.') + 1) && typeof(View).IsAssignableFrom(t))
                : Packages.Select(p => typeof(View).Assembly.GetType(p + tag, false)).FirstOrDefault(t => t != null);
            int line = ((System.Xml.IXmlLineInfo)e).LineNumber;
            if (type == null || !typeof(View).IsAssignableFrom(type))
                throw new InflateException($"layout {layoutName ?? "?"} line {line}: Error inflating class {tag}");
            View view;
            try
            {
                var attrs = new AttributeSet(e);
                var ctor2 = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                // When the view type has no (Context, IAttributeSet) constructor, this stub falls
                // back to a Context-only constructor. Android's inflater needs the two-argument
                // constructor and fails to inflate without it.
                view = ctor2 != null ? (View)ctor2.Invoke(new object[] { context, attrs }) : (View)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { context }, null);
            }
            catch (TargetInvocationException ex) { throw new InflateException($"layout {layoutName ?? "?"} line {line}: Error inflating class {tag}: {ex.InnerException?.Message}", ex.InnerException); }
            foreach (var a in e.Attributes().Where(a => a.Name.Namespace == AndroidNs))
            {
                if (a.Name.LocalName == "id") SetId(view, a.Value);
                else view.ApplyAttribute(a.Name.LocalName, a.Value);
            }
            if (view is ViewGroup g)
                foreach (var c in e.Elements()) AddChild(context, g, c);
            else if (e.Elements().Any(c => c.Name.LocalName != "requestFocus"))
                throw new InflateException($"layout {layoutName ?? "?"} line {line}: {tag} cannot hold child views");
            view.FinishInflate();
            return view;
        }

        static void SetId(View v, string value)
        {
            string name = value.Substring(value.IndexOf('/') + 1);
            bool android = value.StartsWith("@android:") || value.StartsWith("@+android:");
            int? id = Id("Id", android ? "android:" + name : name);
            if (id == null && android) id = Id("Id", "android:" + name.Replace("_", ""));
            v.Id = id ?? View.NoId;
            v.XmlIdName = id == null ? name : null;
        }

        /// <summary>
        /// Any value other than "gone" or "invisible", including a misspelt one, gives Visible
        /// here.
        /// </summary>
        internal static ViewStates Visibility(string v) => v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        /// <summary>A drawable reference "@drawable/x" as its id in Resource.Drawable (0 when the table lacks it).</summary>
        internal static int Drawable(string value) => value.StartsWith("@drawable/") ? Id("Drawable", value.Substring(10)) ?? 0 : 0;
    }

    public class InflateException : Exception
    {
        public InflateException(string message, Exception inner = null) : base(message, inner) { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { int AttributeCount { get; } string GetAttributeValue(string ns, string name); }
}

namespace Android
{
    internal sealed class AttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
    {
        readonly XElement e;
        public AttributeSet(XElement e) { this.e = e; }
        public int AttributeCount => e.Attributes().Count();
        public string GetAttributeValue(string ns, string name) => (string)e.Attribute(XName.Get(name, ns ?? ""));
    }
}
