// Stand-in of Android (Mono.Android) for running the app off-device: Android.Views — View and ViewGroup keeping
// their state in memory and raising the events the app subscribes to, the window, the layout inflater, keys.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80,
        FillHorizontal = 7, FillVertical = 112, Fill = 119, Start = 8388611, End = 8388613,
    }

    public enum WindowFeatures { OptionsPanel = 0, NoTitle = 1, Progress = 2, LeftIcon = 3, RightIcon = 4, IndeterminateProgress = 5, ContextMenu = 6, CustomTitle = 7, ActionBar = 8 }

    [Flags] public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }
    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, DimBehind = 2 }

    public enum Keycode
    {
        Unknown = 0, SoftLeft = 1, SoftRight = 2, Home = 3, Back = 4, Call = 5, Endcall = 6,
        Num0 = 7, Num1 = 8, Num2 = 9, Num3 = 10, Num4 = 11, Num5 = 12, Num6 = 13, Num7 = 14, Num8 = 15, Num9 = 16,
        DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23, VolumeUp = 24, VolumeDown = 25, Power = 26,
        Tab = 61, Space = 62, Enter = 66, Del = 67, Menu = 82, Search = 84,
    }
    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        internal KeyEvent(KeyEventActions action, Keycode code, bool tracking) : this(action, code) { IsTracking = tracking; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        /// <summary>
        /// RepeatCount is always 0 and IsCanceled always false in this stub. Android reports how
        /// many times a held key has repeated and whether the press was canceled.
        /// </summary>
        public int RepeatCount => 0;
        public bool IsTracking { get; private set; }
        public bool IsCanceled => false;
        public void StartTracking() { IsTracking = true; }
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
        /// <summary>
        /// Coordinates are always 0 in this stub. Android gives the touch position relative to the
        /// view (GetX, GetY) and to the screen (RawX, RawY).
        /// </summary>
        public float GetX() => 0; public float GetY() => 0; public float RawX => 0; public float RawY => 0;
    }

    public interface IViewParent { IViewParent Parent { get; } }
    public interface IMenu { }
    public interface IMenuItem { }

    /// <summary>android.view.View: state (id, visibility, enabled, tag, background, focus) and click/touch/focus events.</summary>
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public int Id { get; set; } = NoId;
        internal string XmlIdName;
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        bool focusable, focusableInTouchMode;
        public bool Focusable { get => focusable; set { focusable = value; if (!value) focusableInTouchMode = false; } }
        public bool FocusableInTouchMode { get => focusableInTouchMode; set { focusableInTouchMode = value; if (value) focusable = true; } }
        public bool Selected { get; set; }
        public bool Pressed { get; set; }
        public bool Activated { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public string ContentDescription { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        /// <summary>
        /// Always null here. Android gives the token of the window the view is attached to.
        /// </summary>
        public Android.OS.IBinder WindowToken => null;

        // Geometry is kept, not computed.
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        /// <summary>
        /// Measured sizes here just repeat the last Layout bounds, and Measure, Invalidate and
        /// RequestLayout do nothing. Android computes measured sizes in Measure from the content
        /// and layout parameters, and redraws or lays out again on request.
        /// </summary>
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int MinimumHeight { get; private set; }
        public int MinimumWidth { get; private set; }
        public void SetPadding(int l, int t, int r, int b) { PaddingLeft = l; PaddingTop = t; PaddingRight = r; PaddingBottom = b; }
        public void Layout(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; }
        public void SetMinimumHeight(int h) => MinimumHeight = h;
        public void SetMinimumWidth(int w) => MinimumWidth = w;
        public void Invalidate() { }
        public void RequestLayout() { }
        public void BringToFront() { }
        public void Measure(int w, int h) { }

        // Background: a drawable resource, colour or drawable.
        public Drawable Background { get; set; }
        public void SetBackgroundResource(int id) => Background = id == 0 ? null : new Drawable { ResourceId = id };
        public void SetBackgroundColor(Color c) => Background = new ColorDrawable(c);
        public void SetBackgroundDrawable(Drawable d) => Background = d;

        // ---- events ----
        EventHandler click;
        public event EventHandler Click { add { click += value; Clickable = true; } remove { click -= value; } }
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;

        public interface IOnClickListener { void OnClick(View v); }
        public interface IOnFocusChangeListener { void OnFocusChange(View v, bool hasFocus); }
        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
        IOnClickListener clickListener;
        public void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
        public IOnFocusChangeListener OnFocusChangeListener { get; set; }
        IOnTouchListener touchListener;
        public void SetOnTouchListener(IOnTouchListener l) => touchListener = l;

        public class LongClickEventArgs : EventArgs { public LongClickEventArgs(bool handled) { Handled = handled; } public bool Handled { get; set; } }
        public class TouchEventArgs : EventArgs { public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
        public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
        public class KeyEventArgs : EventArgs { public KeyEventArgs(bool handled, Keycode code, KeyEvent e) { Handled = handled; KeyCode = code; Event = e; } public bool Handled { get; set; } public Keycode KeyCode { get; } public KeyEvent Event { get; } }

        public bool HasOnClickListeners => click != null || clickListener != null;
        internal bool Tappable => HasOnClickListeners || Clickable || Touch != null || touchListener != null;

        /// <summary>As a finger's tap does: touch listeners first (they may consume it), then click.</summary>
        internal virtual void Tap()
        {
            var down = new MotionEvent(MotionEventActions.Down); var up = new MotionEvent(MotionEventActions.Up);
            bool consumed = false;
            foreach (var ev in new[] { down, up })
            {
                if (touchListener != null) consumed |= touchListener.OnTouch(this, ev);
                if (Touch != null) { var a = new TouchEventArgs(true, ev); Touch(this, a); consumed |= a.Handled; }
            }
            if (consumed) return;
            if (FocusableInTouchMode) RequestFocus();
            PerformClick();
        }

        public virtual bool PerformClick()
        {
            if (!HasOnClickListeners) return false;
            clickListener?.OnClick(this);
            click?.Invoke(this, EventArgs.Empty);
            return true;
        }
        /// <summary>
        /// Returns whether any handler is attached and ignores the Handled flag a handler may
        /// clear. Android returns whether the long click was consumed.
        /// </summary>
        public bool PerformLongClick() { var a = new LongClickEventArgs(true); LongClick?.Invoke(this, a); return LongClick != null; }

        // ---- focus (kept on the root view of its window) ----
        View focused;
        public bool IsFocused => RootView.focused == this;
        public bool HasFocus => RootView.focused is View f && (f == this || f.IsInside(this));
        internal bool IsInside(View ancestor) { for (var p = Parent as View; p != null; p = p.Parent as View) if (p == ancestor) return true; return false; }
        public bool RequestFocus()
        {
            // The stub requires FocusableInTouchMode in every case. Android requires it only in
            // touch mode, and outside touch mode a view that is merely Focusable can take focus.
            if (!FocusableInTouchMode || Visibility != ViewStates.Visible) return false;
            var root = RootView;
            var old = root.focused;
            if (old == this) return true;
            root.focused = this;
            old?.RaiseFocus(false);
            RaiseFocus(true);
            return true;
        }
        public void ClearFocus() { var root = RootView; if (root.focused == this) { root.focused = null; RaiseFocus(false); } }
        internal View FindFocus() => RootView.focused;
        void RaiseFocus(bool has)
        {
            OnFocusChangeListener?.OnFocusChange(this, has);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(has));
        }
        internal bool RaiseKey(Keycode code)
        {
            if (KeyPress == null) return false;
            var a = new KeyEventArgs(true, code, new KeyEvent(KeyEventActions.Down, code));
            KeyPress(this, a);
            return a.Handled;
        }

        // ---- lookup ----
        internal virtual View FindById(int id) => Id == id ? this : null;
        public View FindViewById(int id) => id == NoId ? null : FindById(id);
        public T FindViewById<T>(int id) where T : View => Cast<T>(FindViewById(id), id);
        internal static T Cast<T>(View v, int id) where T : View
            => v == null || v is T ? (T)v : throw new InvalidCastException($"view '{AppResources.Name("Id", id)}' is a {v.GetType().Name}, not a {typeof(T).Name}: the layout and the code disagree");
        public View FindViewWithTag(Java.Lang.Object tag) => Equals(Tag, tag) ? this : (this as ViewGroup)?.Children.Select(c => c.FindViewWithTag(tag)).FirstOrDefault(x => x != null);

        public bool Post(Action a) { Phone.Current.Ui.Post(_ => a(), null); return true; }
        public bool PostDelayed(Action a, long ms) { Phone.Current.Ui.PostDelayed(a, ms); return true; }

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        // ---- for the layout inflater and the screen ----
        internal virtual void ApplyAttribute(string name, string value)
        {
            switch (name)
            {
                case "visibility": Visibility = AppResources.Visibility(value); break;
                case "enabled": Enabled = value == "true"; break;
                case "clickable": Clickable = value == "true"; break;
                case "focusable": Focusable = value == "true"; break;
                case "focusableInTouchMode": FocusableInTouchMode = value == "true"; break;
                case "tag": Tag = AppResources.Ref(value); break;
                case "contentDescription": ContentDescription = AppResources.Ref(value); break;
                case "background": if (value.StartsWith("@drawable/")) SetBackgroundResource(AppResources.Drawable(value)); break;
            }
        }
        internal virtual void FinishInflate() { }
        internal string IdName => AppResources.NameOrNull("Id", Id) ?? XmlIdName ?? (Id > 0 ? "#" + Id : null);
        /// <summary>What the screen shows of this view after its id and kind.</summary>
        internal virtual string Describe() => "";
        internal virtual bool Interactive => Tappable;
        internal static string Quote(string s) => "\"" + (s ?? "").Replace("\n", "\\n") + "\"";
    }

    /// <summary>android.view.ViewGroup: an ordered list of child views.</summary>
    public abstract class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();
        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context) { }
        IViewParent IViewParent.Parent => Parent;
        internal IReadOnlyList<View> Children => children;
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            if (child == null) throw new ArgumentNullException(nameof(child), "Cannot add a null child view to a ViewGroup");
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            // An index past the end is clamped to an append here, where Android throws
            // IndexOutOfBoundsException.
            if (index < 0) children.Add(child); else children.Insert(Math.Min(index, children.Count), child);
            child.Parent = this;
        }
        public void AddView(View child, LayoutParams p) { child.LayoutParameters = p; AddView(child, -1); }
        public void AddView(View child, int index, LayoutParams p) { child.LayoutParameters = p; AddView(child, index); }
        public void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));
        public void RemoveView(View child) { if (children.Remove(child)) child.Parent = null; }
        public void RemoveViewAt(int index) { var c = children[index]; children.RemoveAt(index); c.Parent = null; }
        public void RemoveViews(int start, int count) { for (int i = 0; i < count; i++) RemoveViewAt(start); }
        public void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }

        internal override View FindById(int id)
        {
            if (Id == id) return this;
            foreach (var c in children) { var v = c.FindById(id); if (v != null) return v; }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1, MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }
        }
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int l, int t, int r, int b) { LeftMargin = l; TopMargin = t; RightMargin = r; BottomMargin = b; }
        }
    }

    /// <summary>LayoutInflater: builds views from the app's layout files.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        internal LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => AppResources.Inflate(Context, resource, root, attachToRoot);
    }

    /// <summary>An activity's (or dialog's) window: a decor holding the custom title (if any) and the content.</summary>
    public class Window : Java.Lang.Object
    {
        readonly Context context;
        internal readonly Android.Widget.FrameLayout Decor, TitleFrame, ContentFrame;
        internal readonly HashSet<WindowFeatures> Features = new HashSet<WindowFeatures>();
        internal Window(Context context)
        {
            this.context = context;
            Decor = new Android.Widget.FrameLayout(context);
            TitleFrame = new Android.Widget.FrameLayout(context) { Visibility = ViewStates.Gone };
            ContentFrame = new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content };
            Decor.AddView(TitleFrame);
            Decor.AddView(ContentFrame);
        }
        /// <summary>
        /// Always accepts the feature, even after content has been added. Android throws an
        /// AndroidRuntimeException in that case.
        /// </summary>
        public bool RequestFeature(WindowFeatures f) { Features.Add(f); return true; }
        /// <summary>For CustomTitle: inflates the title layout so the activity's FindViewById finds its views.</summary>
        public void SetFeatureInt(WindowFeatures feature, int value)
        {
            if (feature != WindowFeatures.CustomTitle || !Features.Contains(WindowFeatures.CustomTitle)) return;
            TitleFrame.RemoveAllViews();
            AppResources.Inflate(context, value, TitleFrame, true);
            TitleFrame.Visibility = ViewStates.Visible;
        }
        /// <summary>
        /// These window settings are ignored in this stub. Android applies the soft-input mode,
        /// flags, title, background and size to the real window.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }
        public void AddFlags(WindowManagerFlags f) { }
        public void ClearFlags(WindowManagerFlags f) { }
        public void SetFlags(WindowManagerFlags f, WindowManagerFlags mask) { }
        public void SetTitle(string title) { }
        public void SetBackgroundDrawableResource(int id) { }
        public void SetLayout(int w, int h) { }
        public View DecorView => Decor;
        public View CurrentFocus => Decor.FindFocus();
    }

    public interface IWindowManager { Display DefaultDisplay { get; } }
    internal sealed class WindowManager : Java.Lang.Object, IWindowManager { public Display DefaultDisplay { get; } = new Display(); }

    /// <summary>A 480x800 hdpi screen, like the usual emulator.</summary>
    public class Display : Java.Lang.Object
    {
        public int Width => 480;
        public int Height => 800;
        /// <summary>
        /// Rotation stays 0, and GetMetrics sets only width, height and density. Android reports
        /// the current rotation and also fills the other DisplayMetrics fields, such as DensityDpi
        /// and ScaledDensity.
        /// </summary>
        public int Rotation => 0;
        public void GetMetrics(DisplayMetrics m) { m.WidthPixels = 480; m.HeightPixels = 800; m.Density = 1.5f; }
    }
}
