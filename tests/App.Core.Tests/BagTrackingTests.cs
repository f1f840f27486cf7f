/*
 * Checks that BagTracking.BuildBagTracking turns the static Parameters selection and a bag number
 * into a tracking record. The activity, location and sub-location depend on the scan type and on
 * the offload and remove-bag flags, while flight, airport, bag number and user are expected to be
 * copied through for every row.
 */
using System;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using ContextHelper = TORVODEX.LorneLio.DTOs.ContextHelper;
using TORVODEX.LorneLio.Enums;
using Xunit;

namespace App.Core.Tests
{
    public class BagTrackingTests
    {
        /// <summary>
        /// Sortation puts the cart number under "Sortation Room", but removing the bag blanks both.
        /// Loading gives the hold direction and compartment, and offloading yields Offloaded with
        /// no location. Unloading has no location, and delivery puts the claim number in Location.
        /// </summary>
        [Theory]
        [InlineData(ScanActivityType.Sortation, false, false, BagTrackingActivity.Sorted, "Sortation Room", "C12")]
        [InlineData(ScanActivityType.Sortation, false, true, BagTrackingActivity.Sorted, "", "")]
        [InlineData(ScanActivityType.Loading, false, false, BagTrackingActivity.Loaded, "Aft", "AFT2")]
        [InlineData(ScanActivityType.Loading, true, false, BagTrackingActivity.Offloaded, "", "")]
        [InlineData(ScanActivityType.Unloading, false, false, BagTrackingActivity.Unloaded, "", "")]
        [InlineData(ScanActivityType.Delivered, false, false, BagTrackingActivity.DeliveredToClaim, "CLAIM-7", "")]
        public void Tracking_follows_the_scan_type(ScanActivityType scanType, bool isOffload, bool isRemoveBag,
            BagTrackingActivity activity, string location, string subLocation)
        {
            var flightID = Guid.NewGuid();
            // Parameters is static, so each row resets it before setting its own selection;
            // otherwise values from an earlier row could carry into this one.
            Parameters.ClearParameters();
            Parameters.Airport = new Airport { IATA = "YYZ" };
            Parameters.Flight = new Flight { ID = flightID };
            Parameters.ScanType = scanType;
            Parameters.BagContainer = new BagContainer { Number = "C12" };
            Parameters.AircraftLoad = new AircraftLoad { Compartment = "AFT2", Direction = AircraftDirection.Aft };
            Parameters.ClaimNumber = "CLAIM-7";
            // EnteredBy on the built record is expected to come from this user name.
            ContextHelper.ApplicationUsername = "agent1";

            var tracking = new BagTracking().BuildBagTracking("123456", isOffload, isRemoveBag);

            Assert.Equal(activity, tracking.Activity);
            Assert.Equal(location, tracking.Location);
            Assert.Equal(subLocation, tracking.SubLocation);
            Assert.Equal(flightID, tracking.FlightID);
            Assert.Equal("123456", tracking.BagNo);
            Assert.Equal("YYZ", tracking.Airport);
            Assert.Equal("agent1", tracking.EnteredBy);
            // Only the timestamp's presence is checked, since its value depends on the clock at
            // build time.
            Assert.NotNull(tracking.TimestampUTC);
        }
    }
}
