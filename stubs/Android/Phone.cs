// Stand-in of Android for running the app off-device: the phone itself. One UI thread with a
// SynchronizationContext (all app code runs on it; SOAP ...Completed events and RunOnUiThread come back to it),
// the back stack of activities, open dialogs, toasts and intents handed to other apps, the screen as text,
// and the device commands a person (or a test) types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>The UI thread: a queue of work, and a count of outstanding async operations, so callers can wait until the app is idle.</summary>
    internal sealed class UiLoop : SynchronizationContext
    {
        readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        readonly object gate = new object();
        readonly Thread thread;
        readonly Action<Exception> onError;
        int operations;
        bool busy, stopped;

        public UiLoop(Action<Exception> onError)
        {
            this.onError = onError;
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            // The UI thread's culture is fixed to en-US, whatever the host's settings.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            while (true)
            {
                KeyValuePair<SendOrPostCallback, object> item;
                lock (gate)
                {
                    while (queue.Count == 0 && !stopped) Monitor.Wait(gate);
                    if (stopped) return;
                    item = queue.Dequeue();
                    busy = true;
                }
                // An exception from a posted callback goes to onError, and the loop moves on to
                // the next item. On Android, an uncaught exception on the main thread ends the
                // app's process.
                try { item.Key(item.Value); }
                catch (Exception e) { onError(e); }
                finally { lock (gate) { busy = false; Monitor.PulseAll(gate); } }
            }
        }

        public bool IsUiThread => Thread.CurrentThread == thread;
        public override SynchronizationContext CreateCopy() => this;
        public override void Post(SendOrPostCallback d, object state) { lock (gate) { queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state)); Monitor.PulseAll(gate); } }
        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsUiThread) { d(state); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } }, null);
                while (!done.Wait(100)) if (stopped) throw new InvalidOperationException("the phone is stopped");
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
        public override void OperationStarted() { lock (gate) operations++; }
        public override void OperationCompleted() { lock (gate) { operations--; Monitor.PulseAll(gate); } }
        public void RunOrPost(Action a) { if (IsUiThread) a(); else Post(_ => a(), null); }
        public void PostDelayed(Action a, long ms)
        {
            OperationStarted();
            Timer timer = null;
            timer = new Timer(_ => { Post(__ => a(), null); OperationCompleted(); timer.Dispose(); }, null, Math.Max(0, ms), Timeout.Infinite);
        }
        public string State { get { lock (gate) return $"{queue.Count} queued, {operations} async operations outstanding" + (busy ? ", app code running" : ""); } }
        public bool WaitIdle(int timeoutMs)
        {
            if (IsUiThread) throw new InvalidOperationException("WaitIdle cannot be called on the UI thread");
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (gate)
                while (queue.Count > 0 || busy || operations > 0)
                {
                    if (stopped) return true;
                    int left = (int)(until - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) return false;
                    Monitor.Wait(gate, left);
                }
            return true;
        }
        public void Stop() { lock (gate) { stopped = true; Monitor.PulseAll(gate); } }
    }

    /// <summary>The phone: runs the app's activities on one UI thread and shows them as text.</summary>
    public sealed class Phone
    {
        static Phone current;
        internal readonly UiLoop Ui;
        readonly List<Activity> stack = new List<Activity>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly Dictionary<string, View> handles = new Dictionary<string, View>();
        int toastMark, intentMark;
        bool killed;

        Phone() { Ui = new UiLoop(Crash); }

        public static Phone Current => current;
        public IList<Intent> OutsideIntents { get; } = new List<Intent>();
        public IList<string> Toasts { get; } = new List<string>();
        public List<string> Log { get; } = new List<string>();
        /// <summary>The crash (exception thrown by app code) of the last command, or null.</summary>
        public string LastCrash { get; private set; }
        public IList<string> Crashes { get; } = new List<string>();
        /// <summary>The device's answer to the last command when it could not be done (unknown id, no dialog...).</summary>
        public string LastMessage { get; private set; }

        /// <summary>Starts the UI thread (en-US) and the app's [Activity(MainLauncher = true)] activity; returns once idle.</summary>
        public static Phone Start(Assembly app)
        {
            current?.Stop();
            var us = new CultureInfo("en-US");
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = us;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = us;
            AppResources.App = app;
            var launcher = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher))
                ?? throw new InvalidOperationException("no activity in " + app.GetName().Name + " has [Activity(MainLauncher = true)]");
            var p = current = new Phone();
            p.OnUi(() => p.StartActivity(null, new Intent(Application.Instance, launcher).AddFlags(ActivityFlags.NewTask), -1));
            p.Settle(60000);
            return p;
        }

        public void Stop() { Ui.Stop(); if (current == this) current = null; }

        /// <summary>The shown activity (for a TabActivity, the TabActivity), or null when the app is closed.</summary>
        public Activity Top => Ui.IsUiThread ? stack.LastOrDefault() : OnUi(() => stack.LastOrDefault());
        Activity TabChild => ((Top as ActivityGroup)?.CurrentActivity);

        public void WaitIdle(int timeoutMs = 60000)
        {
            if (!Ui.WaitIdle(timeoutMs)) throw new TimeoutException($"the app is not idle after {timeoutMs} ms: {Ui.State}");
        }

        public T OnUi<T>(Func<T> f) { T r = default(T); Ui.Send(_ => r = f(), null); return r; }
        public void OnUi(Action a) => Ui.Send(_ => a(), null);

        /// <summary>Waits until idle, lets lists lay out their rows (GetView, spinner ItemSelected) and waits again, until nothing changes.</summary>
        void Settle(int timeoutMs)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            for (int round = 0; round < 50; round++)
            {
                WaitIdle(Math.Max(1, (int)(until - DateTime.UtcNow).TotalMilliseconds));
                if (!OnUi(() => Guard(LayoutPass))) return;
            }
        }
        bool Guard(Func<bool> f) { try { return f(); } catch (Exception e) { Crash(e); return false; } }

        /// <summary>
        /// List rows are built only in these passes, which Settle runs after each command, and not
        /// during a layout traversal as on Android.
        /// </summary>
        bool LayoutPass() => Roots().Aggregate(false, (did, r) => LayoutTree(r) | did);
        static bool LayoutTree(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return false;
            bool did = false;
            if (v is AdapterView av && av.RawAdapter != null)
            {
                did |= av.LayoutRows();
                foreach (var row in av.Rows.ToList()) did |= LayoutTree(row);
            }
            if (v is ViewGroup g) foreach (var c in g.Children.ToList()) did |= LayoutTree(c);
            return did;
        }
        IEnumerable<View> Roots() => new[] { Top?.Window.Decor }.Concat(ShownDialogs.Select(d => d.Window.Decor)).Where(r => r != null);

        // ---------------------------------------------------------------- activities
        internal static Phone Require => current ?? throw new InvalidOperationException("start the phone first (Phone.Start)");

        internal void StartActivity(Activity from, Intent intent, int requestCode)
        {
            // An intent with no component class is only recorded in OutsideIntents. Android would
            // resolve it to another app, or throw ActivityNotFoundException when none matches.
            if (intent.ComponentType == null) { OutsideIntents.Add(new Intent(intent)); return; }
            // Android reports this as ActivityNotFoundException; this stub throws
            // InvalidOperationException with a similar message.
            if (!typeof(Activity).IsAssignableFrom(intent.ComponentType))
                throw new InvalidOperationException("Unable to find explicit activity class " + intent.ComponentType.FullName);
            var copy = new Intent(intent);
            Ui.Post(_ => Launch(from, copy, requestCode), null);
        }

        void Launch(Activity from, Intent intent, int requestCode)
        {
            if (killed) return;
            var type = intent.ComponentType;
            var flags = intent.Flags;
            if ((flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0)
                foreach (var a in stack.ToList()) Remove(a);
            else
            {
                int i = stack.FindLastIndex(a => a.GetType() == type);
                if (i >= 0 && (flags & ActivityFlags.ClearTop) != 0)
                {
                    foreach (var a in stack.Skip(i + 1).ToList()) Remove(a);
                    var existing = stack[i];
                    if ((flags & ActivityFlags.SingleTop) != 0) { existing.DoNewIntent(intent); existing.DoResume(); return; }
                    Remove(existing);   // without SingleTop Android makes the activity anew
                }
                else if (i >= 0 && (flags & ActivityFlags.ReorderToFront) != 0)
                {
                    var existing = stack[i];
                    if (existing != Top) { Top?.DoPause(); var prevTop = Top; stack.RemoveAt(i); stack.Add(existing); existing.DoNewIntent(intent); existing.DoResume(); prevTop?.DoStop(); }
                    return;
                }
                else if ((flags & ActivityFlags.SingleTop) != 0 && Top?.GetType() == type) { Top.DoNewIntent(intent); return; }
            }
            var prev = Top;
            // The activity is created by reflection, with non-public constructors allowed, and
            // needs no manifest entry, unlike on Android.
            var act = (Activity)Activator.CreateInstance(type, true);
            act.Intent = intent;
            act.NoHistory = (flags & ActivityFlags.NoHistory) != 0 || type.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.NoHistory);
            if (requestCode >= 0 && from != null) { act.ResultTo = from; act.RequestCode = requestCode; }
            prev?.DoPause();
            stack.Add(act);
            try
            {
                act.DoCreate();
                if (!act.IsFinishing) act.DoResume();
            }
            finally
            {
                if (prev != null && prev != Top) { prev.DoStop(); if (prev.NoHistory) prev.Finish(); }
            }
        }

        /// <summary>An activity shown inside a tab: created and resumed, not on the back stack.</summary>
        internal Activity StartChild(Activity parent, Intent intent)
        {
            var act = (Activity)Activator.CreateInstance(intent.ComponentType, true);
            act.Intent = new Intent(intent);
            act.Parent = parent;
            act.DoCreate();
            act.DoResume();
            return act;
        }

        /// <summary>Quietly ends an activity that another launch clears away.</summary>
        void Remove(Activity a)
        {
            a.IsFinishing = true;
            stack.Remove(a);
            DropDialogs(a);
            a.DoPause(); a.DoStop(); a.DoDestroy();
        }

        internal void Finish(Activity a)
        {
            if (a.IsFinishing) return;
            if (a.Parent != null) { a.IsFinishing = true; a.Parent.Finish(); return; }   // a tab's activity finishes its TabActivity
            a.IsFinishing = true;
            bool wasTop = a == Top;
            stack.Remove(a);
            DropDialogs(a);
            Ui.Post(_ =>
            {
                a.DoPause();
                if (a.ResultTo != null && !a.ResultTo.Destroyed) a.ResultTo.DoActivityResult(a.RequestCode, a.ResultCode, a.ResultData);
                if (wasTop && Top != null && !Top.Resumed) Top.DoResume();
                a.DoStop();
                a.DoDestroy();
                foreach (var child in (a.FindViewById(Android.Resource.Id.TabHost) as TabHost)?.Tabs.Select(t => t.Child).Where(c => c != null) ?? Enumerable.Empty<Activity>())
                { child.DoPause(); child.DoStop(); child.DoDestroy(); }
            }, null);
        }

        /// <summary>Process.KillProcess of the app: everything goes, no callbacks.</summary>
        internal void Kill() { killed = true; stack.Clear(); dialogs.Clear(); }

        // ---------------------------------------------------------------- dialogs, toasts
        internal void ShowDialog(Dialog d)
        {
            // Android reports these cases as WindowManager.BadTokenException; this stub throws
            // InvalidOperationException with the same kind of message.
            var owner = d.Context as Activity ?? throw new InvalidOperationException("Unable to add window -- token null is not for an application (a dialog needs an activity as its context)");
            var root = owner.Parent ?? owner;
            if (root.Destroyed || root.IsFinishing && !stack.Contains(root))
                throw new InvalidOperationException($"Unable to add window -- token for {owner.GetType().Name} is not valid; is your activity running?");
            dialogs.Remove(d);
            dialogs.Add(d);
        }
        internal void DialogGone(Dialog d) => dialogs.Remove(d);
        void DropDialogs(Activity a) => dialogs.RemoveAll(d => d.Context == a || (d.Context as Activity)?.Parent == a);
        IEnumerable<Dialog> ShownDialogs => dialogs.Where(d => Top != null && (d.Context == Top || (d.Context as Activity)?.Parent == Top));
        /// <summary>The topmost shown dialog, or null.</summary>
        public Dialog OpenDialog => Ui.IsUiThread ? ShownDialogs.LastOrDefault() : OnUi(() => ShownDialogs.LastOrDefault());
        internal void AddToast(string text) => Toasts.Add(text);

        // ---------------------------------------------------------------- crashes
        void Crash(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            var lines = e.ToString().Split('\n').Select(l => l.TrimEnd())
                .Where(l => !l.Contains("Android.App.UiLoop") && !l.Contains("System.Threading.") && !l.Contains("System.Runtime.ExceptionServices") && !l.Contains("--- End of stack trace")
                    && !l.Contains(" Jint.") && !l.Contains("System.Reflection.") && !l.Contains("(wrapper ") && l.Trim().Length > 0)
                .Take(30);
            LastCrash = string.Join("\n", lines);
            Crashes.Add(LastCrash);
        }

        // ---------------------------------------------------------------- finding views
        public View Find(string idName) => OnUi(() => FindShown(idName));

        View FindShown(string idName)
        {
            if (string.IsNullOrEmpty(idName)) return null;
            if (idName.StartsWith("~")) return handles.TryGetValue(idName, out var h) && IsShown(h) ? h : null;
            var roots = new List<View>();
            var d = OpenDialog;
            if (d != null) roots.Add(d.Window.Decor);
            if (Top != null) roots.Add(Top.Window.Decor);
            // An exact id wins over one that differs only in case (CityList / citylist on one screen).
            return roots.Select(r => Walk(r, true).FirstOrDefault(v => v.IdName == idName) ?? Walk(r, true).FirstOrDefault(v => Named(v, idName))).FirstOrDefault(v => v != null);
        }
        static bool Named(View v, string name) => v.IdName == name || v.IdName != null && string.Equals(v.IdName, name, StringComparison.OrdinalIgnoreCase);
        bool IsShown(View v)
        {
            for (View x = v; x != null; x = x.Parent as View) if (x.Visibility != ViewStates.Visible) return false;
            return Roots().Contains(v.RootView);
        }
        /// <summary>Views in a tree (with list rows), only shown ones when asked.</summary>
        static IEnumerable<View> Walk(View v, bool shownOnly)
        {
            if (v == null || shownOnly && v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            IEnumerable<View> kids = (v as ViewGroup)?.Children ?? Enumerable.Empty<View>();
            if (v is AdapterView av) kids = av.Rows.Concat(kids);
            foreach (var c in kids.ToList()) foreach (var x in Walk(c, shownOnly)) yield return x;
        }

        // ---------------------------------------------------------------- commands
        internal sealed class CommandError : Exception { public CommandError(string m) : base(m) { } }

        /// <summary>Runs one device command on the UI thread, then waits until the app is idle. Errors in app code become LastCrash.</summary>
        public void Run(string command)
        {
            LastCrash = null; LastMessage = null;
            toastMark = Toasts.Count; intentMark = OutsideIntents.Count;
            OnUi(() =>
            {
                try { Execute((command ?? "").Trim()); }
                catch (CommandError e) { LastMessage = e.Message; }
                catch (Exception e) { Crash(e); }
            });
            Settle(60000);
        }

        void Execute(string command)
        {
            var m = Regex.Match(command, @"^(\S*)(?:\s+(\S+))?(?:\s(.*))?$", RegexOptions.Singleline);
            string verb = m.Groups[1].Value.ToLowerInvariant(), arg = m.Groups[2].Value, rest = m.Groups[3].Value;
            if (killed || Top == null) { if (verb != "screen" && verb != "" && verb != "quit") throw new CommandError("the app is not running"); return; }
            switch (verb)
            {
                case "": case "screen": case "quit": return;
                case "tap":
                {
                    var v = Need(arg);
                    if (v is AdapterView) throw new CommandError($"{arg} is a list: use pick {arg} N");
                    if (!v.Enabled) throw new CommandError($"{arg} is disabled");
                    v.Tap();
                    return;
                }
                case "type":
                {
                    var v = Need(arg);
                    if (!v.Enabled) throw new CommandError($"{arg} is disabled");
                    if (v is RatingBar rb) { rb.SetRating(float.Parse(rest, CultureInfo.InvariantCulture), true); return; }
                    var tv = v as EditText ?? throw new CommandError($"{arg} is a {v.GetType().Name}, not a text field");
                    tv.RequestFocus();
                    tv.Text = rest;
                    return;
                }
                case "pick":
                {
                    var v = Need(arg);
                    if (!int.TryParse(rest.Trim(), out int n)) throw new CommandError("pick ID N: N is a row number from 0");
                    if (!v.Enabled) throw new CommandError($"{arg} is disabled");
                    switch (v)
                    {
                        case AutoCompleteTextView ac: ac.Pick(n); return;
                        case RadioGroup rg:
                            var radios = rg.Children.OfType<RadioButton>().ToList();
                            if (n < 0 || n >= radios.Count) throw new CommandError($"{arg} has {radios.Count} choices");
                            radios[n].Tap();
                            return;
                        case AdapterView av:
                            if (n < 0 || n >= av.Count) throw new CommandError($"{arg} has {av.Count} rows");
                            if (av is AbsSpinner sp) { sp.SetSelection(n); return; }
                            av.PerformItemClick(av.Row(n), n, av.GetItemIdAtPosition(n));
                            return;
                        default: throw new CommandError($"{arg} is a {v.GetType().Name}: nothing to pick");
                    }
                }
                case "check":
                {
                    var v = Need(arg) as CompoundButton ?? throw new CommandError($"{arg} is not a check box, radio button or toggle");
                    if (!v.Enabled) throw new CommandError($"{arg} is disabled");
                    v.Tap();
                    return;
                }
                case "date":
                {
                    var d = OpenDialog as DatePickerDialog ?? throw new CommandError("no date picker is open");
                    if (!DateTime.TryParseExact(arg, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) throw new CommandError("date YYYY-MM-DD");
                    d.Set(date);
                    return;
                }
                case "button":
                {
                    var d = OpenDialog ?? throw new CommandError("no dialog is open");
                    string text = (arg + " " + rest).Trim();
                    if (!d.Press(text)) throw new CommandError($"the dialog has no button or item \"{text}\" (buttons: {string.Join(", ", d.ButtonTexts)})");
                    return;
                }
                case "tab":
                {
                    var host = Walk(Top.Window.Decor, true).OfType<TabHost>().FirstOrDefault() ?? throw new CommandError("this screen has no tabs");
                    if (!int.TryParse(arg, out int n) || n < 0 || n >= host.Tabs.Count) throw new CommandError($"tab N: there are {host.Tabs.Count} tabs");
                    var indicator = host.TabWidget?.GetChildAt(n);
                    if (indicator != null && indicator.HasOnClickListeners) indicator.Tap(); else host.CurrentTab = n;
                    return;
                }
                case "back": Back(); return;
                default: throw new CommandError($"unknown command \"{verb}\" (tap, type, pick, check, date, button, tab, back, screen, quit)");
            }
        }

        View Need(string id)
        {
            if (string.IsNullOrEmpty(id)) throw new CommandError("which view? give its id");
            var v = FindShown(id);
            if (v != null) return v;
            var all = new[] { OpenDialog?.Window.Decor, Top?.Window.Decor }.SelectMany(r => Walk(r, false));
            throw new CommandError(all.Any(x => Named(x, id)) ? $"{id} is not shown" : $"no view \"{id}\" on this screen");
        }

        /// <summary>The back key: closes the open dialog, else goes to the focused view and the activity (OnKeyDown/OnKeyUp, default OnBackPressed = Finish).</summary>
        void Back()
        {
            var d = OpenDialog;
            if (d != null)
            {
                // Android silently ignores the back key on such a dialog; here the command reports
                // it as a message instead.
                if (!d.Cancelable) throw new CommandError("this dialog cannot be cancelled");
                d.Cancel();
                return;
            }
            var target = TabChild ?? Top;
            var focus = target.Window.CurrentFocus ?? Top.Window.CurrentFocus;
            if (focus != null && focus.RaiseKey(Keycode.Back)) return;
            var down = new KeyEvent(KeyEventActions.Down, Keycode.Back);
            target.DoKeyDown(Keycode.Back, down);
            target.DoKeyUp(Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back, down.IsTracking));
        }

        // ---------------------------------------------------------------- the screen
        /// <summary>The screen as text: activity and label, title bar and content as a tree of shown views, the open dialog, toasts, intents, crash.</summary>
        public string Screen()
        {
            if (!Ui.IsUiThread) Settle(60000);
            return OnUi(Render);
        }

        string Render()
        {
            handles.Clear();
            // Views the app numbered alike (several text fields with Id 100) get their own handles.
            sharedIds = new HashSet<string>(Roots().SelectMany(r => Walk(r, true)).Select(v => v.IdName).Where(n => n != null && n.StartsWith("#")).GroupBy(n => n).Where(g => g.Count() > 1).Select(g => g.Key));
            var sb = new StringBuilder();
            var top = Top;
            if (top == null) sb.AppendLine(killed ? "== (the app's process was killed) ==" : "== (home screen: the app is closed) ==");
            else
            {
                sb.AppendLine($"== {top.GetType().Name} \"{top.Title ?? top.Label}\" ==");
                var w = top.Window;
                if (w.TitleFrame.Visibility == ViewStates.Visible)
                {
                    sb.AppendLine("title:");
                    foreach (var c in w.TitleFrame.Children) RenderView(c, 1, sb);
                }
                sb.AppendLine("content:");
                foreach (var c in w.ContentFrame.Children) RenderView(c, 1, sb);
                var shown = ShownDialogs.ToList();
                for (int i = 0; i < shown.Count; i++)
                {
                    var d = shown[i];
                    sb.AppendLine((i == shown.Count - 1 ? "dialog: " : "dialog (behind): ") + d.Heading);
                    foreach (var l in d.Lines) sb.AppendLine("  " + l);
                    foreach (var c in d.Window.ContentFrame.Children) RenderView(c, 1, sb);
                    var buttons = d.ButtonTexts.ToList();
                    if (buttons.Count > 0) sb.AppendLine("  buttons: " + string.Join(" ", buttons.Select(b => "[" + b + "]")));
                }
            }
            foreach (var t in Toasts.Skip(toastMark)) sb.AppendLine("toast: " + View.Quote(t));
            foreach (var i in OutsideIntents.Skip(intentMark)) sb.AppendLine("intent to another app: " + i);
            if (LastMessage != null) sb.AppendLine("> " + LastMessage);
            if (LastCrash != null) sb.AppendLine("CRASH: " + LastCrash.Replace("\n", "\n  "));
            return sb.ToString();
        }

        HashSet<string> sharedIds = new HashSet<string>();
        string Handle(View v)
        {
            var name = v.IdName;
            if (name != null && !sharedIds.Contains(name)) return name;
            if (!v.Interactive) return name ?? "-";
            name = "~" + (handles.Count + 1);
            handles[name] = v;
            return name;
        }

        static bool Plain(View v) => v is ViewGroup && !(v is AdapterView) && !(v is TabHost) && !(v is DatePicker) && (v.IdName == null || v.IdName.StartsWith("android:")) && !v.Interactive;
        /// <summary>A container whose children sit side by side (shown on one line).</summary>
        static bool Row(View v) => v is TableRow || v is RelativeLayout || v is LinearLayout l && l.Orientation == Orientation.Horizontal && !(v is RadioGroup) && !(v is TableLayout);
        /// <summary>The shown leaf views under plain containers, or null when the subtree holds an id'd container or a list.</summary>
        static List<View> Leaves(View v)
        {
            if (v.Visibility != ViewStates.Visible) return new List<View>();
            if (!(v is ViewGroup)) return new List<View> { v };
            if (!Plain(v)) return null;
            var all = new List<View>();
            foreach (var c in ((ViewGroup)v).Children) { var l = Leaves(c); if (l == null) return null; all.AddRange(l); }
            return all;
        }
        string Line(View v) => (Handle(v) + " " + v.GetType().Name + " " + v.Describe()).TrimEnd();

        void RenderView(View v, int depth, StringBuilder sb)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            string pad = new string(' ', depth * 2);
            if (Plain(v))
            {
                var leaves = Leaves(v);
                if (leaves != null && leaves.Count > 1 && leaves.Count <= 6 && Row(v)) { sb.AppendLine(pad + string.Join(" | ", leaves.Select(Line))); return; }
                foreach (var c in ((ViewGroup)v).Children) RenderView(c, depth, sb);
                return;
            }
            sb.AppendLine(pad + Line(v));
            if (v is AbsSpinner) return;
            if (v is AdapterView av)
            {
                for (int i = 0; i < av.Rows.Count; i++)
                {
                    var row = av.Rows[i];
                    var leaves = row == null ? null : Leaves(row);
                    if (leaves != null && leaves.Count <= 8) sb.AppendLine(pad + "  [" + i + "] " + string.Join(" | ", leaves.Select(Line)));
                    else { sb.AppendLine(pad + "  [" + i + "]"); RenderView(row, depth + 2, sb); }
                }
                if (av.Count > av.Rows.Count) sb.AppendLine(pad + $"  ... {av.Count - av.Rows.Count} more rows");
                return;
            }
            if (v is ViewGroup g) foreach (var c in g.Children) RenderView(c, depth + 1, sb);
        }

        /// <summary>A view tree's text on one line (spinner rows, tab indicators).</summary>
        internal static string Flatten(View v)
            => v == null ? "" : string.Join(" ", Walk(v, true).Select(x => x is TextView t ? t.Text : x is ImageView iv ? iv.Describe() : null).Where(s => !string.IsNullOrEmpty(s)));
    }
}
