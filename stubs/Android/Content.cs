// Stand-in of Android (Mono.Android) for running the app off-device: Context, Intent (with extras) and Resources.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        FromChild = 0x4,    // not an Android flag; the app passes it and it does nothing
        NoHistory = 0x40000000, SingleTop = 0x20000000, NewTask = 0x10000000, MultipleTask = 0x08000000,
        ClearTop = 0x04000000, ForwardResult = 0x02000000, PreviousIsTop = 0x01000000, ExcludeFromRecents = 0x00800000,
        BroughtToFront = 0x00400000, ResetTaskIfNeeded = 0x00200000, LaunchedFromHistory = 0x00100000, ClearWhenTaskReset = 0x00080000,
        NoUserAction = 0x00040000, ReorderToFront = 0x00020000, NoAnimation = 0x00010000, ClearTask = 0x00008000, TaskOnHome = 0x00004000,
    }

    /// <summary>android.content.Context: resources, strings, system services, starting activities.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity", TelephonyService = "phone", LayoutInflaterService = "layout_inflater",
            InputMethodService = "input_method", WindowService = "window", LocationService = "location", NotificationService = "notification",
            AudioService = "audio", VibratorService = "vibrator", ClipboardService = "clipboard";

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Shared;
        public virtual Context ApplicationContext => Application.Instance;
        /// <summary>
        /// A fixed package name is returned whatever the context, whereas Android gives the
        /// installed package's name.
        /// </summary>
        public virtual string PackageName => "selteDor.selteDor";
        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params object[] args) => string.Format(Resources.GetString(resId), args);
        /// <summary>
        /// Location, notification, audio, vibrator and clipboard names fall through to default and
        /// give null here, while Android returns a manager for each of them.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case TelephonyService: return new Android.Telephony.TelephonyManager();
                case LayoutInflaterService: return new LayoutInflater(this);
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case WindowService: return new WindowManager();
                default: return null;
            }
        }
        /// <summary>Outside an activity Android demands NewTask; the launch itself is the phone's.</summary>
        public virtual void StartActivity(Intent intent)
        {
            if ((intent.Flags & ActivityFlags.NewTask) == 0 && intent.ComponentType != null)
                throw new InvalidOperationException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            Phone.Current.StartActivity(null, intent, -1);
        }
    }

    public class ContextWrapper : Context { }

    public interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    /// <summary>android.content.Intent: an activity class (Intent(Context, Type)) or an action for another app.</summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN", ActionView = "android.intent.action.VIEW", ActionCall = "android.intent.action.CALL",
            ActionDial = "android.intent.action.DIAL", ActionSend = "android.intent.action.SEND", ActionSendto = "android.intent.action.SENDTO",
            ActionChooser = "android.intent.action.CHOOSER", ActionWebSearch = "android.intent.action.WEB_SEARCH", ActionEdit = "android.intent.action.EDIT",
            ExtraEmail = "android.intent.extra.EMAIL", ExtraSubject = "android.intent.extra.SUBJECT", ExtraText = "android.intent.extra.TEXT",
            ExtraCc = "android.intent.extra.CC", ExtraBcc = "android.intent.extra.BCC", ExtraIntent = "android.intent.extra.INTENT",
            ExtraTitle = "android.intent.extra.TITLE", ExtraPhoneNumber = "android.intent.extra.PHONE_NUMBER", CategoryLauncher = "android.intent.category.LAUNCHER",
            CategoryDefault = "android.intent.category.DEFAULT";

        Bundle extras;
        public Intent() { }
        public Intent(Context context, Type type) { ComponentType = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Intent o)
        {
            Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; ComponentType = o.ComponentType;
            if (o.extras != null) extras = new Bundle(o.extras);
        }

        /// <summary>The activity class this intent names (null for an intent to another app).</summary>
        public Type ComponentType { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras => extras == null ? null : new Bundle(extras);
        public string DataString => Data?.ToString();

        public Intent SetAction(string a) { Action = a; return this; }
        public Intent SetData(Android.Net.Uri d) { Data = d; return this; }
        public Intent SetType(string t) { Type = t; return this; }
        public Intent SetDataAndType(Android.Net.Uri d, string t) { Data = d; Type = t; return this; }
        public Intent SetFlags(ActivityFlags f) { Flags = f; return this; }
        public Intent AddFlags(ActivityFlags f) { Flags |= f; return this; }
        public Intent SetClass(Context c, Type t) { ComponentType = t; return this; }
        /// <summary>
        /// The category is dropped, so the intent carries none; Android keeps it and uses it when
        /// matching activities.
        /// </summary>
        public Intent AddCategory(string c) => this;

        Intent Put(string name, object v) { (extras ?? (extras = new Bundle())).Map[name] = v; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, int[] value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, float value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);
        public Intent PutExtra(string name, Intent value) => Put(name, value);
        public Intent PutExtras(Bundle b) { foreach (var kv in b.Map) Put(kv.Key, kv.Value); return this; }
        public Intent PutExtras(Intent i) => i.extras == null ? this : PutExtras(i.extras);

        T Get<T>(string name, T def) => extras != null && extras.Map.TryGetValue(name ?? "", out var v) && v is T t ? t : def;
        /// <summary>Null when the extra is missing or is not a string, as on Android.</summary>
        public string GetStringExtra(string name) => Get<string>(name, null);
        public string[] GetStringArrayExtra(string name) => Get<string[]>(name, null);
        public int GetIntExtra(string name, int def) => Get(name, def);
        public long GetLongExtra(string name, long def) => Get(name, def);
        public bool GetBooleanExtra(string name, bool def) => Get(name, def);
        public double GetDoubleExtra(string name, double def) => Get(name, def);
        public float GetFloatExtra(string name, float def) => Get(name, def);
        public Bundle GetBundleExtra(string name) => Get<Bundle>(name, null);
        public bool HasExtra(string name) => extras != null && extras.Map.ContainsKey(name);
        public void RemoveExtra(string name) => extras?.Map.Remove(name);

        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        public override string ToString()
        {
            var parts = new List<string>();
            if (ComponentType != null) parts.Add(ComponentType.Name);
            if (Action != null) parts.Add(Action.Replace("android.intent.action.", ""));
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add("type=" + Type);
            if (extras != null)
                foreach (var kv in extras.Map)
                    parts.Add(kv.Key.Replace("android.intent.extra.", "") + "=" + (kv.Value is Intent i ? "{" + i + "}" : Bundle.Show(kv.Value)));
            return string.Join(" ", parts);
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources: strings, string arrays, colours from Resources/values; drawables by id.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Shared = new Resources();
        public class NotFoundException : Exception { public NotFoundException(string m) : base(m) { } }

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public string GetString(int id) => AppResources.String(id);
        public string GetText(int id) => AppResources.String(id);
        public string[] GetStringArray(int id) => AppResources.StringArray(id);
        public string[] GetTextArray(int id) => AppResources.StringArray(id);
        public Android.Graphics.Color GetColor(int id) => AppResources.Color(id);
        /// <summary>
        /// Any id gives a drawable here, even one with no resource behind it, whereas Android
        /// throws Resources.NotFoundException for an unknown id.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.Drawable { ResourceId = id };
        /// <summary>
        /// defPackage is ignored and name is looked up only as a bare entry name; Android also
        /// accepts a full "package:type/entry" name. A null or empty defType throws here instead of
        /// being skipped.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
            => AppResources.Id(char.ToUpper(defType[0]) + defType.Substring(1), name) ?? 0;
        /// <summary>
        /// Only ids of type Id are searched, while Android gives the entry name of a resource of
        /// any type.
        /// </summary>
        public string GetResourceEntryName(int id) => AppResources.Name("Id", id);
    }
}
