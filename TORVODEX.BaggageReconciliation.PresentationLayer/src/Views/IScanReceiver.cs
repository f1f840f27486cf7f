using System;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;

namespace TORVODEX.BaggageReconciliation.Views
{
    /// <summary>
    /// The device's barcode scanner: raises a bag tag scan or a switch (cart label) scan while set up.
    /// </summary>
    public interface IScanReceiver
    {
        event EventHandler<BagScanData> OnBagScanReceived;
        event EventHandler<SwitchParamsScanData> OnSwitchScanReceived;

        void Setup();
        void Pause();
    }
}
