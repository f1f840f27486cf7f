/*
 * Scan screen as its presenter drives it: set-up of the view and buttons, showing an accepted or a
 * rejected bag scan with its offload and move-bag options, negative sound feedback, applying a
 * switch scan, opening the cart, hold, history and menu screens, redrawing from a ScanViewModel,
 * and the lock bar.
 */
using System.Collections.Generic;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IScanView : IBaseView
    {
        void InitializeView();
        void SetupButtons();
        bool IsNegativeNotificationVisible();
        void SoundNegativeNotification();
        void ShowValidBagTracking(string notificationMessage, string notificationPassenger);
        void ShowInvalidBagTracking(string notificationMessage, bool isOffloadOptionAvailable, bool isMoveBagOptionAvailable, string moveBagOptionText, string bagNo, bool isRemoveBag);
        void SwitchScanParams(SwitchParamsScanData newScanData);
        void OpenBagCartsSelection();
        void OpenAircraftCompartmentsSelection();
        void OpenHistoryScreen(List<HistoricalScanEntry> historyList);
        void OpenMenuScreen();
        void UpdateView(ScanViewModel viewModel);
        void ShowLockBar();
        void HideLockBar();
        void ShowUnlockInstructions();
    }
}
