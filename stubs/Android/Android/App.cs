// Stand-in of Android.App: the main thread with its message queue (an await in a handler goes
// on there), the activity stack and lifecycle, the application object and alert dialogs. The
// phone drives it and reads its log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class ActivityThread
    {
        private static readonly List<(long Due, long Order, Action Action)> queue = new List<(long, long, Action)>();
        private static readonly List<string> log = new List<string>();
        private static long clock, order;
        private static int mainThread, awaiting;

        public static List<Activity> Activities { get; } = new List<Activity>();
        public static List<Dialog> Dialogs { get; } = new List<Dialog>();
        public static string DataDir { get; set; }
        public static Activity Top => Activities.LastOrDefault();

        /// <summary>
        /// Starts the app as Android does: its [Application] class, then its launcher activity.
        /// </summary>
        public static void Launch(Assembly app, string dataDir)
        {
            mainThread = Thread.CurrentThread.ManagedThreadId;
            awaiting = 0;
            SynchronizationContext.SetSynchronizationContext(new MainLoopContext());
            DataDir = dataDir;
            Activities.Clear();
            Dialogs.Clear();
            queue.Clear();
            ResourceTable.Load(app);
            var types = app.GetTypes();
            var appType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            Application.Context = appType == null ? new Application() : (Application)Activator.CreateInstance(appType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Application.Context.OnCreate();
            var launcher = types.First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Start(new Intent(Application.Context, launcher), null, -1);
            RunPending();
        }

        public static void Post(Action action, long delayMillis)
        {
            lock (queue)
            {
                queue.Add((clock + delayMillis, order++, action));
                Monitor.PulseAll(queue);
            }
        }

        public static void RunOnMain(Action action)
        {
            if (Thread.CurrentThread.ManagedThreadId == mainThread)
                action();
            else
                Post(action, 0);
        }

        /// <summary>
        /// Runs the posted work in the order it falls due, until none is left and no async handler
        /// still awaits its work.
        /// </summary>
        public static void RunPending()
        {
            while (true)
            {
                (long Due, long Order, Action Action) next;
                lock (queue)
                {
                    while (queue.Count == 0 && awaiting > 0)
                        Monitor.Wait(queue);
                    if (queue.Count == 0)
                        return;
                    next = queue.OrderBy(q => q.Due).ThenBy(q => q.Order).First();
                    queue.Remove(next);
                    clock = Math.Max(clock, next.Due);
                }
                next.Action();
            }
        }

        /// <summary>
        /// The main thread's context: an async handler counts as running until it ends, and what
        /// follows its await is posted to the main loop.
        /// </summary>
        private sealed class MainLoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => ActivityThread.Post(() => d(state), 0);

            public override void OperationStarted() => Interlocked.Increment(ref awaiting);

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref awaiting);
                lock (queue)
                    Monitor.PulseAll(queue);
            }
        }

        public static void Log(string line)
        {
            lock (log)
                log.Add(line);
        }

        public static List<string> TakeLog()
        {
            lock (log)
            {
                var lines = log.ToList();
                log.Clear();
                return lines;
            }
        }

        internal static void Start(Intent intent, Activity caller, int requestCode)
        {
            if (intent.Component == null)
            {
                var uri = intent.Data?.ToString();
                // With no component the stub only logs and resumes the top screen; Android
                // resolves an app for the implicit intent and throws ActivityNotFoundException
                // when none handles it.
                Log(intent.Action == Intent.ActionView && uri != null && uri.StartsWith("http") ? "browser: " + uri : "no app for " + intent.Action + " " + intent.Type);
                // The user comes back from the other app to the screen that was on top.
                var top = Top;
                Post(() => top?.OnResume(), 0);
                return;
            }
            Post(() =>
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                activity.Caller = caller;
                activity.RequestCode = requestCode;
                Activities.Add(activity);
                activity.OnCreate(null);
                // Android calls OnStart between OnCreate and OnResume and pauses the previous
                // screen first; this stub calls neither.
                if (!activity.IsFinishing)
                    activity.OnResume();
            }, 0);
        }

        internal static void Finish(Activity activity)
        {
            var wasTop = Top == activity;
            if (!Activities.Remove(activity))
                return;
            Dialogs.RemoveAll(d => d.Owner == activity);
            Post(() =>
            {
                // Android also calls OnPause and OnStop before OnDestroy; here only OnDestroy
                // runs.
                activity.OnDestroy();
                if (activity.RequestCode >= 0)
                    activity.Caller?.OnActivityResult(activity.RequestCode, Result.Canceled, null);
                if (wasTop && Top != null)
                    Top.OnResume();
            }, 0);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1
    }

    public class Application : ContextWrapper
    {
        public Application()
        {
        }

        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
            if (Handle == IntPtr.Zero)
                SetHandle(Java.Interop.JniHandles.Add(this), transfer);
        }

        public static Application Context { get; internal set; }

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : ContextWrapper
    {
        private readonly FrameLayout decor;

        public Activity()
        {
            decor = new FrameLayout(this);
        }

        public Intent Intent { get; set; }
        public Application Application => Application.Context;
        public bool IsFinishing { get; private set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public View DecorView => decor;
        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnBackPressed() => Finish();

        public virtual void SetContentView(int layoutResID)
        {
            decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, decor, true);
        }

        public View FindViewById(int id) => decor.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)decor.FindViewById(id);

        public void Finish()
        {
            IsFinishing = true;
            ActivityThread.Finish(this);
        }

        public void RunOnUiThread(Action action) => ActivityThread.RunOnMain(action);

        /// <summary>
        /// The stub ignores both animations; Android applies them to the current transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        public void StartActivityForResult(Intent intent, int requestCode) => ActivityThread.Start(intent, this, requestCode);
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>
        /// This reports the memory available to the managed process, not the device's total memory
        /// that Android's TotalMem gives.
        /// </summary>
        public void GetMemoryInfo(MemoryInfo outInfo) => outInfo.TotalMem = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;

        public class MemoryInfo : Java.Lang.Object
        {
            public long TotalMem { get; set; }
        }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3
    }

    public class Dialog : Java.Lang.Object
    {
        public Activity Owner { get; set; }
        public string Title { get; protected set; }
        public string Message { get; protected set; }
        public bool Cancelable { get; protected set; } = true;
        public bool IsShowing => ActivityThread.Dialogs.Contains(this);

        public virtual void Show()
        {
            if (!IsShowing)
                ActivityThread.Dialogs.Add(this);
        }

        public void Dismiss() => ActivityThread.Dialogs.Remove(this);

        /// <summary>
        /// The phone taps one of the dialog's buttons by its kind.
        /// </summary>
        public virtual void Tap(DialogButtonType which)
        {
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<DialogButtonType, (Button Button, EventHandler<DialogClickEventArgs> Handler)> buttons = new Dictionary<DialogButtonType, (Button, EventHandler<DialogClickEventArgs>)>();

        public Button GetButton(int whichButton)
        {
            var which = (DialogButtonType)whichButton;
            if (!buttons.ContainsKey(which))
                buttons[which] = (new Button(Owner) { Visibility = ViewStates.Gone }, null);
            return buttons[which].Button;
        }

        public IEnumerable<(DialogButtonType Which, string Text)> Buttons => buttons.Where(b => b.Value.Button.Visibility == ViewStates.Visible).Select(b => (b.Key, b.Value.Button.Text));

        public override void Tap(DialogButtonType which)
        {
            if (!buttons.TryGetValue(which, out var button) || button.Button.Visibility != ViewStates.Visible)
                throw new InvalidOperationException("the dialog has no " + which.ToString().ToLowerInvariant() + " button");
            Dismiss();
            button.Handler?.Invoke(this, new DialogClickEventArgs((int)which));
        }

        public class Builder
        {
            private readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
                dialog.Owner = context as Activity;
            }

            /// <summary>
            /// The theme id is ignored here; Android styles the dialog with it.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, text, handler);

            private Builder SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[which] = (new Button(dialog.Owner) { Text = text }, handler);
                return this;
            }

            /// <summary>
            /// Each call returns the same dialog here, whereas Android's Create builds a new dialog
            /// on every call.
            /// </summary>
            public AlertDialog Create() => dialog;
        }
    }
}
