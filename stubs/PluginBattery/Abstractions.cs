// Stand-in for Plugin.Battery.Abstractions (Xam.Plugin.Battery, not served here): the battery interface, its
// change event arguments and the charging status.
using System;

namespace Plugin.Battery.Abstractions
{
    public interface IBattery
    {
        int RemainingChargePercent { get; }

        BatteryStatus Status { get; }

        event EventHandler<BatteryChangedEventArgs> BatteryChanged;
    }

    public class BatteryChangedEventArgs : EventArgs
    {
        public BatteryChangedEventArgs(int remainingChargePercent, BatteryStatus status)
        {
            RemainingChargePercent = remainingChargePercent;
            Status = status;
        }

        public int RemainingChargePercent { get; }

        public BatteryStatus Status { get; }
    }

    public enum BatteryStatus
    {
        Charging,
        Discharging,
        Full,
        NotCharging,
        Unknown
    }
}
