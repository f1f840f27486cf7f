// Stand-in for Plugin.Battery (Xam.Plugin.Battery, not served here): CrossBattery.Current reads the battery of the
// stand-in Android device (AndroidHost.DeviceState, set by the device's `battery` command) and raises BatteryChanged
// when it changes.
using System;
using AndroidHost;
using Plugin.Battery.Abstractions;

namespace Plugin.Battery
{
    public static class CrossBattery
    {
        static readonly Lazy<IBattery> _current = new Lazy<IBattery>(() => new DeviceBattery());

        public static IBattery Current => _current.Value;

        sealed class DeviceBattery : IBattery
        {
            EventHandler<BatteryChangedEventArgs> _batteryChanged;

            public int RemainingChargePercent => DeviceState.BatteryPercent;

            /// <summary>
            /// Only Charging, Full or Discharging come out here, Full meaning charging at 100
            /// percent or more; the real plugin takes the status from the platform and can also
            /// report NotCharging or Unknown.
            /// </summary>
            public BatteryStatus Status => DeviceState.BatteryCharging ? (DeviceState.BatteryPercent >= 100 ? BatteryStatus.Full : BatteryStatus.Charging) : BatteryStatus.Discharging;

            public event EventHandler<BatteryChangedEventArgs> BatteryChanged
            {
                add
                {
                    if (_batteryChanged == null)
                    {
                        DeviceState.BatteryChanged += OnDeviceBatteryChanged;
                    }
                    _batteryChanged += value;
                }
                remove
                {
                    _batteryChanged -= value;
                    if (_batteryChanged == null)
                    {
                        DeviceState.BatteryChanged -= OnDeviceBatteryChanged;
                    }
                }
            }

            void OnDeviceBatteryChanged(object sender, EventArgs e)
            {
                _batteryChanged?.Invoke(this, new BatteryChangedEventArgs(RemainingChargePercent, Status));
            }
        }
    }
}
