// Part of the Android stand-in device: the phone's battery and network state, set by the `battery` and `network`
// commands and read by the app (Plugin.Battery stand-in, Android.Net.ConnectivityManager).
using System;

namespace AndroidHost
{
    public static class DeviceState
    {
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

        /// <summary>With the network off, the app's HTTP requests fail (see HttpTracker).</summary>
        internal static void SetNetwork(bool on)
        {
            NetworkOn = on;
        }
    }
}
