// Stand-in of Android (Mono.Android) for running the app off-device: Android.Widget — text fields, buttons,
// check boxes, images, layouts, lists and spinners with their adapters, tabs, date picker, toasts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

#pragma warning disable CS0067 // events the app subscribes to that the phone never has cause to raise

namespace Android.Widget
{
    /// <summary>
    /// Imitates Android's widget classes so the app's screens can run without a device, keeping
    /// widget state in plain fields and raising the events the app listens for. Setting text raises
    /// the before, on and after text-change events in that order. Checking a compound button raises
    /// CheckedChange, and a radio button that becomes checked tells its RadioGroup to uncheck the
    /// others. Adapters raise an internal Changed event that marks each AdapterView showing them
    /// dirty, so that LayoutRows rebuilds the rows; after that, a spinner raises ItemSelected when
    /// its selection has changed. TabHost puts tab indicators into its TabWidget and shows one
    /// content view at a time, and each widget's Describe renders it as a line of text.
    /// </summary>
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0, Long = 1 }
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    // ---------------------------------------------------------------- text
    public class TextView : View
    {
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
        string text = "";
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context) { }

        /// <summary>Never null; setting it raises the text watchers (BeforeTextChanged, TextChanged, AfterTextChanged) as Android does.</summary>
        public string Text { get => text; set => SetText(value, BufferType.Normal); }
        public Java.Lang.ICharSequence TextFormatted { get => new Spanned(text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public string Error { get; set; }
        public void SetError(string error, Drawable icon = null) => Error = error;
        public void SetText(string value, BufferType type)
        {
            string old = text;
            value = value ?? "";
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, value.Length));
            text = value;
            if (Error != null && old != value) Error = null;
            OnTextSet(old);
            TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, old.Length, value.Length));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Spanned(value)));
        }
        public void SetText(int resId) => Text = Context.GetString(resId);
        public void SetText(Java.Lang.ICharSequence value, BufferType type) => SetText(value?.ToString(), type);
        public void Append(string s) => Text = text + s;
        internal virtual void OnTextSet(string old) { }
        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color c) => CurrentTextColor = c;
        /// <summary>
        /// The hint colour is dropped here, while Android stores it and draws the hint in that
        /// colour.
        /// </summary>
        public void SetHintTextColor(Color c) { }
        public float TextSize { get; set; } = 14;
        /// <summary>
        /// The unit is ignored and the size is kept as given, so TextSize reads back the number
        /// passed in; Android converts the size by its unit, and its TextSize getter reports
        /// pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public Typeface Typeface { get; set; }
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create(tf, style);
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public int Lines { get; private set; }
        /// <summary>
        /// These width, height, min/max and line setters keep nothing, apart from SetLines; Android
        /// applies each of them when it measures the view.
        /// </summary>
        public void SetWidth(int px) { }
        public void SetHeight(int px) { }
        public void SetLines(int n) => Lines = n;
        public void SetMaxLines(int n) { }
        public void SetMinLines(int n) { }
        public void SetSingleLine() { }
        public void SetSingleLine(bool single) { }
        public void SetMaxWidth(int px) { }
        public void SetMinWidth(int px) { }
        public void SetMaxHeight(int px) { }
        public void SetMinHeight(int px) { }
        public void SetEms(int ems) { }
        public void SetPadding(int px) { }

        internal bool Password => ((int)InputType & 0xff0) == (int)InputTypes.TextVariationPassword || InputType == (InputTypes.ClassNumber | InputTypes.NumberVariationPassword);
        internal override void ApplyAttribute(string name, string value)
        {
            switch (name)
            {
                case "text": text = AppResources.Ref(value) ?? ""; break;
                case "hint": Hint = AppResources.Ref(value); break;
                case "inputType": InputType = value.Contains("Password") ? InputTypes.ClassText | InputTypes.TextVariationPassword : value.Contains("number") ? InputTypes.ClassNumber : value.Contains("phone") ? InputTypes.ClassPhone : InputTypes.ClassText; break;
                case "password": if (value == "true") InputType = InputTypes.ClassText | InputTypes.TextVariationPassword; break;
                case "textSize": float.TryParse(new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), NumberStyles.Float, CultureInfo.InvariantCulture, out float sz); TextSize = sz; break;
                default: base.ApplyAttribute(name, value); break;
            }
        }
        internal override string Describe()
        {
            string shown = Password ? new string('*', text.Length) : text;
            string s = text.Length > 0 || string.IsNullOrEmpty(Hint) ? Quote(shown) : "hint:" + Quote(Hint);
            if (!Enabled) s += " (disabled)";
            if (Error != null) s += " error:" + Quote(Error);
            return s;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { FocusableInTouchMode = true; }
        public EditText(Context context, IAttributeSet attrs) : this(context) { }
        /// <summary>
        /// The selection calls leave no cursor state here; on Android they move the cursor or
        /// select a range, and they throw for an index outside the text.
        /// </summary>
        public void SetSelection(int index) { }
        public void SetSelection(int start, int stop) { }
        public void SelectAll() { }
        internal override bool Interactive => true;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Focusable = true; Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : this(context) { }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;
        protected CompoundButton(Context context) : base(context) { }
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; OnCheckedSet(); CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        internal virtual void OnCheckedSet() { }
        public virtual void Toggle() => Checked = !Checked;
        public void SetButtonDrawable(int id) { }
        public void SetButtonDrawable(Drawable d) { }
        /// <summary>A click toggles first, then runs the click listeners, as Android's CompoundButton does.</summary>
        public override bool PerformClick() { Toggle(); base.PerformClick(); return true; }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
        internal override void ApplyAttribute(string name, string value) { if (name == "checked") isChecked = value == "true"; else base.ApplyAttribute(name, value); }
        internal override bool Interactive => true;
        internal override string Describe() => (Checked ? "[x] " : "[ ] ") + base.Describe();
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context) { }
        /// <summary>A radio button is only ever checked by a tap, never unchecked.</summary>
        public override void Toggle() { if (!Checked) Checked = true; }
        internal override void OnCheckedSet() { if (Checked && Parent is RadioGroup g) g.Checked(this); }
        internal override string Describe() => (Checked ? "(o) " : "( ) ") + Quote(Text) + (Enabled ? "" : " (disabled)");
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context) { }
        public string TextOn { get; set; } = "ON";
        public string TextOff { get; set; } = "OFF";
        internal override void OnCheckedSet() => Text = Checked ? TextOn : TextOff;
        internal override void ApplyAttribute(string name, string value)
        {
            if (name == "textOn") TextOn = AppResources.Ref(value); else if (name == "textOff") TextOff = AppResources.Ref(value); else base.ApplyAttribute(name, value);
        }
        internal override void FinishInflate() { if (Text == "") Text = Checked ? TextOn : TextOff; }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context) { }
    }

    /// <summary>Text field offering its adapter's items that match the typed text; `pick` takes one.</summary>
    public class AutoCompleteTextView : EditText
    {
        IListAdapter adapter;
        bool completed;
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context) { }
        public IListAdapter Adapter { get => adapter; set => adapter = value; }
        public int Threshold { get; set; } = 2;
        public int ListSelection { get; set; } = -1;
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public event EventHandler<AdapterView.ItemSelectedEventArgs> ItemSelected;
        internal override void OnTextSet(string old) { if (!picking) completed = false; }
        bool picking;
        public bool IsPopupShowing => !completed && HasFocus && adapter != null && Text.Length >= Threshold && Suggestions.Count > 0;
        public void ShowDropDown() { completed = false; }
        public void DismissDropDown() { completed = true; }
        /// <summary>With no row selected in the drop-down (there never is: rows are picked, not hovered) this only closes it.</summary>
        public void PerformCompletion() { completed = true; }

        /// <summary>The rows the drop-down shows: an ArrayAdapter filtered by the text (prefix of the item or of a word), else every item.</summary>
        internal IList<object> Suggestions
        {
            get
            {
                if (adapter == null) return new object[0];
                if (adapter is ArrayAdapter aa) return aa.Filter(Text);
                return Enumerable.Range(0, adapter.Count).Select(i => (object)adapter.GetItem(i)).ToList();
            }
        }
        internal void Pick(int n)
        {
            var items = Suggestions;
            if (n < 0 || n >= items.Count) throw new Phone.CommandError($"no suggestion {n} (there are {items.Count})");
            picking = true;
            try { Text = Java.Lang.Object.Unwrap(items[n])?.ToString(); } finally { picking = false; }
            var row = new TextView(Context) { Text = Text };
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, row, n, n));
            completed = true;
        }
        internal override string Describe()
        {
            string s = base.Describe();
            if (IsPopupShowing) s += "  suggestions: " + string.Join(" | ", Suggestions.Take(20).Select((o, i) => "[" + i + "] " + Java.Lang.Object.Unwrap(o)));
            return s;
        }
    }

    // ---------------------------------------------------------------- images and bars
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context) { }
        public Drawable Drawable { get; private set; }
        public void SetImageResource(int id) => Drawable = id == 0 ? null : new Drawable { ResourceId = id };
        public void SetImageBitmap(Bitmap b) => Drawable = b == null ? null : new BitmapDrawable(b);
        public void SetImageDrawable(Drawable d) => Drawable = d;
        public void SetAdjustViewBounds(bool b) { }
        public void SetMaxWidth(int px) { }
        public void SetMaxHeight(int px) { }
        public void SetScaleType(ScaleType t) { }
        public sealed class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType Center = new ScaleType(), CenterCrop = new ScaleType(), CenterInside = new ScaleType(), FitCenter = new ScaleType(), FitXy = new ScaleType(), Matrix = new ScaleType();
        }
        internal override void ApplyAttribute(string name, string value)
        {
            if (name == "src") Drawable = new Drawable { ResourceId = AppResources.Drawable(value), XmlName = value.Substring(value.IndexOf('/') + 1) };
            else base.ApplyAttribute(name, value);
        }
        internal override string Describe() => ((Drawable ?? Background)?.Describe() ?? "(no image)") + (Enabled ? "" : " (disabled)");
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Focusable = true; Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : this(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context) { }
        public bool Indeterminate { get; set; } = true;
        public int Max { get; set; } = 100;
        int progress;
        /// <summary>
        /// This stores the value and notifies even while Indeterminate is set and even when the
        /// clamped value equals the current one. Android ignores setProgress on an indeterminate
        /// bar and calls the change listener only when the progress actually changes.
        /// </summary>
        public int Progress { get => progress; set { progress = Math.Max(0, Math.Min(Max, value)); OnProgressSet(false); } }
        internal virtual void OnProgressSet(bool fromUser) { }
        internal override void ApplyAttribute(string name, string value)
        {
            if (name == "max") Max = int.Parse(value); else if (name == "progress") progress = int.Parse(value); else base.ApplyAttribute(name, value);
        }
        internal override string Describe() => Indeterminate ? "(busy)" : Progress + "/" + Max;
    }

    public abstract class AbsSeekBar : ProgressBar { protected AbsSeekBar(Context context) : base(context) { Indeterminate = false; } }

    public class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context) { }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public class ProgressChangedEventArgs : EventArgs { public ProgressChangedEventArgs(SeekBar s, int p, bool fromUser) { SeekBar = s; Progress = p; FromUser = fromUser; } public SeekBar SeekBar { get; } public int Progress { get; } public bool FromUser { get; } }
        internal override void OnProgressSet(bool fromUser) => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));
        internal override bool Interactive => true;
    }

    public class RatingBar : AbsSeekBar
    {
        float rating;
        public RatingBar(Context context) : base(context) { }
        public RatingBar(Context context, IAttributeSet attrs) : base(context) { }
        public int NumStars { get; set; } = 5;
        public float StepSize { get; set; } = 0.5f;
        public bool IsIndicator { get; set; }
        public float Rating { get => rating; set => SetRating(value, false); }
        internal void SetRating(float value, bool fromUser)
        {
            value = Math.Max(0, Math.Min(NumStars, StepSize > 0 ? (float)Math.Round(value / StepSize) * StepSize : value));
            if (value == rating) return;
            rating = value;
            RatingBarChange?.Invoke(this, new RatingBarChangeEventArgs(this, value, fromUser));
        }
        public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;
        public class RatingBarChangeEventArgs : EventArgs { public RatingBarChangeEventArgs(RatingBar b, float r, bool fromUser) { RatingBar = b; Rating = r; FromUser = fromUser; } public RatingBar RatingBar { get; } public float Rating { get; } public bool FromUser { get; } }
        internal override void ApplyAttribute(string name, string value)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (name)
            {
                case "numStars": NumStars = int.Parse(value); break;
                case "rating": rating = float.Parse(value, inv); break;
                case "stepSize": StepSize = float.Parse(value, inv); break;
                case "isIndicator": IsIndicator = value == "true"; break;
                default: base.ApplyAttribute(name, value); break;
            }
        }
        internal override bool Interactive => !IsIndicator;
        internal override string Describe() => Rating.ToString("0.#", CultureInfo.InvariantCulture) + "/" + NumStars + " stars" + (IsIndicator ? "" : " (settable)");
    }

    public class Space : View
    {
        public Space(Context context) : base(context) { }
        public Space(Context context, IAttributeSet attrs) : base(context) { }
    }

    // ---------------------------------------------------------------- layouts
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context) { }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context) { }
        public Orientation Orientation { get; set; }
        public void SetGravity(GravityFlags g) { }
        public int WeightSum { get; set; }
        internal override void ApplyAttribute(string name, string value)
        {
            if (name == "orientation") Orientation = value == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            else base.ApplyAttribute(name, value);
        }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
        public TableLayout(Context context, IAttributeSet attrs) : this(context) { }
        public void SetColumnStretchable(int column, bool stretch) { }
        public void SetColumnShrinkable(int column, bool shrink) { }
        public bool StretchAllColumns { get; set; }
        public bool ShrinkAllColumns { get; set; }
        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams() : base(MatchParent, WrapContent) { }
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height, weight) { }
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, IAttributeSet attrs) : base(context) { }
        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams() : base(MatchParent, WrapContent) { }
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height, weight) { }
            public LayoutParams(int column) : base(MatchParent, WrapContent) { Column = column; }
            public int Span { get; set; } = 1;
            public int Column { get; set; } = -1;
        }
    }

    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context) { }
        public void SetGravity(GravityFlags g) { }
        public new class LayoutParams : MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public void AddRule(LayoutRules verb) => rules[verb] = -1;
            public void AddRule(LayoutRules verb, int anchor) => rules[verb] = anchor;
            public int[] GetRules() => Enumerable.Range(0, 16).Select(i => rules.TryGetValue((LayoutRules)i, out int a) ? a : 0).ToArray();
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context) { }
        /// <summary>
        /// Scrolling is not modelled here: these calls move nothing, and FullScroll answers true
        /// for any direction. On Android they change the scroll position.
        /// </summary>
        public void ScrollTo(int x, int y) { }
        public void SmoothScrollTo(int x, int y) { }
        public bool FullScroll(int direction) => true;
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context) { }
        public void ScrollTo(int x, int y) { }
        public void SmoothScrollTo(int x, int y) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { Orientation = Orientation.Vertical; }
        public RadioGroup(Context context, IAttributeSet attrs) : this(context) { }
        public int CheckedRadioButtonId { get; private set; } = NoId;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; } public int CheckedId { get; } }
        public void Check(int id) { if (FindViewById(id) is RadioButton rb) rb.Checked = true; }
        /// <summary>
        /// Android's clearCheck goes through check(-1) and calls the checked-change listener with
        /// -1; here the buttons are unchecked without CheckedChange being raised.
        /// </summary>
        public void ClearCheck() { foreach (var rb in Children.OfType<RadioButton>()) rb.Checked = false; CheckedRadioButtonId = NoId; }
        internal void Checked(RadioButton on)
        {
            foreach (var rb in Children.OfType<RadioButton>()) if (rb != on) rb.Checked = false;
            CheckedRadioButtonId = on.Id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(on.Id));
        }
        internal override void FinishInflate() { var on = Children.OfType<RadioButton>().FirstOrDefault(r => r.Checked); if (on != null) CheckedRadioButtonId = on.Id; }
    }

    // ---------------------------------------------------------------- adapters
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { View GetDropDownView(int position, View convertView, ViewGroup parent); }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual int ViewTypeCount => 1;
        public virtual int GetItemViewType(int position) => 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        /// <summary>Lists showing this adapter ask it for their rows again.</summary>
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
        public virtual void NotifyDataSetInvalidated() => Changed?.Invoke();
        internal event Action Changed;
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(this[position]);
    }

    /// <summary>Items shown as text (ToString) in a TextView: a framework simple layout, or an app layout whose root (or textViewResourceId) is a TextView.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        internal readonly List<object> Items;
        readonly Context context;
        readonly int resource, textViewId;
        int dropDownResource;
        public ArrayAdapter(Context context, int resource) : this(context, resource, 0, (IList)null) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) : this(context, resource, textViewResourceId, (IList)null) { }
        public ArrayAdapter(Context context, int resource, IList objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList objects)
        {
            this.context = context; this.resource = dropDownResource = resource; textViewId = textViewResourceId;
            Items = objects == null ? new List<object>() : objects.Cast<object>().Select(Java.Lang.Object.Unwrap).ToList();
        }
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
            => new ArrayAdapter(context, textViewResId, context.Resources.GetTextArray(textArrayResId));
        public Context Context => context;
        /// <summary>
        /// Android's ArrayAdapter turns NotifyOnChange back on every time NotifyDataSetChanged is
        /// called; here it stays as it was last set.
        /// </summary>
        public bool NotifyOnChange { get; set; } = true;
        public void SetDropDownViewResource(int resource) => dropDownResource = resource;
        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(Items[position]);
        public override long GetItemId(int position) => position;
        void ItemsChanged() { if (NotifyOnChange) NotifyDataSetChanged(); }
        public void Add(Java.Lang.Object item) { Items.Add(Java.Lang.Object.Unwrap(item)); ItemsChanged(); }
        public void Insert(Java.Lang.Object item, int index) { Items.Insert(index, Java.Lang.Object.Unwrap(item)); ItemsChanged(); }
        public void Remove(Java.Lang.Object item) { Items.Remove(Java.Lang.Object.Unwrap(item)); ItemsChanged(); }
        public int GetPosition(Java.Lang.Object item) => Items.IndexOf(Java.Lang.Object.Unwrap(item));
        public void Clear() { Items.Clear(); ItemsChanged(); }
        public override View GetView(int position, View convertView, ViewGroup parent) => Row(position, convertView, parent, resource);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Row(position, convertView, parent, dropDownResource);
        View Row(int position, View convertView, ViewGroup parent, int layout)
        {
            View view = convertView ?? (layout >= 0x01000000 && layout < 0x02000000 ? new TextView(context) { Id = Android.Resource.Id.Text1 } : AppResources.Inflate(context, layout, parent, false));
            var tv = textViewId == 0 ? view as TextView : view.FindViewById(textViewId) as TextView;
            if (tv == null) throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            tv.Text = Items[position]?.ToString();
            return view;
        }
        /// <summary>Android's ArrayFilter: items whose text, or one of its words, starts with the typed text (ignoring case).</summary>
        internal IList<object> Filter(string prefix)
        {
            if (string.IsNullOrEmpty(prefix)) return Items.ToList();
            string p = prefix.ToLower(CultureInfo.CurrentCulture);
            return Items.Where(o =>
            {
                string t = (o?.ToString() ?? "").ToLower(CultureInfo.CurrentCulture);
                return t.StartsWith(p) || t.Split(' ').Any(w => w.StartsWith(p));
            }).ToList();
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) : base(context, resource, textViewResourceId) { }
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, 0, objects?.ToList()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects) : base(context, resource, textViewResourceId, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects?.ToList()) { }
        public new T GetItem(int position) => (T)Items[position];
        public void Add(T item) => base.Add(Java.Lang.Object.Wrap(item));
        /// <summary>
        /// This notifies even when NotifyOnChange is false, whereas Android's addAll notifies only
        /// when it is true.
        /// </summary>
        public void AddAll(ICollection<T> items) { foreach (var i in items) Items.Add(i); NotifyDataSetChanged(); }
        public void Insert(T item, int index) => base.Insert(Java.Lang.Object.Wrap(item), index);
        public void Remove(T item) => base.Remove(Java.Lang.Object.Wrap(item));
        public int GetPosition(T item) => Items.IndexOf(item);
    }

    /// <summary>Rows from maps: each key in `from` goes to the TextView (or ImageView) with the matching id in `to`.</summary>
    public class SimpleAdapter : BaseAdapter
    {
        readonly Context context; readonly IList<IDictionary<string, object>> data; readonly int resource; readonly string[] from; readonly int[] to;
        public SimpleAdapter(Context context, IList<IDictionary<string, object>> data, int resource, string[] from, int[] to)
        { this.context = context; this.data = data; this.resource = resource; this.from = from; this.to = to; }
        public override int Count => data.Count;
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(data[position]);
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? AppResources.Inflate(context, resource, parent, false);
            for (int i = 0; i < from.Length && i < to.Length; i++)
            {
                data[position].TryGetValue(from[i], out var v);
                var target = view.FindViewById(to[i]);
                // Android first treats a Checkable view, CheckBox included, as checked from a
                // Boolean value, and it accepts a string image value for an ImageView; it throws
                // for any other view type. Here a CheckBox or other TextView gets the value's
                // text, an ImageView takes only an int resource, and any other view is skipped.
                if (target is TextView tv) tv.Text = v?.ToString();
                else if (target is ImageView iv && v is int img) iv.SetImageResource(img);
            }
            return view;
        }
    }

    // ---------------------------------------------------------------- adapter views
    /// <summary>A view of an adapter's rows. The phone lays rows out (GetView for each) after the app goes idle, as a list would.</summary>
    public abstract class AdapterView : ViewGroup
    {
        internal const int MaxRows = 100;
        IAdapter adapter;
        internal List<View> Rows = new List<View>();
        internal bool Dirty = true;
        protected AdapterView(Context context) : base(context) { }
        internal IAdapter RawAdapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= MarkDirty;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += MarkDirty;
                Rows = new List<View>();
                OnAdapterSet();
                MarkDirty();
            }
        }
        void MarkDirty() => Dirty = true;
        internal virtual void OnAdapterSet() { }
        public int Count => adapter?.Count ?? 0;
        public Java.Lang.Object GetItemAtPosition(int position) => adapter == null || position < 0 || position >= adapter.Count ? null : adapter.GetItem(position);
        public long GetItemIdAtPosition(int position) => adapter == null || position < 0 || position >= adapter.Count ? long.MinValue : adapter.GetItemId(position);
        public virtual int SelectedItemPosition => -1;
        public Java.Lang.Object SelectedItem => GetItemAtPosition(SelectedItemPosition);
        public long SelectedItemId => GetItemIdAtPosition(SelectedItemPosition);
        public View SelectedView => SelectedItemPosition >= 0 ? Row(SelectedItemPosition) : null;
        /// <summary>
        /// Scrolling is not modelled, so the first visible position is always 0 and the last is the
        /// final row, capped by MaxRows.
        /// </summary>
        public int FirstVisiblePosition => 0;
        public int LastVisiblePosition => Math.Min(Count, MaxRows) - 1;
        public virtual void SetSelection(int position) { }
        public override void AddView(View child, int index) => throw new NotSupportedException("addView(View, int) is not supported in AdapterView");

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { Handled = handled; }
            public bool Handled { get; set; }
        }
        public class ItemSelectedEventArgs : ItemClickEventArgs { public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { } }
        public class NothingSelectedEventArgs : EventArgs { public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; } public AdapterView Parent { get; } }

        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }
        internal void RaiseSelected(int position)
        {
            if (position < 0) NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
            else ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, Row(position), position, GetItemIdAtPosition(position)));
        }
        internal bool HasItemClick => ItemClick != null;

        /// <summary>The row view for a position, asking the adapter when it is not laid out.</summary>
        internal View Row(int position)
        {
            if (position < Rows.Count && !Dirty) return Rows[position];
            var v = adapter.GetView(position, null, this);
            if (v != null && v.Parent == null) v.Parent = this;
            return v;
        }
        /// <summary>Asks the adapter for every row (up to MaxRows), as a list's layout pass does; returns whether it did.</summary>
        internal virtual bool LayoutRows()
        {
            if (!Dirty) return false;
            Dirty = false;
            var rows = new List<View>();
            for (int i = 0; i < Math.Min(Count, MaxRows); i++)
            {
                var v = adapter.GetView(i, null, this);
                if (v != null && v.Parent == null) v.Parent = this;
                rows.Add(v);
            }
            Rows = rows;
            return true;
        }
        internal override View FindById(int id)
        {
            if (Id == id) return this;
            foreach (var r in Rows) { var v = r?.FindById(id); if (v != null) return v; }
            return base.FindById(id);
        }
        internal override bool Interactive => true;
    }

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        public bool TextFilterEnabled { get; set; }
        public bool FastScrollEnabled { get; set; }
        public bool ScrollingCacheEnabled { get; set; }
        public bool SmoothScrollbarEnabled { get; set; }
        public Color CacheColorHint { get; set; }
        public ChoiceMode ChoiceMode { get; set; }
        public int CheckedItemPosition { get; private set; } = -1;
        /// <summary>
        /// Android ignores this call when ChoiceMode is None and keeps a set of positions in
        /// Multiple mode; here any mode records a single position.
        /// </summary>
        public void SetItemChecked(int position, bool value) { if (value) CheckedItemPosition = position; else if (CheckedItemPosition == position) CheckedItemPosition = -1; }
        public void SmoothScrollToPosition(int position) { }
        public void SetSelector(int resId) { }
        public override void SetSelection(int position) { }
        internal override string Describe() => "(" + Count + " rows)";
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context) { }
        public IListAdapter Adapter { get => (IListAdapter)RawAdapter; set => RawAdapter = value; }
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
        public bool ItemsCanFocus { get; set; }
        internal override void ApplyAttribute(string name, string value)
        {
            if (name == "entries") Adapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleListItem1, AppResources.StringArray(AppResources.Id("Array", value.Substring(value.IndexOf('/') + 1)) ?? 0));
            else base.ApplyAttribute(name, value);
        }
    }

    public class ExpandableListView : ListView
    {
        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context) { }
        public IListAdapter Adapter { get => (IListAdapter)RawAdapter; set => RawAdapter = value; }
        public int NumColumns { get; set; } = 1;
    }

    public abstract class AbsSpinner : AdapterView
    {
        int selected = -1;
        internal int Notified = -1;
        protected AbsSpinner(Context context) : base(context) { }
        public override int SelectedItemPosition => selected;
        /// <summary>ItemSelected follows at the next layout, as on Android (also for the first item when an adapter is set).</summary>
        public override void SetSelection(int position) { if (position >= 0 && position < Count) selected = position; }
        public void SetSelection(int position, bool animate) => SetSelection(position);
        internal override void OnAdapterSet() { selected = Count > 0 ? 0 : -1; Notified = -1; }
        internal override bool LayoutRows()
        {
            bool did = base.LayoutRows();
            if (selected >= Count) selected = Count - 1;
            if (selected < 0 && Count > 0) selected = 0;
            if (Notified == selected) return did;
            Notified = selected;
            RaiseSelected(selected);
            return true;
        }
        internal override string Describe()
        {
            var items = Enumerable.Range(0, Math.Min(Count, MaxRows)).Select(i => RowText(i)).ToList();
            return (selected >= 0 ? Quote(RowText(selected)) : "(nothing)") + " of [" + string.Join("|", items) + "]" + (Count > MaxRows ? "..." : "") + (Enabled ? "" : " (disabled)");
        }
        internal string RowText(int i)
        {
            var a = RawAdapter;
            if (a is ArrayAdapter aa) return aa.Items[i]?.ToString();
            var row = i < Rows.Count ? Rows[i] : null;
            return row == null ? a.GetItem(i)?.ToString() : Phone.Flatten(row);
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context) { }
        public ISpinnerAdapter Adapter { get => (ISpinnerAdapter)RawAdapter; set => RawAdapter = value; }
        public string Prompt { get; set; }
        public void SetPromptId(int id) => Prompt = Context.GetString(id);
        internal override void ApplyAttribute(string name, string value)
        {
            if (name == "entries") Adapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleSpinnerItem, AppResources.StringArray(AppResources.Id("Array", value.Substring(value.IndexOf('/') + 1)) ?? 0));
            else if (name == "prompt") Prompt = AppResources.Ref(value);
            else base.ApplyAttribute(name, value);
        }
    }

    // ---------------------------------------------------------------- tabs
    /// <summary>Tabs: indicators in the TabWidget, contents in the FrameLayout android:id/tabcontent (a view by id, or an activity by intent).</summary>
    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();
        int current = -1;
        public TabHost(Context context) : base(context) { }
        public TabHost(Context context, IAttributeSet attrs) : base(context) { }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; }
            internal View Indicator; internal string Label; internal int ContentId; internal Intent ContentIntent; internal View Content; internal Activity Child;
            public TabSpec SetIndicator(string label) { Label = label; return this; }
            public TabSpec SetIndicator(string label, Drawable icon) { Label = label; return this; }
            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetContent(int viewId) { ContentId = viewId; return this; }
            public TabSpec SetContent(Intent intent) { ContentIntent = intent; return this; }
        }
        public class TabChangeEventArgs : EventArgs { public TabChangeEventArgs(string tabId) { TabId = tabId; } public string TabId { get; } }
        public event EventHandler<TabChangeEventArgs> TabChanged;

        public TabWidget TabWidget => FindViewById(Android.Resource.Id.Tabs) as TabWidget;
        public FrameLayout TabContentView => FindViewById(Android.Resource.Id.TabContent) as FrameLayout;
        /// <summary>
        /// Does nothing here. Android's setup looks up the tabs TabWidget and the tabcontent
        /// FrameLayout and throws when either is missing; in this stub AddTab makes those checks.
        /// </summary>
        public void Setup() { }
        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);
        internal IReadOnlyList<TabSpec> Tabs => tabs;
        internal Activity CurrentChild => current >= 0 ? tabs[current].Child : null;

        public void AddTab(TabSpec spec)
        {
            if (spec.Indicator == null && spec.Label == null) throw new ArgumentException("you must specify a way to create the tab indicator.");
            if (spec.ContentId == 0 && spec.ContentIntent == null) throw new ArgumentException("you must specify a way to create the tab content");
            var widget = TabWidget ?? throw new InvalidOperationException("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
            var content = TabContentView ?? throw new InvalidOperationException("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");
            var indicator = spec.Indicator ?? new TextView(Context) { Text = spec.Label, Clickable = true };
            widget.AddView(indicator);
            int index = tabs.Count;
            tabs.Add(spec);
            if (spec.ContentId != 0)
            {
                spec.Content = content.FindViewById(spec.ContentId) ?? throw new InvalidOperationException($"Could not create tab content because could not find view with id {AppResources.Name("Id", spec.ContentId)}");
                spec.Content.Visibility = ViewStates.Gone;
            }
            if (current == -1) CurrentTab = 0;
        }
        public void ClearAllTabs() { TabWidget?.RemoveAllViews(); foreach (var t in tabs) if (t.Child != null) TabContentView?.RemoveView(t.Child.Window.Decor); tabs.Clear(); current = -1; }

        public int CurrentTab
        {
            get => current;
            set
            {
                if (value < 0 || value >= tabs.Count || value == current) return;
                if (current >= 0 && tabs[current].Content != null) tabs[current].Content.Visibility = ViewStates.Gone;
                current = value;
                var tab = tabs[value];
                if (tab.ContentIntent != null && tab.Child == null)
                {
                    tab.Child = Phone.Current.StartChild((Activity)Context, tab.ContentIntent);
                    tab.Content = tab.Child.Window.Decor;
                    TabContentView.AddView(tab.Content);
                }
                tab.Content.Visibility = ViewStates.Visible;
                for (int i = 0; i < tabs.Count; i++) { var ind = TabWidget?.GetChildAt(i); if (ind != null) ind.Selected = i == value; }
                TabChanged?.Invoke(this, new TabChangeEventArgs(tab.Tag));
            }
        }
        public string CurrentTabTag => current >= 0 ? tabs[current].Tag : null;
        public void SetCurrentTabByTag(string tag) { int i = tabs.FindIndex(t => t.Tag == tag); if (i >= 0) CurrentTab = i; }
        public View CurrentView => current >= 0 ? tabs[current].Content : null;
        internal override string Describe() => "tabs: " + string.Join(" ", tabs.Select((t, i) => "[" + i + (i == current ? "*" : "") + "] " + (t.Label ?? Phone.Flatten(t.Indicator))));
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
        public TabWidget(Context context, IAttributeSet attrs) : base(context) { }
        public View GetChildTabViewAt(int index) => GetChildAt(index);
        public int TabCount => ChildCount;
        public bool StripEnabled { get; set; }
    }

    // ---------------------------------------------------------------- date
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { var d = DateTime.Today; Year = d.Year; Month = d.Month - 1; DayOfMonth = d.Day; }
        public DatePicker(Context context, IAttributeSet attrs) : this(context) { }
        public int Year { get; private set; }
        /// <summary>0-based, as Android's.</summary>
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }
        public DateTime DateTime => new DateTime(Year, Month + 1, DayOfMonth);
        /// <summary>
        /// Stored only: UpdateDate does not clamp to these values, whereas Android keeps the date
        /// within MinDate and MaxDate.
        /// </summary>
        public long MinDate { get; set; }
        public long MaxDate { get; set; }
        public bool CalendarViewShown { get; set; }
        public void UpdateDate(int year, int month, int day)
        {
            if (year == Year && month == Month && day == DayOfMonth) return;
            var d = new DateTime(year, 1, 1).AddMonths(month).AddDays(day - 1);
            Year = d.Year; Month = d.Month - 1; DayOfMonth = d.Day;
            DateChanged?.Invoke(this, new DateChangedEventArgs(Year, Month, DayOfMonth));
        }
        /// <summary>
        /// The listener is ignored, and through UpdateDate a new date raises DateChanged. Android's
        /// init stores the listener and sets the date without notifying.
        /// </summary>
        public void Init(int year, int month, int day, object listener) => UpdateDate(year, month, day);
        public event EventHandler<DateChangedEventArgs> DateChanged;
        public class DateChangedEventArgs : EventArgs { public DateChangedEventArgs(int y, int m, int d) { Year = y; MonthOfYear = m; DayOfMonth = d; } public int Year { get; } public int MonthOfYear { get; } public int DayOfMonth { get; } }
        internal override string Describe() => DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    // ---------------------------------------------------------------- toast
    /// <summary>A short message: the phone keeps it in Phone.Toasts and shows the recent ones.</summary>
    public class Toast : Java.Lang.Object
    {
        string text;
        Toast(string text, ToastLength length) { this.text = text; Duration = length; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId), duration);
        public ToastLength Duration { get; set; }
        public View View { get; set; }
        public void SetText(string s) => text = s;
        public void SetText(int resId) => text = AppResources.String(resId);
        /// <summary>
        /// Gravity and offsets are dropped, and Cancel below does nothing; on Android these place
        /// the toast and hide it.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int x, int y) { }
        public void Show() => Phone.Current.AddToast(text ?? (View != null ? Phone.Flatten(View) : ""));
        public void Cancel() { }
    }
}
