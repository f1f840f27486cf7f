using System;
using System.Linq;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Mobile.Shared.Exceptions;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using System.Threading.Tasks;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    /// <summary>
    /// Presenter for the parameters screen: flight, scan type, cart, hold and claim number are set
    /// here before scanning starts.
    /// </summary>
    public class ParametersPresenter : BasePresenter
    {
        private readonly IScanReceiver _scanReceiver;
        private IParametersView _view;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="scanReceiver">Scan receiver.</param>
        public ParametersPresenter(IParametersView view, IScanReceiver scanReceiver)
        {
            _view = view;
            _scanReceiver = scanReceiver;
        }

        /// <summary>
        /// Occurs when the view is attached and ready.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();
            _view.InitializeView();
        }

        /// <summary>
        /// Occurs when the view is visible.
        /// </summary>
        public override void ViewVisible()
        {
            base.ViewVisible();
            _scanReceiver.Setup();
            // Handlers are attached on every ViewVisible and detached in ViewNotVisible, so each
            // visible period subscribes exactly once; skipping the detach would stack duplicate
            // handlers.
            _scanReceiver.OnSwitchScanReceived += SwitchScanDataReceivedFromScanner;
            _scanReceiver.OnBagScanReceived += _scanReceiver_OnBagScanReceived;
            _view.UpdateSideMenuView();

            // Go to airport parameters if first time viewing and no airport parameters are set.
            if (Parameters.Airport == null)
            {
                // Parameters.Airport is null only until airport parameters are set, so this opens
                // them on first entry and not on later returns to the screen.
                _view.OpenAirportParameters();
            }
        }

        /// <summary>
        /// Occurs when the view is not in focus. The scan receiver is paused.
        /// </summary>
        public override void ViewNotVisible()
        {
            base.ViewNotVisible();
            // Pause runs before the handlers are detached, so scans arriving while the screen is
            // hidden reach neither handler.
            _scanReceiver.Pause();
            _scanReceiver.OnSwitchScanReceived -= SwitchScanDataReceivedFromScanner;
            _scanReceiver.OnBagScanReceived -= _scanReceiver_OnBagScanReceived;
        }

        /// <summary>
        /// Opens the airport parameters.
        /// </summary>
        public void OpenAirportParameters()
        {
            _view.OpenAirportParameters();
        }

        /// <summary>
        /// Opens the language selection.
        /// </summary>
        public void OpenLanguageSelection()
        {
            _view.OpenLanguageSelection();
        }

        public void OpenSettings()
        {
            _view.OpenSettings();
        }

        /// <summary>
        /// Flights the change parameter clicked.
        /// </summary>
        public void FlightParameterClicked()
        {
            _view.OpenFlightParameters();
        }

        /// <summary>
        /// Scans the type change parameter clicked.
        /// </summary>
        public void ScanTypeParameterClicked()
        {
            _view.OpenScanTypeParameters();
        }

        /// <summary>
        /// Bags the cart change parameter clicked.
        /// </summary>
        public void BagCartParameterClicked()
        {
            _view.OpenBagCartParameters();
        }

        /// <summary>
        /// Aircraft hold parameter clicked.
        /// </summary>
        public void AircraftCompartmentParameterClicked()
        {
            _view.OpenAircraftHoldParameters();
        }

        /// <summary>
        /// Claim number parameter clicked.
        /// </summary>
        public void ClaimNumberParameterClicked()
        {
            _view.OpenClaimNumberParameters();
        }

        /// <summary>
        /// Aircraft holds the updated.
        /// </summary>
        /// <param name="aircraftLoad">Aircraft load.</param>
        public void AircraftHoldUpdated(AircraftLoad aircraftLoad)
        {
            Parameters.AircraftLoad = aircraftLoad;
        }

        /// <summary>
        /// Bags the container updated.
        /// </summary>
        /// <param name="container">Container.</param>
        public void BagContainerUpdated(BagContainer container)
        {
            Parameters.BagContainer = container;
        }

        /// <summary>
        /// Flights the updated.
        /// </summary>
        /// <param name="flight">Flight.</param>
        public void FlightUpdated(ViewModels.Flight flight)
        {
            Parameters.Flight = flight;
            // Reset the bag cart 
            Parameters.BagContainer = null;
            _view.HideProgress();
        }

        /// <summary>
        /// Logs out the user.
        /// </summary>
        public async void Logout()
        {
            var logoutText = await L("Logout");
            var logoutConfirmation = logoutText + "?";
            var logoutMessage = await L("Are you sure you want to logout?");
            var logoutYesText = await L("Yes");
            var logoutNoText = await L("No");
            string[] options = { logoutYesText, logoutNoText };
            int result = await _view.ShowDialog(logoutConfirmation, logoutMessage, options);
            // Index 1 is compared against a two-option array of Yes then No; the meaning of the
            // returned index comes from the view's ShowDialog.
            if (result == 1)
            {
                // User and DatabaseCode are cleared before the view logs out, so nothing after
                // logout sees the old session.
                ContextHelper.User = null;
                ContextHelper.DatabaseCode = string.Empty;
                _view.Logout();
            }
        }

        /// <summary>
        /// Parameters the updated.
        /// </summary>
        public void ParametersUpdated()
        {
            _view.UpdateParametersView();
        }

        /// <summary>
        /// Parameters the updated by scan.
        /// </summary>
        public async void ParametersUpdatedByScan()
        {
            try
            {
                Parameters.Validate();
                _view.UpdateParametersView();
            }
            catch (InvalidScanParametersException e)
            {
                var scanParametersErrorTitle = await L("Scan Cart Error");
                _view.ShowDialog(scanParametersErrorTitle, e.Message);
            }

        }

        /// <summary>
        /// Scans the type updated.
        /// </summary>
        /// <param name="scanType">Scan type.</param>
        public void ScanTypeUpdated(ScanActivityType scanType)
        {
            Parameters.ScanType = scanType;
            // The hold choice depends on the scan type, so a new scan type clears the aircraft
            // load.
            Parameters.AircraftLoad = null;
        }        

        /// <summary>
        /// Sets the parameters clicked.
        /// </summary>
        public async void SetParametersClicked()
        {
            try
            {
                // Validate can return false or throw; scanning opens only on true, and the
                // exception message is shown as the error text.
                if (Parameters.Validate())
                {
                    _view.OpenScanActivity();
                }
            }
            catch (InvalidScanParametersException e)
            {
                var errorTitle = await L("Parameters Error");
                _view.ShowDialog(errorTitle, e.Message);
            }
        }

        /// <summary>
        /// A valid cart or ULD scan switches the parameters in place; an invalid one only shows a
        /// dialog and changes nothing.
        /// </summary>
        private async void SwitchScanDataReceivedFromScanner(object sender, SwitchParamsScanData switchData)
        {
            if (switchData.IsValidScan)
            {
                _view.SwitchScanParams(switchData);
            }
            else
            {
                var invalidCartTitle = await L("Invalid Cart");
                var invalidCartText = await L("ULD/Cart scan was invalid");
                _view.ShowDialog(invalidCartTitle, invalidCartText);
            }
        }

        /// <summary>
        /// Handles the scanner being allowed to process a bag.
        /// </summary>
        /// <param name="sender">Sender.</param>
        private async void _scanReceiver_OnBagScanReceived(object sender, BagScanData e)
        {
            var invalidBagTag = await L("Scanning bag tags is not allowed on this screen!");
            _view.ShowFailureNotification(invalidBagTag);
        }

        /// <summary>
        /// Validates that the filght is valid and opens scanning if params valid
        /// </summary>
        public async Task ValidateParameters()
        {
            var areParamsValid = false;
            ViewModels.Flight flightById = null;

            try
            {
                var validatingParametersText = await L("Validating parameters");
                _view.ShowProgress(validatingParametersText);

                // With no flight set this returns before any lookup; the progress is still hidden
                // by the finally block.
                if (Parameters.Flight == null) return;
                //Get the flight from DB to confirm it is valid
                flightById = await FlightService.GetFlight(Parameters.Flight.ID);

                //Confirm flight is STILL ACTIVE
                if ((FlightStatus)Enum.Parse(typeof(FlightStatus), flightById.Status) == FlightStatus.Active)
                {
                    areParamsValid = true;
                }

                if (!areParamsValid)
                {
                    // An inactive flight clears all parameters so the user must choose new ones
                    // before scanning.
                    Parameters.ClearParameters();
                    var invalidFlightTitle = await L("Invalid Flight");
                    var invalidFlightText = await L("Flight is no longer active or is not valid with this carrier. Please set new scan parameters");
                    _view.ShowDialog(invalidFlightTitle, invalidFlightText);
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept here; the original exception type and stack trace are
                // not carried over.
                throw new Exception(ex.Message);
            }
            finally
            {
                _view.HideProgress();
            }
        }

    }
}
