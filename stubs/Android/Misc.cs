// Stand-in of Android (Mono.Android) for running the app off-device: the small Android.* types
// (graphics values, bitmaps, logging, Bundle, Uri, system services, text helpers) in their plainest working form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.App;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }
        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public int ToArgb() => argb;
        public static implicit operator int(Color c) => c.argb;
        public static Color Rgb(int r, int g, int b) => new Color(r, g, b);
        public static Color Argb(int a, int r, int g, int b) => new Color(r, g, b, a);
        /// <summary>
        /// Android's parseColor wants a '#' followed by six or eight hex digits, and it also knows
        /// colour names such as "red". This stub makes the '#' optional and also takes three- and
        /// four-digit shorthand, doubling each digit, so "#F00" becomes FFFF0000. It rejects every
        /// colour name with an ArgumentException.
        /// </summary>
        public static Color ParseColor(string s)
        {
            s = (s ?? "").Trim().TrimStart('#');
            if (s.Length == 3 || s.Length == 4) s = string.Concat(s.Select(c => new string(c, 2)));
            if (s.Length == 6) s = "FF" + s;
            if (s.Length != 8 || !int.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int v)) throw new ArgumentException("Unknown color");
            return new Color(v);
        }
        public override string ToString() => "#" + argb.ToString("X8");
        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Gray => new Color(128, 128, 128);
        public static Color DarkGray => new Color(169, 169, 169);
        public static Color LightGray => new Color(211, 211, 211);
        public static Color Red => new Color(255, 0, 0);
        public static Color Green => new Color(0, 128, 0);
        public static Color Blue => new Color(0, 0, 255);
        public static Color Yellow => new Color(255, 255, 0);
        public static Color Orange => new Color(255, 165, 0);
        public static Color DarkOrange => new Color(255, 140, 0);
        public static Color Transparent => new Color(0);
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    [Flags] public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4, UnderlineText = 8, StrikeThruText = 16, FakeBoldText = 32 }

    public class Typeface : Java.Lang.Object
    {
        readonly string family;
        Typeface(string family, TypefaceStyle style) { this.family = family; Style = style; }
        public TypefaceStyle Style { get; }
        public bool IsBold => (Style & TypefaceStyle.Bold) != 0;
        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface DefaultBold { get; } = new Typeface("sans-serif", TypefaceStyle.Bold);
        public static Typeface SansSerif { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface Serif { get; } = new Typeface("serif", TypefaceStyle.Normal);
        public static Typeface Monospace { get; } = new Typeface("monospace", TypefaceStyle.Normal);
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.family ?? "sans-serif", style);
        public static Typeface Create(string family, TypefaceStyle style) => new Typeface(family, style);
    }

    /// <summary>An image: a drawable resource id, or the bytes of a decoded picture.</summary>
    public class Bitmap : Java.Lang.Object
    {
        internal int ResourceId;
        internal byte[] Bytes;
        internal string Format;
        /// <summary>
        /// An Android bitmap takes its size from its pixels. Here a bitmap made from a resource id,
        /// or a decoded WebP picture, reports 48 by 48.
        /// </summary>
        public int Width { get; internal set; } = 48;
        public int Height { get; internal set; } = 48;
        public bool IsRecycled { get; private set; }
        /// <summary>
        /// Only sets the flag: nothing is freed, and later use of the bitmap does not fail as it
        /// does on Android.
        /// </summary>
        public void Recycle() { IsRecycled = true; }
        /// <summary>
        /// Copies the source's bytes, format and resource id unchanged and only records the new
        /// size. No pixels are resampled, and the filter argument is ignored.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int w, int h, bool filter)
            => new Bitmap { ResourceId = src.ResourceId, Bytes = src.Bytes, Format = src.Format, Width = w, Height = h };
        internal string Describe() => ResourceId != 0 ? "@" + AppResources.Name("Drawable", ResourceId) : $"bitmap {Format} {Width}x{Height} ({Bytes?.Length ?? 0} bytes)";
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Reads nothing from res. Any id gives a bitmap that only remembers the id, whereas
        /// Android decodes the resource's image.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap { ResourceId = id };
        public static Bitmap DecodeStream(Stream s)
        {
            if (s == null) return null;
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return DecodeByteArray(ms.ToArray(), 0, (int)ms.Length);
        }
        public static Bitmap DecodeFile(string path) => File.Exists(path) ? DecodeByteArray(File.ReadAllBytes(path), 0, (int)new FileInfo(path).Length) : null;
        /// <summary>Returns null for bytes that are no picture, as Android does.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var b = data.Skip(offset).Take(length).ToArray();
            int U16(int i, bool big) => big ? b[i] << 8 | b[i + 1] : b[i + 1] << 8 | b[i];
            int U32(int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
            if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G') return new Bitmap { Bytes = b, Format = "png", Width = U32(16), Height = U32(20) };
            if (b.Length > 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F') return new Bitmap { Bytes = b, Format = "gif", Width = U16(6, false), Height = U16(8, false) };
            if (b.Length > 26 && b[0] == 'B' && b[1] == 'M') return new Bitmap { Bytes = b, Format = "bmp", Width = BitConverter.ToInt32(b, 18), Height = Math.Abs(BitConverter.ToInt32(b, 22)) };
            if (b.Length > 12 && b[0] == 'R' && b[1] == 'I' && b[2] == 'F' && b[3] == 'F' && b[8] == 'W' && b[9] == 'E') return new Bitmap { Bytes = b, Format = "webp" };
            if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                var bmp = new Bitmap { Bytes = b, Format = "jpeg" };
                for (int i = 2; i + 9 < b.Length;)
                {
                    if (b[i] != 0xFF) break;
                    int marker = b[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC) { bmp.Height = U16(i + 5, true); bmp.Width = U16(i + 7, true); break; }
                    i += 2 + U16(i + 2, true);
                }
                return bmp;
            }
            return null;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int ResourceId;
        internal string XmlName;
        internal Android.Graphics.Bitmap Bitmap;
        public virtual int IntrinsicWidth => Bitmap?.Width ?? 48;
        public virtual int IntrinsicHeight => Bitmap?.Height ?? 48;
        /// <summary>
        /// Ignores the bounds, which Android stores for getBounds and for drawing.
        /// </summary>
        public void SetBounds(int l, int t, int r, int b) { }
        public static Drawable CreateFromStream(Stream s, string name) { var b = Android.Graphics.BitmapFactory.DecodeStream(s); return b == null ? null : new BitmapDrawable(b); }
        internal virtual string Describe() => ResourceId != 0 ? "@" + AppResources.Name("Drawable", ResourceId) : XmlName != null ? "@" + XmlName : Bitmap?.Describe() ?? GetType().Name;
    }
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Android.Graphics.Bitmap bitmap) { Bitmap = bitmap; ResourceId = bitmap?.ResourceId ?? 0; }
        public BitmapDrawable(Android.Content.Res.Resources res, Android.Graphics.Bitmap bitmap) : this(bitmap) { }
    }
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) { Color = color; }
        public Android.Graphics.Color Color { get; set; }
        internal override string Describe() => "color " + Color;
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    /// <summary>
    /// Fixed values for one screen size and density, not measured from any display.
    /// </summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1.5f;
        public float ScaledDensity { get; set; } = 1.5f;
        public int DensityDpi { get; set; } = 240;
        public int WidthPixels { get; set; } = 480;
        public int HeightPixels { get; set; } = 800;
        public float Xdpi { get; set; } = 240f;
        public float Ydpi { get; set; } = 240f;
    }

    /// <summary>android.util.Log: kept in memory on the phone (Phone.Log); PHONE_LOG=1 also writes it to stderr.</summary>
    public static class Log
    {
        /// <summary>
        /// Always returns 0, whereas Android's Log methods return the number of bytes written.
        /// Lines go to the phone's in-memory list, which keeps the newest 1000, instead of to
        /// logcat.
        /// </summary>
        static int Write(string level, string tag, string msg)
        {
            string line = level + "/" + tag + ": " + msg;
            var p = Phone.Current;
            if (p != null) lock (p.Log) { p.Log.Add(line); if (p.Log.Count > 1000) p.Log.RemoveAt(0); }
            if (Environment.GetEnvironmentVariable("PHONE_LOG") == "1") Console.Error.WriteLine(line);
            return 0;
        }
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
        public static int Verbose(string tag, string msg) => Write("V", tag, msg);
        public static int Wtf(string tag, string msg) => Write("A", tag, msg);
        public static int Debug(string tag, string format, params object[] args) => Write("D", tag, string.Format(format, args));
        public static int Info(string tag, string format, params object[] args) => Write("I", tag, string.Format(format, args));
        public static int Error(string tag, string format, params object[] args) => Write("E", tag, string.Format(format, args));
    }
}

