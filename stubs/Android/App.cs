// Stand-in of Android (Mono.Android) for running the app off-device: Android.App — activities (life cycle, window,
// dialogs by id, results, tabs) and dialogs (AlertDialog, ProgressDialog, DatePickerDialog). The phone (Phone.cs)
// runs them: it keeps the back stack and shows what is open.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public string Name { get; set; }
    }

    public class Application : ContextWrapper
    {
        internal static readonly Application Instance = new Application();
    }

    /// <summary>android.app.Activity. The phone creates it from an Intent and runs its life cycle.</summary>
    public class Activity : ContextWrapper
    {
        public Activity() { Window = new Window(this); }
        /// <summary>The app names ViewGroup's size constants as plain LayoutParams.MatchParent inside an activity.</summary>
        public class LayoutParams : ViewGroup.LayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public IWindowManager WindowManager => new WindowManager();
        public Application Application => Application.Instance;
        public Activity Parent { get; internal set; }
        public bool IsChild => Parent != null;
        public bool IsFinishing { get; internal set; }
        public string Title { get; set; }
        public void SetTitle(int resId) => Title = GetString(resId);
        public View CurrentFocus => Window.CurrentFocus;

        // Kept by the phone.
        internal int RequestCode = -1;
        internal Activity ResultTo;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool NoHistory, Resumed, Stopped, Destroyed;
        internal readonly Dictionary<int, Dialog> ManagedDialogs = new Dictionary<int, Dialog>();
        internal string Label => (GetType().GetCustomAttributes(typeof(ActivityAttribute), false).FirstOrDefault() as ActivityAttribute)?.Label;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        protected virtual Dialog OnCreateDialog(int id) => null;
        protected virtual Dialog OnCreateDialog(int id, Bundle args) => OnCreateDialog(id);
        protected virtual void OnPrepareDialog(int id, Dialog dialog) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            e.StartTracking();
            return true;
        }
        public virtual bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back || !e.IsTracking || e.IsCanceled) return false;
            OnBackPressed();
            return true;
        }
        public virtual void OnContentChanged() { }

        // The phone calls the life cycle through these.
        internal void DoCreate() { OnCreate(null); if (!IsFinishing) { OnStart(); OnPostCreate(null); } }
        internal void DoResume() { if (Stopped) { OnRestart(); OnStart(); Stopped = false; } OnResume(); Resumed = true; }
        internal void DoPause() { if (Resumed) { Resumed = false; OnPause(); } }
        internal void DoStop() { if (!Stopped) { Stopped = true; OnStop(); } }
        internal void DoDestroy() { if (!Destroyed) { Destroyed = true; OnDestroy(); } }
        internal void DoNewIntent(Intent i) => OnNewIntent(i);
        internal void DoActivityResult(int requestCode, Result code, Intent data) => OnActivityResult(requestCode, code, data);
        internal bool DoKeyDown(Keycode k, KeyEvent e) => OnKeyDown(k, e);
        internal bool DoKeyUp(Keycode k, KeyEvent e) => OnKeyUp(k, e);

        public bool RequestWindowFeature(WindowFeatures feature) => Window.RequestFeature(feature);
        /// <summary>
        /// Empty here, so nothing is shown; Android shows or hides the indeterminate progress
        /// indicator in the title bar.
        /// </summary>
        public void SetProgressBarIndeterminateVisibility(bool visible) { }
        public void SetContentView(int layoutResId)
        {
            Window.ContentFrame.RemoveAllViews();
            AppResources.Inflate(this, layoutResId, Window.ContentFrame, true);
            OnContentChanged();
        }
        public void SetContentView(View view) { Window.ContentFrame.RemoveAllViews(); Window.ContentFrame.AddView(view); OnContentChanged(); }
        public void SetContentView(View view, ViewGroup.LayoutParams p) { view.LayoutParameters = p; SetContentView(view); }
        /// <summary>Searches the window: the custom title, then the content (a tab's activity too).</summary>
        public View FindViewById(int id) => Window.Decor.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => View.Cast<T>(FindViewById(id), id);

        public override void StartActivity(Intent intent) => Phone.Current.StartActivity(this, intent, -1);
        public void StartActivityForResult(Intent intent, int requestCode) => Phone.Current.StartActivity(this, intent, requestCode);
        public void SetResult(Result resultCode) { ResultCode = resultCode; ResultData = null; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public virtual void Finish() => Phone.Current.Finish(this);
        /// <summary>
        /// Ignored here, so there is no transition; Android plays the given enter and exit
        /// animations for the next transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void RunOnUiThread(Action action) => Phone.Current.Ui.RunOrPost(action);

        public void ShowDialog(int id) => ShowDialog(id, null);
        /// <summary>Creates the dialog for an id once (OnCreateDialog), then shows the same one again on later calls.</summary>
        public bool ShowDialog(int id, Bundle args)
        {
            if (!ManagedDialogs.TryGetValue(id, out var d))
            {
                d = OnCreateDialog(id, args) ?? throw new ArgumentException("Activity#onCreateDialog did not create a dialog for id " + id);
                ManagedDialogs[id] = d;
            }
            OnPrepareDialog(id, d);
            d.Show();
            return true;
        }
        public void DismissDialog(int id)
        {
            if (!ManagedDialogs.TryGetValue(id, out var d)) throw new ArgumentException("no dialog with id " + id + " was ever shown via Activity#showDialog");
            d.Dismiss();
        }
        public void RemoveDialog(int id) { if (ManagedDialogs.TryGetValue(id, out var d)) { d.Dismiss(); ManagedDialogs.Remove(id); } }
    }

    public class ActivityGroup : Activity
    {
        public Activity CurrentActivity => (FindViewById(Android.Resource.Id.TabHost) as TabHost)?.CurrentChild;
    }

    /// <summary>An activity whose layout holds a TabHost (android:id/tabhost).</summary>
    public class TabActivity : ActivityGroup
    {
        public TabHost TabHost => FindViewById(Android.Resource.Id.TabHost) as TabHost
            ?? throw new InvalidOperationException("Your content must have a TabHost whose id attribute is 'android.R.id.tabhost'");
        public TabWidget TabWidget => TabHost.TabWidget;
        /// <summary>
        /// Both overloads are empty here, so the first tab stays current; Android makes the given
        /// tab the one shown when the activity opens.
        /// </summary>
        public void SetDefaultTab(int index) { }
        public void SetDefaultTab(string tag) { }
    }

    // ---------------------------------------------------------------- dialogs
    /// <summary>android.app.Dialog: a window over its activity, shown by the phone until dismissed.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; Window = new Window(context); }
        /// <summary>
        /// The theme argument is ignored here; Android styles the dialog with the given theme.
        /// </summary>
        public Dialog(Context context, int theme) : this(context) { }
        public Context Context { get; }
        public Window Window { get; }
        public Activity OwnerActivity => Context as Activity;
        internal string TitleText;
        internal bool Cancelable = true;
        public bool IsShowing { get; private set; }
        public void SetTitle(string title) => TitleText = title;
        public void SetTitle(int resId) => TitleText = Context.GetString(resId);
        public void SetContentView(int layoutResId) { Window.ContentFrame.RemoveAllViews(); AppResources.Inflate(Context, layoutResId, Window.ContentFrame, true); }
        public void SetContentView(View view) { Window.ContentFrame.RemoveAllViews(); Window.ContentFrame.AddView(view); }
        public View FindViewById(int id) => Window.Decor.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => View.Cast<T>(FindViewById(id), id);
        public void SetCancelable(bool cancelable) => Cancelable = cancelable;
        /// <summary>
        /// Ignored here; Android cancels the dialog when the user touches outside its window if
        /// this is true.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public event EventHandler ShowEvent;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public virtual void Show()
        {
            if (IsShowing) return;
            Phone.Current.ShowDialog(this);
            IsShowing = true;
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Phone.Current.DialogGone(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        public void Hide() { if (IsShowing) { IsShowing = false; Phone.Current.DialogGone(this); } }
        public void Cancel() { if (IsShowing) CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }

        /// <summary>For the screen: the dialog's kind and title, then its lines.</summary>
        internal virtual string Heading => GetType().Name + (string.IsNullOrEmpty(TitleText) ? "" : " " + View.Quote(TitleText));
        internal virtual IEnumerable<string> ButtonTexts => Enumerable.Empty<string>();
        internal virtual bool Press(string text) => false;
        internal virtual IEnumerable<string> Lines => Enumerable.Empty<string>();
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1, ButtonNegative = -2, ButtonNeutral = -3;
        internal string Message;
        internal IList<string> Items;
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected internal AlertDialog(Context context) : base(context) { }
        public void SetMessage(string message) => Message = message;
        /// <summary>
        /// Ignored here, so the dialog shows no icon, unlike Android.
        /// </summary>
        public void SetIcon(int resId) { }
        public void SetView(View view) => SetContentView(view);
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonPositive, text, handler);
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Buttons[whichButton] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonNegative, text, handler);
        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonNeutral, text, handler);

        internal override IEnumerable<string> Lines
        {
            get
            {
                if (!string.IsNullOrEmpty(Message)) yield return "message: " + View.Quote(Message);
                if (Items != null) yield return "items: " + string.Join(" | ", Items.Select((s, i) => "[" + i + "] " + s));
            }
        }
        // Android lays the buttons out as positive, neutral, negative.
        internal override IEnumerable<string> ButtonTexts => new[] { ButtonPositive, ButtonNeutral, ButtonNegative }.Where(Buttons.ContainsKey).Select(b => Buttons[b].Key);
        /// <summary>A button (or list item) runs its handler, then the dialog goes away.</summary>
        internal override bool Press(string text)
        {
            foreach (var b in new[] { ButtonPositive, ButtonNeutral, ButtonNegative })
                if (Buttons.TryGetValue(b, out var kv) && Same(kv.Key, text)) { Click(b); return true; }
            int item = Items?.ToList().FindIndex(s => Same(s, text)) ?? -1;
            if (item < 0) return false;
            ItemsHandler?.Invoke(this, new DialogClickEventArgs(item));
            Dismiss();
            return true;
        }
        internal static bool Same(string a, string b) => string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        internal virtual void Click(int which)
        {
            Buttons[which].Value?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            View view;
            IList<string> items;
            EventHandler<DialogClickEventArgs> itemsHandler;
            bool cancelable = true;
            readonly List<Tuple<int, string, EventHandler<DialogClickEventArgs>>> buttons = new List<Tuple<int, string, EventHandler<DialogClickEventArgs>>>();
            public Builder(Context context) { this.context = context; }
            public Builder(Context context, int theme) : this(context) { }
            public Context Context => context;
            public Builder SetTitle(string t) { title = t; return this; }
            public Builder SetTitle(int resId) { title = context.GetString(resId); return this; }
            public Builder SetMessage(string m) { message = m; return this; }
            public Builder SetMessage(int resId) { message = context.GetString(resId); return this; }
            /// <summary>
            /// Both SetIcon overloads return the builder without storing anything, so the built
            /// dialog has no icon, unlike Android.
            /// </summary>
            public Builder SetIcon(int resId) => this;
            public Builder SetIcon(Drawable icon) => this;
            public Builder SetView(View v) { view = v; return this; }
            public Builder SetItems(string[] list, EventHandler<DialogClickEventArgs> handler) { items = list; itemsHandler = handler; return this; }
            public Builder SetItems(int arrayResId, EventHandler<DialogClickEventArgs> handler) => SetItems(context.Resources.GetStringArray(arrayResId), handler);
            /// <summary>
            /// The checked item is dropped, and the list acts like plain SetItems, so picking an
            /// item runs the handler and dismisses the dialog; on Android a single-choice list
            /// shows the checked item and a pick does not close the dialog.
            /// </summary>
            public Builder SetSingleChoiceItems(string[] list, int checkedItem, EventHandler<DialogClickEventArgs> handler) => SetItems(list, handler);
            public Builder SetCancelable(bool c) { cancelable = c; return this; }
            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> h) { buttons.Add(Tuple.Create(which, text, h)); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(ButtonPositive, text, handler);
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(ButtonPositive, context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(ButtonNegative, text, handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(ButtonNegative, context.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(ButtonNeutral, text, handler);
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(ButtonNeutral, context.GetString(textId), handler);
            public AlertDialog Create()
            {
                var d = new AlertDialog(context) { TitleText = title, Message = message, Items = items, ItemsHandler = itemsHandler, Cancelable = cancelable };
                if (view != null) d.SetView(view);
                foreach (var b in buttons) d.SetButton(b.Item1, b.Item2, b.Item3);
                return d;
            }
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        /// <summary>
        /// The theme argument is ignored here, unlike Android.
        /// </summary>
        public ProgressDialog(Context context, int theme) : base(context) { }
        public bool Indeterminate { get; set; }
        public int Max { get; set; } = 100;
        public int Progress { get; set; }
        /// <summary>
        /// Ignored here, so the screen shows the same progress line either way; Android draws a
        /// spinner or a horizontal bar according to the style.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
        public void IncrementProgressBy(int diff) => Progress += diff;
        public static ProgressDialog Show(Context context, string title, string message) => Show(context, title, message, false, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate) => Show(context, title, message, indeterminate, false);
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var d = new ProgressDialog(context) { TitleText = title, Message = message, Indeterminate = indeterminate, Cancelable = cancelable };
            d.Show();
            return d;
        }
        internal override IEnumerable<string> Lines => new[] { (string.IsNullOrEmpty(Message) ? "" : View.Quote(Message) + " ") + (Indeterminate ? "(busy)" : Progress + "/" + Max) };
    }

    /// <summary>Date picker dialog: month is 0-based as on Android; "Set" (or the `date` command) reports the date.</summary>
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetView(DatePicker);
            SetButton(ButtonPositive, "Set", null);
            SetButton(ButtonNegative, "Cancel", null);
        }
        public DatePicker DatePicker { get; }
        public void UpdateDate(int year, int monthOfYear, int dayOfMonth) => DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
        public event EventHandler<DateSetEventArgs> DateSet;
        internal override void Click(int which)
        {
            if (which == ButtonPositive)
            {
                var e = new DateSetEventArgs(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
                callBack?.Invoke(this, e);
                DateSet?.Invoke(this, e);
            }
            base.Click(which);
        }
        internal void Set(DateTime date) { UpdateDate(date.Year, date.Month - 1, date.Day); Click(ButtonPositive); }
        internal override string Heading => "DatePickerDialog " + DatePicker.DateTime.ToString("ddd, MMM d, yyyy", CultureInfo.InvariantCulture);

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DatePicker view, int year, int monthOfYear, int dayOfMonth) { View = view; Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
            public DatePicker View { get; }
            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
            public DateTime Date => new DateTime(Year, MonthOfYear + 1, DayOfMonth);
        }
    }
}
