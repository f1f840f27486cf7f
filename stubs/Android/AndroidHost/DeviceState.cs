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

        /// <summary>A new device: battery at 80 % on battery power, network on.</summary>
        internal static void Reset()
        {
            BatteryPercent = 80;
            BatteryCharging = false;
            NetworkOn = true;
        }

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