namespace Android.OS
{
    /// <summary>android.os.Bundle: a map of named values.</summary>
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }
        T Get<T>(string key, T def) => Map.TryGetValue(key ?? "", out var v) && v is T t ? t : def;
        public void PutAll(Bundle b) { foreach (var kv in b.Map) Map[kv.Key] = kv.Value; }
        public void PutString(string key, string value) => Map[key] = value;
        public void PutInt(string key, int value) => Map[key] = value;
        public void PutLong(string key, long value) => Map[key] = value;
        public void PutBoolean(string key, bool value) => Map[key] = value;
        public void PutDouble(string key, double value) => Map[key] = value;
        public void PutFloat(string key, float value) => Map[key] = value;
        public void PutStringArray(string key, string[] value) => Map[key] = value;
        public void PutIntArray(string key, int[] value) => Map[key] = value;
        public void PutBundle(string key, Bundle value) => Map[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string def) => Get(key, def);
        public int GetInt(string key, int def = 0) => Get(key, def);
        public long GetLong(string key, long def = 0) => Get(key, def);
        public bool GetBoolean(string key, bool def = false) => Get(key, def);
        public double GetDouble(string key, double def = 0) => Get(key, def);
        public float GetFloat(string key, float def = 0) => Get(key, def);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);
        public int[] GetIntArray(string key) => Get<int[]>(key, null);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public Java.Lang.Object Get(string key) => Java.Lang.Object.Wrap(Get<object>(key, null));
        public bool ContainsKey(string key) => Map.ContainsKey(key ?? "");
        public void Remove(string key) => Map.Remove(key ?? "");
        public void Clear() => Map.Clear();
        public ICollection<string> KeySet() => Map.Keys.ToList();
        public int Size() => Map.Count;
        public bool IsEmpty => Map.Count == 0;
        public override string ToString() => "{" + string.Join(", ", Map.Select(kv => kv.Key + "=" + Show(kv.Value))) + "}";
        internal static string Show(object v) => v is string[] a ? "[" + string.Join(", ", a) + "]" : v is Array arr ? "[" + string.Join(", ", arr.Cast<object>()) + "]" : v is string s ? "\"" + s + "\"" : v?.ToString() ?? "null";
    }

    public interface IBinder { }

    /// <summary>android.os.Process: killing our own process ends the app on the phone.</summary>
    public static class Process
    {
        /// <summary>
        /// The pid is a fixed number, and killing any other pid does nothing here.
        /// </summary>
        public static int MyPid() => 4242;
        public static void KillProcess(int pid) { if (pid == MyPid()) Phone.Current?.Kill(); }
    }

    public static class Build
    {
        /// <summary>
        /// Fixed values, not read from a device.
        /// </summary>
        public static string Model => "Android SDK built for x86";
        public static string Manufacturer => "unknown";
        public static class VERSION { public static int SdkInt => 10; public static string Release => "2.3.3"; }
    }
}

