// Part of the Android stand-in device: the phone's battery and network state, set by the `battery` and `network`
// commands and read by the app (Plugin.Battery stand-in, Android.Net.ConnectivityManager).
using System;
using System.Net;

namespace AndroidHost
{
    public static class DeviceState
    {
        static IWebProxy _savedProxy;

        public static int BatteryPercent { get; private set; } = 80;

        public static bool BatteryCharging { get; private set; }

        public static bool NetworkOn { get; private set; } = true;

        /// <summary>Raised on the UI thread when the battery changes (as the battery broadcast is delivered there).</summary>
        public static event EventHandler BatteryChanged;

        internal static void SetBattery(int percent, bool charging)
        {
            BatteryPercent = Math.Max(0, Math.Min(100, percent));
            BatteryCharging = charging;
            BatteryChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>With the network off, new HTTP connections from the process fail, as without a radio.</summary>
        internal static void SetNetwork(bool on)
        {
            if (on == NetworkOn)
            {
                return;
            }
            NetworkOn = on;
            if (!on)
            {
                _savedProxy = System.Net.Http.HttpClient.DefaultProxy;
                System.Net.Http.HttpClient.DefaultProxy = new NoNetworkProxy();
            }
            else if (_savedProxy != null)
            {
                System.Net.Http.HttpClient.DefaultProxy = _savedProxy;
            }
        }

        sealed class NoNetworkProxy : IWebProxy
        {
            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return new Uri("http://127.0.0.1:9/");
            }

            public bool IsBypassed(Uri host)
            {
                return false;
            }
        }
    }
}
