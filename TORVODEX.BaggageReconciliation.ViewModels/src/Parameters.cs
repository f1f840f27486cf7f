/*
 * Keeps the scanning session's choices in static properties shared across the app: airport,
 * flight, scan type, container, aircraft load and claim number. The Is*Enabled properties unlock
 * selections in order. Airport is always enabled, flight needs an airport, scan type needs a
 * flight, and the container or load picker opens only for its matching scan type. Validate and
 * IsValidParameters apply the same rules, the first by throwing and the second by returning false.
 * BagTracking and ScanHistoryLogger read these values directly when they build records.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Mobile.Shared.Exceptions;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.Shared.Enums;
using System;
using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Parameters : BaseViewModel
    {
        /// <summary>
        /// Static, so one set of values exists per process and every reader sees the same
        /// selection.
        /// </summary>
        public static Airport Airport { get; set; }
        public static Flight Flight { get; set; }
        public static ScanActivityType ScanType { get; set; }
        public static BagContainer BagContainer { get; set; }
        public static AircraftLoad AircraftLoad { get; set; }
        public static string ClaimNumber { get; set; }

        /// <summary>
        /// Resets every selection; ScanType becomes NotSet and ClaimNumber becomes an empty string
        /// rather than null.
        /// </summary>
        public static void ClearParameters()
        {
            Airport = null;
            Flight = null;
            ScanType = Enums.ScanActivityType.NotSet;
            BagContainer = null;
            AircraftLoad = null;
            ClaimNumber = string.Empty;
        }

        /// <summary>
        /// Checks the rules in order and throws InvalidScanParametersException for the first one
        /// broken, so only one message is reported and false is never returned. Unloading and
        /// Delivered need only airport, flight and scan type, and the claim number is never
        /// checked.
        /// </summary>
        public static bool Validate()
        {
            if (Airport == null)
            {
                throw new InvalidScanParametersException("Airport selection is required.");
            }
            if(Flight == null)
            {
                throw new InvalidScanParametersException("Flight selection is required.");
            }
            if (ScanType == Enums.ScanActivityType.NotSet)
            {
                throw new InvalidScanParametersException("Scan activity type is required for scanning.");
            }
            if (ScanType == Enums.ScanActivityType.Sortation && BagContainer == null)
            {
                throw new InvalidScanParametersException("A container number is required.");
            }
            if (ScanType == Enums.ScanActivityType.Loading && AircraftLoad == null)
            {
                throw new InvalidScanParametersException("An aircraft load is required for the LOADING activity");
            }
            return true;
        }

        /// <summary>
        /// Applies Validate's rules without throwing, e.g. a Loading scan with no AircraftLoad
        /// returns false.
        /// </summary>
        public static bool IsValidParameters()
        {
            bool isValid = true;

            if (Airport == null)
            {
                isValid = false;
            }
            if (Flight == null)
            {
                isValid = false;
            }
            if (ScanType == Enums.ScanActivityType.NotSet)
            {
                isValid = false;
            }
            if (ScanType == Enums.ScanActivityType.Sortation && BagContainer == null)
            {
                isValid = false;
            }
            if (ScanType == Enums.ScanActivityType.Loading && AircraftLoad == null)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// These getters return fallbacks when nothing is selected, so bindings can read them
        /// before a choice is made.
        /// </summary>
        public static string AirportIATA
        {
            get
            {
                if (Airport == null)
                    return string.Empty;
                return Airport.IATA;
            }
        }
        public static string AirportName
        {
            get
            {
                if (Airport == null)
                    return string.Empty;
                return Airport.AirportName;
            }
        }
        public static string AirportText
        {
            get
            {
                if (Airport == null)
                    return "<Tap to Select>";
                return Airport.IATA;
            }
        }
        public static bool IsAirportEnabled
        {
            get
            {
                return true;
            }
        }
        public static string FlightText
        {
            get
            {
                if (Flight == null)
                    return "<Tap to Select>";
                return Flight.CarrierCodeAndFlightNo;
            }
        }
        public static bool IsFlightEnabled
        {
            get
            {
                return (Airport != null);
            }
        }
        public static string FlightWeightUnits
        {
            get
            {
                // Falls back to kgs when no flight is selected; otherwise the enum name is
                // lower-cased, e.g. Kgs becomes "kgs".
                if (Flight == null)
                    return "kgs";
                return Flight.WeightUnits.ToString().ToLower();
            }
        }
        public static string ScanTypeText
        {
            get
            {
                if (ScanType == Enums.ScanActivityType.NotSet)
                    return "<Tap to Select>";
                return ScanType.ToString();
            }
        }
        public static bool IsScanTypeEnabled
        {
            get
            {
                return (Flight != null);
            }
        }

        /// <summary>
        /// Async because the words come from LocalizationManager through BaseViewModel.L.
        /// </summary>
        public static async Task<string> BagContainerText()
        {
            string result;
            if (BagContainer != null)
            {
                string prependword = string.Empty;
                if(BagContainer.IsPriority)
                {
                    prependword = await L("PRIORITY");
                }
                // The space is added even without the priority word, so a non-priority container
                // 12 shows " 12", while a priority one shows the localized PRIORITY followed by
                // 12.
                result = prependword + " " + BagContainer.Number;
            }
            else
            {
                string tap = await L("Tap to Select");
                result = $"<{tap}>";
            }
            return result;
        }
        public static bool IsBagContainerEnabled
        {
            get
            {
                // IsScanTypeEnabled itself requires a flight, so this comes down to a flight being
                // set and the scan type being Sortation.
                return (Flight != null && IsScanTypeEnabled && ScanType == Enums.ScanActivityType.Sortation);
            }
        }

        public static async Task<string> AircraftLoadText()
        {
            string result;
            if (AircraftLoad != null)
            {
                // Shows the compartment name with no priority prefix.
                result = AircraftLoad.Compartment;
            }
            else
            {
                string tap = await L("Tap to Select");
                result = $"<{tap}>";
            }
            return result;
        }
        public static bool IsAircraftLoadEnabled
        {
            get
            {
                return (Flight != null && IsScanTypeEnabled && ScanType == Enums.ScanActivityType.Loading);
            }
        }
        public static bool IsClaimNumberEnabled
        {
            get
            {
                // Depends only on the scan type, not on a flight being selected.
                return ScanType == Enums.ScanActivityType.Delivered;
            }
        }
    }
}