namespace Android.Net
{
    /// <summary>android.net.Uri (the parts the app reads).</summary>
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string s) { text = s; }
        /// <summary>
        /// Android's Uri.parse throws on null; here null gives a Uri with empty text.
        /// </summary>
        public static Uri Parse(string s) => new Uri(s ?? "");
        public string Scheme { get { int i = text.IndexOf(':'); return i > 0 ? text.Substring(0, i) : null; } }
        public string SchemeSpecificPart { get { int i = text.IndexOf(':'); return i > 0 ? text.Substring(i + 1) : text; } }
        public string Host => System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? u.Host : null;
        public string Path => System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? u.AbsolutePath : null;
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsAvailable => true;
        public bool IsConnected => true;
        public bool IsConnectedOrConnecting => true;
        public string TypeName => "WIFI";
    }

    /// <summary>The phone is always online.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// Never null here, whereas Android gives null when no network is up.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
        public NetworkInfo[] GetAllNetworkInfo() => new[] { ActiveNetworkInfo };
    }
}

namespace Android.Telephony
{
    /// <summary>Fixed, emulator-like phone identity.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        /// <summary>
        /// Fixed values, returned without the phone-state permission check that Android makes.
        /// </summary>
        public string DeviceId => "000000000000000";
        public string SimSerialNumber => "89014103211118510720";
        public string SubscriberId => "310260000000000";
        public string Line1Number => "15555215554";
        public string NetworkOperatorName => "Android";
        public string SimOperatorName => "Android";
        public string NetworkCountryIso => "us";
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextFlagCapCharacters = 4096, TextFlagCapWords = 8192, TextFlagCapSentences = 16384, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288,
        TextVariationEmailAddress = 32, TextVariationPersonName = 96, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
        NumberFlagSigned = 4096, NumberFlagDecimal = 8192, NumberVariationPassword = 16, DatetimeVariationDate = 16,
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable e) { Editable = e; }
        public IEditable Editable { get; }
    }

    public interface IEditable : ISpanned { }
    public interface ISpanned : Java.Lang.ICharSequence { }

    internal sealed class Spanned : Java.Lang.Object, IEditable
    {
        readonly string text;
        public Spanned(string t) { text = t ?? ""; }
        public int Length() => text.Length;
        public override string ToString() => text;
    }

    /// <summary>android.text.Html: FromHtml gives the text as shown (tags dropped, entities decoded, br/p as line breaks).</summary>
    public static class Html
    {
        /// <summary>
        /// Unlike Android's result, this one carries no styling spans such as bold or links, only
        /// the plain text.
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            string s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</(p|div|h\d)\s*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            return new Spanned(WebUtility.HtmlDecode(s).Trim());
        }
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string s) => string.IsNullOrEmpty(s);
    }
}

namespace Java.Lang
{
    public interface ICharSequence { int Length(); }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
    /// <summary>There is no soft keyboard: the person types with the `type` command.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder token, HideSoftInputFlags flags) => true;
        public bool ShowSoftInput(Android.Views.View view, ShowFlags flags) => true;
        public void ToggleSoftInput(ShowFlags show, HideSoftInputFlags hide) { }
    }
}

// Namespaces the app imports but takes nothing from.
namespace Android.Content.PM { internal static class Namespace { } }
namespace Android.Database { internal static class Namespace { } }
namespace Android.Database.Sqlite { internal static class Namespace { } }
namespace Android.Gestures { internal static class Namespace { } }
namespace Android.Hardware { internal static class Namespace { } }
namespace Android.Locations { internal static class Namespace { } }
namespace Android.Media { internal static class Namespace { } }
namespace Android.Preferences { internal static class Namespace { } }
namespace Android.Provider { internal static class Namespace { } }
namespace Android.Text.Method { internal static class Namespace { } }
namespace Android.Text.Util { internal static class Namespace { } }
namespace Android.Views.Animations { internal static class Namespace { } }
