// Stand-in Android device that hosts the app (part of stubs/Android, the Mono.Android stand-in).
//
// Device.Start(appAssembly) reads the app's manifest and resources (copied next to its dll), starts the MainLauncher
// activity and drives the activity lifecycle (OnCreate, OnResume, OnPause, OnActivityResult, OnDestroy, back stack,
// Finish, FinishAffinity, NoHistory, StartActivity / StartActivityForResult with intents and extras) on one UI
// thread with a SynchronizationContext, so RunOnUiThread, posted actions and awaits run there in order.
// Execute(command) runs one command, waits until the app settles (UI queue idle, no HTTP request in flight, no
// new work for 200 ms; at most 30 s) and returns what the screen shows. Quit() stops the device.
//
// Commands (one a line):
//   show                               the screen: activity, title / action bar and options menu, each visible view
//                                      (id name from the app's Resource.Id, type, text or state: [on]/[off],
//                                      [disabled], image, progress), list rows, open dialogs (title, message, text
//                                      box, buttons), then toasts, sounds and vibrations since the last command
//   type <viewId> <text>               type into an EditText / TextInputLayout / SearchView (replaces its text)
//   tap <viewId>                       tap a view (the tap goes to the first clickable view at that spot)
//   row <listViewId> <index>           tap a list row; for an ExpandableListView <group> or <group>.<child>;
//                                      for a Spinner, choose item <index>; for a TabLayout, choose tab <index>
//   menu <itemId>                      pick an options menu or side drawer (NavigationView) item; `menu home` is the
//                                      action bar's back arrow
//   dialog <button> [text]             answer the open dialog: button text, or 1 (positive), 2 (negative),
//                                      3 (neutral); the text goes into the dialog's text box first
//   back                               the back key (closes a cancelable dialog or an open drawer first)
//   refresh <viewId>                   pull to refresh (a SwipeRefreshLayout, or a view inside one)
//   scan <barcode>                     the hardware scanner reads a code: broadcast of action
//                                      "BaggageReconciliation.Droid.SCAN" with string extras
//                                      "com.symbol.datawedge.data_string" = code and
//                                      "com.symbol.datawedge.label_type" = "LABEL-TYPE-CODE128"
//   battery <percent> <charging|discharging>
//   network <on|off>
//   wait <milliseconds>                let time pass (timers, delayed posts), then show
//   quit
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed partial class Device
    {
        public const string ScanAction = "BaggageReconciliation.Droid.SCAN";
        public const string ScanDataExtra = "com.symbol.datawedge.data_string";
        public const string ScanLabelTypeExtra = "com.symbol.datawedge.label_type";

        internal static Device Current { get; private set; }

        internal readonly UiThread Ui;
        internal readonly AppResources Res;
        internal readonly List<Activity> Stack = new List<Activity>();
        readonly List<Dialog> _dialogs = new List<Dialog>();
        readonly List<string> _notes = new List<string>();
        readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> _receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        readonly List<Timer> _timers = new List<Timer>();
        long _lastTouch;
        string _crash;
        bool _crashReported;
        bool _quit;

        Device(Assembly app)
        {
            Res = new AppResources(app);
            Ui = new UiThread(OnCrash);
        }

        /// <summary>Starts the app's launcher activity on a new device and waits until the app settles.</summary>
        public static Device Start(Assembly app)
        {
            Current?.Quit();
            DeviceState.Reset();
            HttpTracker.Install();
            var device = new Device(app);
            device._busyWorkersOfHost = BusyWorkers();
            Current = device;
            var launcher = device.FindLauncher() ?? throw new InvalidOperationException("The app has no MainLauncher activity");
            var intent = new Intent("android.intent.action.MAIN") { ComponentType = launcher };
            device.Ui.Post(() => device.DoStart(null, intent, -1));
            device.Settle();
            return device;
        }

        public void Quit()
        {
            _quit = true;
            lock (_timers)
            {
                foreach (var timer in _timers)
                {
                    timer.Dispose();
                }
                _timers.Clear();
            }
            Ui.Stop();
        }

        Type FindLauncher()
        {
            var types = AppTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            if (Res.LauncherActivityName != null)
            {
                string name = Res.LauncherActivityName.TrimStart('.');
                var byName = types.FirstOrDefault(t => t.FullName == name || t.FullName.EndsWith("." + name) || t.Name == AppResources.ShortName(name));
                if (byName != null)
                {
                    return byName;
                }
            }
            return types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true);
        }

        IEnumerable<Type> AppTypes()
        {
            try
            {
                return Res.App.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        static readonly bool Tracing = Environment.GetEnvironmentVariable("ANDROID_DEVICE_TRACE") == "1";

        internal static void Trace(string message)
        {
            if (Tracing)
            {
                Console.Error.WriteLine("[device] " + message);
            }
        }

        internal void Touch()
        {
            Interlocked.Exchange(ref _lastTouch, Stopwatch.GetTimestamp());
        }

        internal void Note(string line)
        {
            lock (_notes)
            {
                _notes.Add(line);
            }
            Touch();
        }

        internal Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        #region activity lifecycle (runs on the UI thread)

        internal void StartActivity(Activity from, Intent intent, int requestCode)
        {
            if (intent?.ComponentType == null || !typeof(Activity).IsAssignableFrom(intent.ComponentType))
            {
                throw new InvalidOperationException("No Activity found to handle Intent " + intent?.Action);
            }
            var copy = intent.Copy();
            Ui.Post(() => DoStart(from, copy, requestCode));
        }

        void DoStart(Activity from, Intent intent, int requestCode)
        {
            if (_crash != null)
            {
                return;
            }
            var type = intent.ComponentType;
            var attribute = type.GetCustomAttribute<ActivityAttribute>(false);
            Activity activity;
            try
            {
                activity = (Activity)Activator.CreateInstance(type);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                return;
            }
            activity.Intent = intent;
            activity.Caller = from;
            activity.RequestCode = requestCode;
            activity.NoHistory = attribute?.NoHistory == true || Res.ManifestNoHistory.ContainsKey(type.Name);
            activity.Theme = attribute?.Theme;
            activity.Title = attribute?.Label ?? type.Name;

            var previous = Top;
            if (previous != null && previous.State == LifeState.Resumed)
            {
                previous.State = LifeState.Paused;
                previous.PerformPause();
            }
            Stack.Add(activity);
            activity.State = LifeState.Created;
            activity.PerformCreate();
            if (!activity.Finishing && Top == activity)
            {
                Resume(activity);
            }
            if (previous != null && previous.NoHistory && !previous.Finishing)
            {
                previous.Finishing = true;
                DoFinish(previous);
            }
        }

        void Resume(Activity activity)
        {
            activity.State = LifeState.Resumed;
            activity.PerformResume();
            if (activity.OptionsMenu == null && activity.State == LifeState.Resumed)
            {
                CreateOptionsMenu(activity);
            }
        }

        void CreateOptionsMenu(Activity activity)
        {
            var menu = new Menu();
            activity.OptionsMenu = menu;
            activity.OnCreateOptionsMenu(menu);
            Touch();
        }

        internal void InvalidateOptionsMenu(Activity activity)
        {
            Ui.Post(() =>
            {
                if (activity.State == LifeState.Resumed || activity.State == LifeState.Paused)
                {
                    CreateOptionsMenu(activity);
                }
            });
        }

        internal void Finish(Activity activity)
        {
            Ui.Post(() => DoFinish(activity));
        }

        void DoFinish(Activity activity)
        {
            if (activity.State == LifeState.Destroyed || !Stack.Contains(activity))
            {
                return;
            }
            bool wasTop = Top == activity;
            if (activity.State == LifeState.Resumed)
            {
                activity.State = LifeState.Paused;
                activity.PerformPause();
            }
            Stack.Remove(activity);
            var caller = activity.Caller;
            if (activity.RequestCode >= 0 && caller != null && Stack.Contains(caller) && !caller.Finishing)
            {
                caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
            }
            if (wasTop)
            {
                var top = Top;
                if (top != null && top.State != LifeState.Resumed && !top.Finishing)
                {
                    Resume(top);
                }
            }
            activity.State = LifeState.Destroyed;
            activity.PerformDestroy();
            lock (_receivers)
            {
                _receivers.RemoveAll(r => r.context == activity);
            }
            lock (_dialogs)
            {
                _dialogs.RemoveAll(d => OwnerOf(d) == activity);
            }
            Touch();
        }

        /// <summary>Finishes the activity and every activity below it in the task.</summary>
        internal void FinishAffinity(Activity activity)
        {
            Ui.Post(() =>
            {
                int index = Stack.IndexOf(activity);
                var finishing = Stack.Take(index + 1).Reverse().ToList();
                foreach (var each in finishing)
                {
                    each.Finishing = true;
                }
                foreach (var each in finishing)
                {
                    DoFinish(each);
                }
            });
        }

        void OnCrash(Exception ex)
        {
            if (_quit)
            {
                return;
            }
            Console.Error.WriteLine("[device] the app crashed on the UI thread: " + ex);
            _crash = ex.GetType().FullName + ": " + ex.Message + FirstAppFrame(ex);
            _crashReported = false;
            foreach (var activity in Stack)
            {
                activity.State = LifeState.Destroyed;
            }
            Stack.Clear();
            lock (_dialogs)
            {
                _dialogs.Clear();
            }
            lock (_receivers)
            {
                _receivers.Clear();
            }
            Touch();
        }

        static string FirstAppFrame(Exception ex)
        {
            var trace = ex.StackTrace ?? "";
            var line = trace.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("at ") && !l.Contains(" System.") && !l.Contains(" AndroidHost."));
            return line != null ? " (" + line + ")" : "";
        }

        #endregion

        #region dialogs, receivers, timers

        static Activity OwnerOf(Dialog dialog)
        {
            return dialog.OwnerContext as Activity;
        }

        internal void ShowDialog(Dialog dialog)
        {
            var owner = OwnerOf(dialog);
            if (owner != null && owner.State == LifeState.Destroyed)
            {
                throw new InvalidOperationException("Unable to add window -- token is not valid; is your activity running?");
            }
            lock (_dialogs)
            {
                if (!_dialogs.Contains(dialog))
                {
                    _dialogs.Add(dialog);
                }
            }
            dialog.IsShowing = true;
            Touch();
        }

        internal void DismissDialog(Dialog dialog)
        {
            lock (_dialogs)
            {
                _dialogs.Remove(dialog);
            }
            dialog.IsShowing = false;
            Touch();
        }

        List<Dialog> VisibleDialogs()
        {
            var top = Top;
            lock (_dialogs)
            {
                return _dialogs.Where(d => OwnerOf(d) == null || OwnerOf(d) == top).ToList();
            }
        }

        internal void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (_receivers)
            {
                _receivers.Add((context, receiver, filter));
            }
        }

        internal void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (_receivers)
            {
                if (_receivers.RemoveAll(r => r.receiver == receiver) == 0)
                {
                    throw new ArgumentException("Receiver not registered: " + receiver.GetType().FullName);
                }
            }
        }

        /// <summary>Delivers to each registered receiver whose filter has the action, on the UI thread.</summary>
        internal int SendBroadcast(Intent intent)
        {
            List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> matching;
            lock (_receivers)
            {
                matching = _receivers.Where(r => r.filter.HasAction(intent.Action)).ToList();
            }
            foreach (var (context, receiver, _) in matching)
            {
                Ui.Post(() =>
                {
                    bool stillRegistered;
                    lock (_receivers)
                    {
                        stillRegistered = _receivers.Any(r => r.receiver == receiver);
                    }
                    if (stillRegistered)
                    {
                        receiver.OnReceive(context, intent);
                    }
                });
            }
            return matching.Count;
        }

        internal void PostDelayed(Action action, long delayMillis)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                lock (_timers)
                {
                    _timers.Remove(timer);
                }
                timer?.Dispose();
                Ui.Post(action);
            });
            lock (_timers)
            {
                _timers.Add(timer);
            }
            timer.Change(Math.Max(0, delayMillis), Timeout.Infinite);
        }

        #endregion

        #region settling

        /// <summary>
        /// Waits until the UI queue is idle, no HTTP request is in flight and no background work runs or waits to run,
        /// and nothing changed on the UI for 200 ms (at most 30 s; after 2 s of idle the answer is given anyway).
        /// </summary>
        int _busyWorkersOfHost;

        /// <summary>Thread-pool threads running work, other than the caller (the host's own are counted at Start).</summary>
        static int BusyWorkers()
        {
            ThreadPool.GetAvailableThreads(out int availableWorkers, out _);
            ThreadPool.GetMaxThreads(out int maxWorkers, out _);
            return maxWorkers - availableWorkers - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        internal void Settle()
        {
            var clock = Stopwatch.StartNew();
            var quietSince = clock.Elapsed;
            var idleSince = clock.Elapsed;
            long lastUi = Ui.LastActivity;
            long lastTouch = Interlocked.Read(ref _lastTouch);
            while (clock.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(10);
                int busyWorkers = BusyWorkers() - _busyWorkersOfHost;
                bool idle = Ui.IsIdle && HttpTracker.InFlight <= 0 && ThreadPool.PendingWorkItemCount == 0;
                long ui = Ui.LastActivity;
                long touch = Interlocked.Read(ref _lastTouch);
                bool changed = ui != lastUi || touch != lastTouch || busyWorkers > 0;
                lastUi = ui;
                lastTouch = touch;
                if (!idle)
                {
                    quietSince = idleSince = clock.Elapsed;
                    continue;
                }
                if (changed)
                {
                    quietSince = clock.Elapsed;
                }
                if (clock.Elapsed - quietSince >= TimeSpan.FromMilliseconds(200) || clock.Elapsed - idleSince >= TimeSpan.FromSeconds(2))
                {
                    Trace("settled after " + clock.ElapsedMilliseconds + " ms" + (clock.Elapsed - quietSince < TimeSpan.FromMilliseconds(200) ? " (busy workers " + busyWorkers + ")" : ""));
                    return;
                }
            }
            Trace("not settled after 30 s: ui idle " + Ui.IsIdle + ", http in flight " + HttpTracker.InFlight + ", pool pending " + ThreadPool.PendingWorkItemCount);
        }

        #endregion
    }
}
