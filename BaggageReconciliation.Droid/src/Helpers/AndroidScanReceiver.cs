using System;
using Android.App;
using Android.Content;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;
using TORVODEX.BaggageReconciliation.Views;

namespace BaggageReconciliation.Droid.Helpers
{
    /// <summary>
    /// Receives the hardware scanner's reads, which the scanner sends as broadcasts, while the
    /// screen that owns it is shown. Each read is parsed into a bag tag scan or a switch (cart
    /// label) scan and raised as the matching event.
    /// </summary>
    public class AndroidScanReceiver : BroadcastReceiver, IScanReceiver
    {
        /// <summary>
        /// Intent action the scanner is set up to broadcast each read with.
        /// </summary>
        public static readonly string SCAN_ACTION = "BaggageReconciliation.Droid.SCAN";
        /// <summary>
        /// Extra holding the barcode text of the read.
        /// </summary>
        public static readonly string SCAN_DATA_KEY = "com.symbol.datawedge.data_string";

        private readonly Activity _activity;

        public event EventHandler<BagScanData> OnBagScanReceived;
        public event EventHandler<SwitchParamsScanData> OnSwitchScanReceived;

        public AndroidScanReceiver(Activity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// Registers for the scanner's broadcasts; called when the screen becomes visible.
        /// </summary>
        public void Setup()
        {
            _activity.RegisterReceiver(this, new IntentFilter(SCAN_ACTION));
        }

        /// <summary>
        /// Stops receiving reads; called when the screen is hidden.
        /// </summary>
        public void Pause()
        {
            _activity.UnregisterReceiver(this);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            string scanString = intent.GetStringExtra(SCAN_DATA_KEY);

            if (ScanDataTypeParser.Parse(scanString) == ScanDataType.SwitchParams)
            {
                OnSwitchScanReceived?.Invoke(this, SwitchParamsScanData.BuildFromScanString(scanString));
            }
            else
            {
                OnBagScanReceived?.Invoke(this, BagScanData.BuildFromScanString(scanString));
            }
        }
    }
}
