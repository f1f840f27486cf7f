/*
 * Turns the current flight's bag reconciliation into counts, display strings and option flags for
 * the scanning screen, choosing most values by the activity in Parameters.ScanType. Every member
 * reads from the BagReconciliation property, which holds the totals, the last scanned bag and the
 * last tracking error, and none of them change it. The notification and option members depend on
 * LastScannedBag and LastTrackingActivityError, so they describe only the latest scan. Text is
 * built from awaited calls to L and LocalizationManager, which is why several members are async
 * methods rather than properties.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Managers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class ScanViewModel : BaseViewModel
    {
        /// <summary>
        /// Initialised to empty; the members below take the activity from Parameters.ScanType, not
        /// from this string.
        /// </summary>
        public string ScanType { get; set; }
        public BagReconciliation BagReconciliation { get; set; }

        /// <summary>
        /// Starts with an empty reconciliation so the getters have an object to read before real
        /// flight data is assigned.
        /// </summary>
        public ScanViewModel()
        {
            ScanType = string.Empty;
            BagReconciliation = new BagReconciliation();
        }

        /// <summary>
        /// Finds the load in the reconciliation whose ID matches the one selected in Parameters;
        /// null when none matches.
        /// </summary>
        public AircraftLoad ActiveAircraftLoad
        {
            get
            {
                return BagReconciliation.AircraftLoads.FirstOrDefault(x => x.ID == Parameters.AircraftLoad.ID);
            } 
        }

        /// <summary>
        /// Prefers the reconciliation's own copy of the selected cart, matched by ID. It falls back
        /// to the Parameters cart only when the reconciliation has no container list. With a list
        /// present but no matching ID, the result is null rather than the fallback.
        /// </summary>
        public BagContainer ActiveBagCart
        {
            get
            {
                if (BagReconciliation.BagContainers != null)
                    return BagReconciliation.BagContainers.FirstOrDefault(x => x.ID == Parameters.BagContainer.ID);

                return Parameters.BagContainer;
            }
        }

        public string FullFlightNo
        {
            get
            {
                // Carrier code and number joined by one space, e.g. "XY" and "123" give "XY 123".
                return BagReconciliation.CarrierCode + " " + BagReconciliation.FlightNo;
            }
        }

        public string OriginIATA
        {
            get
            {
                return BagReconciliation.OriginIATA;
            }
        }

        public string DestinationIATA
        {
            get
            {
                return BagReconciliation.DestinationIATA;
            }
        }

        public string ScheduledDepartureDate
        {
            get
            {
                // Reads .Value, so the scheduled departure time must be present. The format is a
                // two-digit day, an abbreviated month name and a four-digit year, in the current
                // culture.
                return BagReconciliation.ScheduledDepartureTime.Value.ToString("dd-MMM-yyyy");
            }
        }

        public string ScheduledDepartureTime
        {
            get
            {
                // Hours and minutes on the 24-hour clock.
                return BagReconciliation.ScheduledDepartureTime.Value.ToString("HH:mm");
            }
        }

        public string ScheduledArrivalTime
        {
            get
            {
                return BagReconciliation.ScheduledArrivalTime.Value.ToString("HH:mm");
            }
        }

        public string WeightUnits
        {
            get
            {
                // Lower-cased name of the unit value, appended after each weight in the bag
                // displays.
                return BagReconciliation.WeightUnits.ToString().ToLower();
            }
        }

        public int TotalPassengers
        {
            get
            {
                // Checked-in plus not-checked-in passengers, e.g. 80 and 20 give 100. This total
                // is the denominator in both passenger displays.
                return BagReconciliation.CheckedInPassengersCount + BagReconciliation.NotCheckedInPassengerCount;
            }
        }

        public int CheckedInPassengers
        {
            get
            {
                return BagReconciliation.CheckedInPassengersCount;
            }
        }

        public string CheckedInPassengersDisplay
        {
            get
            {
                // With 80 checked in out of 100 this shows "80 / 100".
                return CheckedInPassengers + "" + " / " + TotalPassengers;
            }
        }

        public int BoardedPassengers
        {
            get
            {
                return BagReconciliation.OnBoardPassengersCount;
            }
        }

        public string BoardedPassengersDisplay
        {
            get
            {
                return BoardedPassengers + "" + " / " + TotalPassengers;
            }
        }

        public async Task<string> CheckedBagsDisplay()
        {
            // Count, the "pcs" text, weight and unit, e.g. 42 bags weighing 510 give "42 <pcs> /
            // 510 <unit>".
            return CheckedBagsCount + " " + await LocalizationManager.Localize("pcs") + " / " + CheckedBagsWeight + " " + WeightUnits;
        }

        public int CheckedBagsCount
        {
            get
            {
                // For unloading and delivery the total is rebuilt from the done and not-done
                // counts of that activity, e.g. 30 unloaded and 12 not unloaded give 42. Every
                // other activity uses the reconciliation's checked bag count.
                if (Parameters.ScanType == ScanActivityType.Unloading)
                {
                    return BagReconciliation.NotUnloadedBagsCount + BagReconciliation.UnloadedBagsCount;
                }
                else if (Parameters.ScanType == ScanActivityType.Delivered)
                {
                    return BagReconciliation.NotDeliveredBagsCount + BagReconciliation.DeliveredBagsCount;
                }
                else
                {
                    return BagReconciliation.CheckedBagsCount;
                }
            }
        }

        public int CheckedBagsWeight
        {
            get
            {
                return BagReconciliation.CheckedBagsWeight;
            }
        }

        public async Task<string> GateCheckedBagsDisplay()
        {
            // Same layout as CheckedBagsDisplay, but with gate-checked bag figures.
            return GateCheckedBagsCount + " " + await LocalizationManager.Localize("pcs") + " / " + GateCheckedBagsWeight + " " + WeightUnits;
        }

        public int GateCheckedBagsCount
        {
            get
            { 
                return BagReconciliation.GateBagsCount; 
            }
        }

        public int GateCheckedBagsWeight
        {
            get
            {
                return BagReconciliation.GateBagsWeight;
            }
        }

        /// <summary>
        /// Fixed English caption per activity. Any activity other than these four, such as NotSet
        /// or Offload, gives an empty string.
        /// </summary>
        public string BagTrackingsCaption
        {
            get
            {
                string result = string.Empty;

                if (Parameters.ScanType.Equals(ScanActivityType.Sortation))
                {
                    result = "Sorted";
                }
                else if (Parameters.ScanType.Equals(ScanActivityType.Loading))
                {
                    result = "Loaded";
                }
                else if (Parameters.ScanType.Equals(ScanActivityType.Unloading))
                {
                    result = "Unloaded";
                }
                else if (Parameters.ScanType.Equals(ScanActivityType.Delivered))
                {
                    result = "Delivered";
                }

                return result; 
            }
        }

        /// <summary>
        /// Bags already processed for the current activity. Activities without a caption return 0.
        /// </summary>
        public int BagTrackingsCount
        {
            get
            {
                if (Parameters.ScanType.Equals(ScanActivityType.Loading))
                {
                    return BagReconciliation.LoadedBagsCount;
                }

                if (Parameters.ScanType.Equals(ScanActivityType.Sortation))
                {
                    return BagReconciliation.SortedBagsCount;
                }

                if (Parameters.ScanType.Equals(ScanActivityType.Unloading))
                {
                    return BagReconciliation.UnloadedBagsCount;
                }else if (Parameters.ScanType.Equals(ScanActivityType.Delivered))
                {
                    return BagReconciliation.DeliveredBagsCount;
                }


                return 0;
            }
        }

        #region Sorting

        public string BagTrackingsCaptionDisplay { get { return BagTrackingsCaption ?? ""; } }

        /// <summary>
        /// Processed over expected, e.g. 30 unloaded of 42 gives "30 / 42". The denominator follows
        /// the activity rules in CheckedBagsCount.
        /// </summary>
        public string BagTrackingsCountDisplay
        {
            get
            {
                return BagTrackingsCount + "" + " / " + CheckedBagsCount;
            }
        }

        /// <summary>
        /// Heading for the list of all containers: carts when sorting, holds when loading, and
        /// empty for any other activity.
        /// </summary>
        public string AllCartsLoadsCaption
        {
            get
            {
                string result = string.Empty;

                if (Parameters.ScanType.Equals(ScanActivityType.Sortation))
                {
                    result = "ALL BAG CARTS";
                }else if (Parameters.ScanType.Equals(ScanActivityType.Loading))
                {
                    result = "ALL HOLDS";
                }

                return result;
            }
        }

        /// <summary>
        /// Builds the success text from LastScannedBag, so the reconciliation must already hold the
        /// bag from the latest scan. In sortation isOffload is ignored and isRemoveBag picks
        /// between the removed and sorted wording. In loading isOffload picks between the loaded
        /// and offloaded wording, and isRemoveBag is ignored. Any other activity returns an empty
        /// string.
        /// </summary>
        public async Task<string> PositiveNotificationMessage(bool isOffload, bool isRemoveBag)
        {
            string result = string.Empty;

            if (Parameters.ScanType.Equals(ScanActivityType.Sortation))
            {               
                // The sorted wording ends with the sub-location of the bag's last tracking, the
                // cart it was placed on.
                if (isRemoveBag)
                    result = await L("Bag") + " " + BagReconciliation.LastScannedBag.BagNo + " " + await L("removed from cart");
                else
                    result = await L("Bag") + " " + BagReconciliation.LastScannedBag.BagNo + " " + await L("sorted on cart") + " " + BagReconciliation.LastScannedBag.LastTrackingSubLocation;
            }
            else if (Parameters.ScanType.Equals(ScanActivityType.Loading) && !isOffload)
            {
                // The destination named is the sub-location of the bag's last tracking.
                result = await L("Bag") + " " + BagReconciliation.LastScannedBag.BagNo + " " + await L("loaded onto") + " " + BagReconciliation.LastScannedBag.LastTrackingSubLocation;
            }
            else if (Parameters.ScanType.Equals(ScanActivityType.Loading) & isOffload)
            {
                result = await L("Bag") + " " + BagReconciliation.LastScannedBag.BagNo + " " + await L("has been offloaded");
            }

            return result;
        }

        public string PositiveNotificationPassenger
        {
            get
            {
                // Passenger of the last scanned bag as last name, first name and sequence number,
                // e.g. "Last / First (Seq No: 17)".
                return BagReconciliation.LastScannedBag.LastName + " / " + BagReconciliation.LastScannedBag.FirstName + " (Seq No: " + BagReconciliation.LastScannedBag.SeqNo + ")";
            }
        }

        /// <summary>
        /// Maps LastTrackingActivityError to one message. An error value not listed here yields an
        /// empty string.
        /// </summary>
        public async Task<string> NegativeNotificationMessage()
        {
            string result = string.Empty;
            
            if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.InvalidBarcodeFormat))
            {
                result = await L("Invalid barcode format! Please scan a new bag tag.");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagNotFound))
            {
                result = await L("Bag not found on flight!");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.InactiveBag))
            {
                result = await L("Bag is inactive!");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedAtLocation) || BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedForActivity))
            {
                // Both already-scanned errors share one message per activity. For activities other
                // than sortation and loading the result stays empty.
                if (Parameters.ScanType.Equals(ScanActivityType.Sortation))
                    result = await L("Bag") + " " + BagReconciliation.LastScannedBag.BagNo + " " + await L("has already been sorted on cart") + " " + BagReconciliation.LastScannedBag.LastTrackingSubLocation;

                if (Parameters.ScanType.Equals(ScanActivityType.Loading))
                    result = await L("Bag") + "  " + BagReconciliation.LastScannedBag.BagNo + " " + await L("has already been loaded onto") + " " + BagReconciliation.LastScannedBag.LastTrackingSubLocation;
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.ZeroWeightBag))
            {
                result = await L("Bag has zero weight! Update the bag's weight in the system and scan again.");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagContainerClosed))
            {
                result = await L("Bag container is closed!");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagContainerPriority))
            {
                // The two priority errors point in opposite directions. BagContainerPriority means
                // a non-priority bag went to a priority cart, and BagContainerNonPriority means
                // the reverse.
                result = await L("Non-priority bags may not be moved to a 'Priority' Bag Cart.");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagContainerNonPriority))
            {
                result = await L("Priority bags may not be moved to a ‘Non-Priority’ Bag Cart.");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.InvalidActivity))
            {
                result = await L("Invalid activity scanned!");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagUnloadedAtWrongAirport))
            {
                result = await L("Bag unloaded at wrong airport!");
            }
            else if(BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.MaximumBagCountExceeded))
            {
                result = await L("Maximum Bag Count Exceeded!");
            }
            else if(BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.MaximumWeightExceeded))
            {
                result = await L("Maximum Weight Exceeded!");
            }
            else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.FlightNotFound))
            {
                result = await L("Flight Not Found!");
            }

            return result;
        }

        /// <summary>
        /// True only when three conditions hold: the activity is loading, the scan failed with an
        /// already-scanned error, and the bag's last recorded activity is Loaded.
        /// </summary>
        public bool IsOffloadOptionAvailable
        {
            get
            {
                bool result = false;

                if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedAtLocation) || BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedForActivity))
                {
                    if(Parameters.ScanType.Equals(ScanActivityType.Loading))
                    {
                        if(BagReconciliation.LastScannedBag.LastTrackingActivity.Equals(BagTrackingActivity.Loaded))
                        {
                            result = true;
                        }
                    }
                }                

                return result;
            }
        }

        /// <summary>
        /// Unloading and delivery never offer a move. Any other activity offers one after either
        /// already-scanned error, including activities such as NotSet for which MoveBagOptionText
        /// keeps its default label.
        /// </summary>
        public bool IsMoveBagOptionAvailable
        {
            get
            {
                bool result = false;

                if (Parameters.ScanType.Equals(ScanActivityType.Unloading) || Parameters.ScanType.Equals(ScanActivityType.Delivered))
                {
                    result = false;
                }
                else if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedForActivity) || BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedAtLocation))
                {
                    result = true;
                }

                return result;
            }
        }

        /// <summary>
        /// Label for the move action. In sortation, a bag already on the selected cart
        /// (BagAlreadyScannedAtLocation) is offered removal from that cart, otherwise a move onto
        /// it. In loading, the bag is offered a move to the selected hold compartment. Other
        /// activities keep the default label.
        /// </summary>
        public async Task<string> MoveBagOptionText()
        {
            string result = "Move Bag";
            if (Parameters.ScanType.Equals(ScanActivityType.Sortation))
            {
                if (BagReconciliation.LastTrackingActivityError.Equals(BagTrackingActivityError.BagAlreadyScannedAtLocation))
                    result = await L("Remove Bag from Cart") + " " + Parameters.BagContainer.Number;
                else
                    result = await L("Move Bag to Cart") + " " + Parameters.BagContainer.Number;
            }
            else if (Parameters.ScanType.Equals(ScanActivityType.Loading))
            {
                result = await L("Move Bag to") + " " + Parameters.AircraftLoad.Compartment;
            }

            return result;
        }
    }

    #endregion

}
