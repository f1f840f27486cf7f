// Stand-in for Android.OS (Bundle, Vibrator), Android.Runtime (GeneratedEnum), Android.Net (network state the
// device's `network on|off` sets) and Android.Media (MediaPlayer: the device notes what would be heard).
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidHost;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        internal Bundle()
        {
        }

        internal Bundle(IEnumerable<KeyValuePair<string, string>> values)
        {
            foreach (var value in values)
            {
                _values[value.Key] = value.Value;
            }
        }

        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public string GetString(string key)
        {
            return _values.TryGetValue(key, out var value) ? value : null;
        }
    }

    public class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// The repeat index is ignored and nothing vibrates here, whereas Android's Vibrator
        /// repeats the pattern from that index unless it is -1.
        /// </summary>
        public void Vibrate(long[] pattern, int repeat)
        {
            Device.Current.Note("vibrate: pattern " + string.Join(",", pattern ?? new long[0]) + " ms");
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>Null while the device's network is off.</summary>
        public NetworkInfo ActiveNetworkInfo => DeviceState.NetworkOn ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => DeviceState.NetworkOn;
    }
}

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        string _name;

        public static MediaPlayer Create(Android.Content.Context context, int resid)
        {
            var res = Device.Current.Res;
            return new MediaPlayer { _name = res.NameOfAny(resid, "Raw", "String", "Drawable") ?? resid.ToString() };
        }

        /// <summary>The sound plays (the device notes it) and Completion follows on the UI thread.</summary>
        public void Start()
        {
            Device.Current.Note("sound: " + _name);
            Device.Current.Ui.Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler Completion;

        /// <summary>
        /// Release does nothing in this stub, whereas Android's MediaPlayer.Release frees the
        /// player's resources.
        /// </summary>
        public void Release()
        {
        }
    }
}
