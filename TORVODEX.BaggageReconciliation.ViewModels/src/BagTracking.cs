/*
 * Describes one tracking event for a bag and builds a new one from a scanned bag number and the
 * global Parameters. Parameters.ScanType chooses the activity, location and sub-location.
 * Sortation reads Parameters.BagContainer and loading reads Parameters.AircraftLoad, so Parameters
 * should pass Validate first.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagTracking
    {
        public BagTrackingActivity Activity { get; set; }
        public string Airport { get; set; }
        public Guid BagID { get; set; }
        public string BagNo { get; set; }
        public string EnteredBy { get; set; }
        public Guid FlightID { get; set; }
        public string FlightNo { get; set; }
        public DateTime? FlightDate { get; set; }
        public string FlightDestinationIATA { get; set; }
        public string FlightOriginIATA { get; set; }
        public byte FlightSegmentNo { get; set; }
        public DateTime? TimestampUTC { get; set; }
        public string Location { get; set; }
        public string SubLocation { get; set; }
        public Guid ID { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// Uses only its arguments and Parameters, never this instance's fields, and returns a new
        /// object. A scan type that matches no branch leaves Activity at its default value and
        /// Location and SubLocation null.
        /// </summary>
        public BagTracking BuildBagTracking(string bagNumber, bool isOffload, bool isRemoveBag)
        {
            var bagTracking = new BagTracking();
            bagTracking.FlightID = Parameters.Flight.ID;
            bagTracking.BagNo = bagNumber;
            bagTracking.Airport = Parameters.AirportIATA;
            if (Parameters.ScanType == Enums.ScanActivityType.Sortation)
            {
                // Removing a bag during sortation still records Sorted, but with empty locations
                // instead of the sortation room and container number.
                if (isRemoveBag)
                {
                    bagTracking.Activity = BagTrackingActivity.Sorted;
                    bagTracking.Location = string.Empty;
                    bagTracking.SubLocation = string.Empty;
                }
                else
                {
                    bagTracking.Activity = BagTrackingActivity.Sorted;
                    bagTracking.Location = "Sortation Room";
                    bagTracking.SubLocation = Parameters.BagContainer.Number;
                }
            }
            else if (Parameters.ScanType == Enums.ScanActivityType.Loading && !isOffload)
            {
                // Location is the name of the selected load's Direction value and SubLocation is
                // its Compartment; isOffload is consulted only for loading scans.
                bagTracking.Activity = BagTrackingActivity.Loaded;
                bagTracking.Location = Parameters.AircraftLoad.Direction.ToString();
                bagTracking.SubLocation = Parameters.AircraftLoad.Compartment;
            }
            else if (Parameters.ScanType == Enums.ScanActivityType.Loading & isOffload)
            {
                bagTracking.Activity = BagTrackingActivity.Offloaded;
                bagTracking.Location = string.Empty;
                bagTracking.SubLocation = string.Empty;
            }
            else if (Parameters.ScanType == Enums.ScanActivityType.Unloading)
            {
                bagTracking.Activity = BagTrackingActivity.Unloaded;
                bagTracking.Location = string.Empty;
                bagTracking.SubLocation = string.Empty;
            }
            else if (Parameters.ScanType == Enums.ScanActivityType.Delivered)
            {
                // For delivery, the claim number chosen in Parameters becomes the Location.
                bagTracking.Activity = BagTrackingActivity.DeliveredToClaim;
                bagTracking.Location = Parameters.ClaimNumber;
                bagTracking.SubLocation = string.Empty;
            }

            // Stamped in UTC at build time, with the user name taken from ContextHelper.
            bagTracking.TimestampUTC = DateTime.UtcNow;
            bagTracking.EnteredBy = ContextHelper.ApplicationUsername;
            return bagTracking;
        }
    }
}
