// Stand-in for Android.Content (Context, Intent, broadcasts), Android.Content.PM (package info from the app's
// AndroidManifest.xml) and Android.Content.Res of Mono.Android; Context's work is done by the device (AndroidHost).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using AndroidHost;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string VibratorService = "vibrator";

        public virtual Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager();

        public virtual string PackageName => Device.Current.Res.PackageName;

        public virtual Android.Content.Res.Resources Resources => new Android.Content.Res.Resources();

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case VibratorService:
                    return new Vibrator();
                default:
                    // Only the connectivity and vibrator names give a service here; any other name
                    // gives null, including names for which Android returns a manager.
                    return null;
            }
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Device.Current.RegisterReceiver(this, receiver, filter);
            // Always returns null, whereas Android returns the current sticky broadcast matching
            // the filter, if there is one.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Device.Current.UnregisterReceiver(receiver);
        }

    }

    public class Intent : Java.Lang.Object
    {
        readonly List<KeyValuePair<string, string>> _extras = new List<KeyValuePair<string, string>>();

        internal Type ComponentType;

        public Intent()
        {
        }

        internal Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        internal string Action { get; set; }

        public Intent PutExtra(string name, string value)
        {
            _extras.RemoveAll(e => e.Key == name);
            _extras.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public string GetStringExtra(string name)
        {
            return _extras.Where(e => e.Key == name).Select(e => e.Value).FirstOrDefault();
        }

        /// <summary>Null when nothing was put, as on Android.</summary>
        public Bundle Extras => _extras.Count == 0 ? null : new Bundle(_extras);

        internal Intent Copy()
        {
            var copy = new Intent { Action = Action, ComponentType = ComponentType };
            copy._extras.AddRange(_extras);
            return copy;
        }

        internal IEnumerable<KeyValuePair<string, string>> AllExtras => _extras;
    }

    public class ComponentName : Java.Lang.Object
    {
        internal ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        internal string PackageName { get; }

        internal string ClassName { get; }
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which)
        {
            Which = which;
        }

        internal int Which { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> _actions = new List<string>();

        public IntentFilter(string action)
        {
            _actions.Add(action);
        }

        internal bool HasAction(string action)
        {
            return _actions.Contains(action);
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public enum PackageInfoFlags
    {
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>versionName and versionCode come from the app's AndroidManifest.xml.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name and flags are ignored and the app's own version is always returned,
            // where Android throws NameNotFoundException for a package that is not installed.
            var res = Device.Current.Res;
            return new PackageInfo { VersionName = res.VersionName, VersionCode = res.VersionCode };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }

        public int VersionCode { get; internal set; }
    }
}

namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        internal string Name;

        public override string ToString()
        {
            return Name;
        }
    }

    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics();
    }
}

namespace AndroidHost
{
    /// <summary>The application's own context (Context.ApplicationContext, Application.Context).</summary>
    internal sealed class ApplicationOwnContext : Android.Content.Context
    {
        internal static readonly ApplicationOwnContext Instance = new ApplicationOwnContext();
    }
}
