/*
 * Drives the scanning screen. Bag scans from the scanner are saved as tracking records and shown
 * as positive or negative notifications, switch scans change the scan parameters, and each saved
 * result is logged to a scan history. ViewAttached has to run first because it creates the history
 * logger from Storage.LocalScanHistory; ViewVisible subscribes to the scanner, and ViewNotVisible
 * unsubscribes, pauses the scanner and writes the history back to storage. Each bag scan shows a
 * lock bar, and only a second unlock press within two seconds removes it.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using Microsoft.AppCenter.Crashes;
using TORVODEX.LorneLio.Mobile.Shared.Exceptions;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    public class ScanPresenter : BasePresenter
    {
        private readonly IScanView _view;
        private readonly IScanReceiver _scanReceiver;
        private ScanHistoryLogger _scanHistoryLogger;
        /// <summary>
        /// Unix milliseconds of the last unlock press that showed the instructions; 0 means no
        /// press is pending.
        /// </summary>
        private long _timeAtLastUnlockPress;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        public ScanPresenter(IScanView view, IScanReceiver scanReceiver)
        {
            _view = view;
            _scanReceiver = scanReceiver;
        }

        /// <summary>
        /// Occurs when the [view attached] event is triggered.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();
            _scanHistoryLogger = new ScanHistoryLogger(Storage.LocalScanHistory);
            _view.InitializeView();
            _view.SetupButtons();
        }

        /// <summary>
        /// Occurs when the view is not in focus. The scan receiver is paused.
        /// </summary>
        public override void ViewNotVisible()
        {
            // Handlers are removed here and added in ViewVisible, so each show and hide pair
            // leaves one subscription per scanner event.
            _scanReceiver.Pause();
            _scanReceiver.OnBagScanReceived -= BagScanDataReceivedFromScanner;
            _scanReceiver.OnSwitchScanReceived -= SwitchScanDataReceivedFromScanner;

            // Writing the history back here keeps the scans logged during this visit after the
            // screen is hidden; this depends on ViewAttached having created the logger.
            Storage.LocalScanHistory = _scanHistoryLogger.GetHistory();
        }

        /// <summary>
        /// Occurs when the view is visible.
        /// </summary>
        public override void ViewVisible()
        {
            base.ViewVisible();
            _scanReceiver.Setup();
            _scanReceiver.OnBagScanReceived += BagScanDataReceivedFromScanner;
            _scanReceiver.OnSwitchScanReceived += SwitchScanDataReceivedFromScanner;
        }

        private async void BagScanDataReceivedFromScanner(object sender, BagScanData scanData)
        {
            LockScreen();
            // While a negative notification is on screen, new bag scans are not saved and only
            // sound the negative tone, so the operator has to deal with the error first.
            if (_view.IsNegativeNotificationVisible())
            {
                _view.SoundNegativeNotification();
            }
            else
            {
                // Scanner-driven saves never override location validation, never offload and never
                // remove; those flags come only from other callers of the public SaveBagTracking.
                await SaveBagTracking(scanData.BagNumber, false, false, false);
            }
        }

        public async Task<ScanViewModel> SaveBagTracking(string bagNumber, bool isOverrideLocationValidation, bool isOffload,
            bool isRemoveBag)
        {
            BagTracking bagTracking = new BagTracking();
            var viewModel = new ScanViewModel();

            try
            {
                bagTracking = bagTracking.BuildBagTracking(bagNumber, isOffload, isRemoveBag);
                viewModel.BagReconciliation = await BagTrackingService.SaveBagTracking(bagTracking, isOverrideLocationValidation);

                // A scan counts as positive only when there is no error and a scanned bag came
                // back. A result with no error but no bag still gets the negative notification,
                // yet below it is logged as valid.
                if (viewModel.BagReconciliation.LastTrackingActivityError == BagTrackingActivityError.NotSet && viewModel.BagReconciliation.LastScannedBag != null)
                {
                    _view.ShowValidBagTracking(await viewModel.PositiveNotificationMessage(isOffload, isRemoveBag),
                        viewModel.PositiveNotificationPassenger);
                    UpdateView(viewModel);
                }
                else
                {
                    // The bag number shown is the one the service returned, or the scanned string
                    // if none came back. The last argument is true only for a bag already scanned
                    // at this location during sortation.
                    _view.ShowInvalidBagTracking(await viewModel.NegativeNotificationMessage(),
                        viewModel.IsOffloadOptionAvailable, viewModel.IsMoveBagOptionAvailable, await viewModel.MoveBagOptionText(),
                        viewModel.BagReconciliation.LastScannedBag?.BagNo ?? bagNumber, 
                        viewModel.BagReconciliation.LastTrackingActivityError == BagTrackingActivityError.BagAlreadyScannedAtLocation && Parameters.ScanType == ScanActivityType.Sortation);
                }

                if (viewModel.BagReconciliation.LastTrackingActivityError == BagTrackingActivityError.NotSet)
                {
                    _scanHistoryLogger.LogValidScan(bagNumber);
                }
                else
                {
                    _scanHistoryLogger.LogInvalidScan(bagNumber, await viewModel.NegativeNotificationMessage());
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                // Any exception goes to the crash tracker and shows a generic failure with no
                // options; nothing is written to the history in that case.
                _view.ShowInvalidBagTracking(await L("Saving scan failed."), false, false, string.Empty, string.Empty, false);
            }

            return viewModel;
        }

        private async void SwitchScanDataReceivedFromScanner(object sender, SwitchParamsScanData switchData)
        {
            if (switchData.IsValidScan)
            {
                _view.SwitchScanParams(switchData);
            }
            else
            {
                // An invalid switch scan uses the same negative bar as a bad bag scan, with no
                // offload or move options.
                _view.ShowInvalidBagTracking(await L("ULD/Cart scan was invalid"), false, false, string.Empty, null, false);
            }
        }

        /// <summary>
        /// Alls the carts loads clicked.
        /// </summary>
        public void AllCartsLoadsClicked()
        {
            // Scan types other than sortation and loading open nothing.
            if (Parameters.ScanType == ScanActivityType.Sortation)
            {
                _view.OpenBagCartsSelection();
            }
            else if (Parameters.ScanType == ScanActivityType.Loading)
            {
                _view.OpenAircraftCompartmentsSelection();
            }
        }

        public async Task GetFlightBaggageReconciliation(Guid flightID)
        {
            var viewModel = new ScanViewModel();
            try
            {
                _view.ShowProgress("Getting flight bag reconciliation");
                viewModel.BagReconciliation = await BagTrackingService.GetBaggageReconciliationDetailsForFlight(flightID,
                    Parameters.AirportIATA, false);

                // The fetched reconciliation is also kept in Session, so it outlasts this call.
                Session.BagReconciliation = viewModel.BagReconciliation;

                UpdateView(viewModel);
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Bag Reconciliation Error", "Error retrieving flight bag reconcilation!");
            }
            finally
            {
                _view.HideProgress();
            }
        }

        private void LockScreen()
        {
            _view.ShowLockBar();
        }

        public void HistoryButtonTouched()
        {
            _view.OpenHistoryScreen(_scanHistoryLogger.GetHistory());
        }

        public void MoreButtonTouched()
        {
            _view.OpenMenuScreen();
        }

        public void UnlockButtonTouched()
        {
            int millisecondsToPressForUnlock = 2000;

            // Example: a press at t=10000 ms shows the instructions and stores 10000. A second
            // press at 11500 is before 12000, so it hides the bar and resets the field to 0; a
            // press at 12500 shows the instructions again and starts a new window. With 0 stored
            // the sum is 2000, far below the current time, so the first press always shows the
            // instructions.
            if (_timeAtLastUnlockPress + millisecondsToPressForUnlock > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
            {
                _timeAtLastUnlockPress = 0;
                _view.HideLockBar();
            }
            else
            {
                _view.ShowUnlockInstructions();
                _timeAtLastUnlockPress = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            }
        }

        /// <summary>
        /// Callers do not wait for this method, so the view update arrives only after the localized
        /// label has been fetched.
        /// </summary>
        private async void UpdateView(ScanViewModel scanViewModel)
        {
            if (Parameters.ScanType == ScanActivityType.Sortation)
            {
                // Sortation and loading add the cart number or hold compartment in brackets, so a
                // container or load must be set for those types. Types not listed keep the model's
                // existing ScanType.
                scanViewModel.ScanType = await L("SORTING") + " [" + Parameters.BagContainer.Number + "]";
            }
            else if (Parameters.ScanType == ScanActivityType.Loading)
            {
                scanViewModel.ScanType = await L("LOADING") + " [" + Parameters.AircraftLoad.Compartment + "]";
            }
            else if (Parameters.ScanType == ScanActivityType.Unloading)
            {
                scanViewModel.ScanType = await L("UNLOADING") ?? "";
            }
            else if (Parameters.ScanType == ScanActivityType.Delivered)
            {
                scanViewModel.ScanType = await L("DELIVERED") ?? "";
            }

            _view.UpdateView(scanViewModel);
        }
    }
}
