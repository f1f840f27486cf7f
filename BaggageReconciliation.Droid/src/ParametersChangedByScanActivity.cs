/*
 * Switches the shared Parameters to a new cart and flight taken from a scan, then reports back to
 * the activity that started it. OnCreate reads the SwitchParamsScanData passed under SCAN_DATA_KEY
 * and starts a background task. That task fetches the cart and then the flight, checks them
 * against the scanned and current airport, stores them in Parameters and validates. Success ends
 * with Result.Ok and an empty Intent; a caught failure ends with Result.Canceled and a message
 * under ERROR_KEY.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using TORVODEX.LorneLio.Mobile.Shared.Exceptions;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;
using TORVODEX.Shared.Serialization;
using BagContainer = TORVODEX.BaggageReconciliation.ViewModels.BagContainer;
using Exception = System.Exception;
using Flight = TORVODEX.BaggageReconciliation.ViewModels.Flight;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "ParametersChangedByScanActivity", Theme = "@style/NoTitleTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ParametersChangedByScanActivity : BaseActivity
    {
        /// <summary>
        /// The extra key that OnCreate reads the scan data from, so the starting activity must use
        /// it.
        /// </summary>
        public static readonly string SCAN_DATA_KEY = "scan_data";
        public static int SCANTYPE_REQUEST_CODE = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, false);

            SetContentView(Resource.Layout.SwitchParamsFromScanLoadScreen);
            StartWorkflowAndReturnUpdatedParams(this.GetPassedObject<SwitchParamsScanData>(SCAN_DATA_KEY));
        }

        private async System.Threading.Tasks.Task BuildFromOldParamsAndScanData(SwitchParamsScanData scanData)
        {
            BagContainer updatedCart = null;
            Flight updatedFlight = null;

            try
            {

				updatedCart = await BagContainerService.GetBagContainer(scanData.CartID);
				updatedFlight = await FlightService.GetFlight(scanData.FlightID);
            



            // The flight must touch the scanned airport at either end. With airport XXX, a flight
            // from XXX to YYY passes, while one from ZZZ to YYY throws. A null flight fails here
            // with a NullReferenceException, which the general catch below turns into "Scanned
            // flight is invalid".
            if (updatedFlight.OriginIATA != scanData.AirportIATA && updatedFlight.DestinationIATA != scanData.AirportIATA)
            {
                throw new InvalidScanException("Scanned flight does not match scanned airport");

            }

            if (scanData.AirportIATA != Parameters.AirportIATA)
            {
                throw new InvalidScanException("Scanned cart does not match airport");
            }

                    // Parameters change before validation runs, so if Validate throws, the new
                    // cart, flight and Sortation scan type stay in place.
                    Parameters.ScanType = ScanActivityType.Sortation;
                    Parameters.BagContainer = updatedCart;
                    Parameters.Flight = updatedFlight;



                    ValidateParameters();

            }
            catch (InvalidScanException iScan)
            {
                // Without this clause the general catch would take these exceptions and replace
                // their messages with the lookup messages below.
                throw new InvalidScanException(iScan.Message);
            }
            catch (Exception ex)
            {
                // The flight is fetched after the cart, so a null flight with a cart in hand means
                // the flight lookup failed; a null cart means the cart lookup failed first.
                if(updatedFlight == null && updatedCart != null)
                {
                    throw new InvalidScanException("Scanned flight is invalid");
                }

                if (updatedCart == null)
                {
                    throw new InvalidScanException("Scanned cart is invalid");
                }

                // This is reached when both lookups returned values but a later step, such as
                // Validate, threw something other than InvalidScanException.
                throw new InvalidScanException("An error occurred switching carts.");
            }
           

        }

        private void StartWorkflowAndReturnUpdatedParams(SwitchParamsScanData scanData)
        {
            // The returned task is not awaited; outcomes are reported only through SetResult and
            // Finish.
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    await BuildFromOldParamsAndScanData(scanData);
                    ValidateParameters();

                    SetResult(Result.Ok, new Intent());
                    Finish();
                }
                catch (InvalidScanException iScan)
                {
                    ReturnParametersToParentActivity(iScan.Message);
                }
                catch (Exception ex)
                {
                    // Any other exception is reported with the default message of
                    // ReturnParametersToParentActivity.
                    ReturnParametersToParentActivity();
                }
                return;
            });
        }

        private void ReturnParametersToParentActivity(string error = "An error occurred switching carts.")
        {
            Intent errorIntent = new Intent();
            errorIntent.PutExtra(ERROR_KEY, error);

            // RunOnUiThread moves SetResult and Finish onto the UI thread, because this method is
            // called from the background task.
            RunOnUiThread(() =>
            {
                SetResult(Result.Canceled, errorIntent);
                Finish();
            }
            );
        }

        private void ValidateParameters()
        {
            Parameters.Validate();
        }
    }
}
