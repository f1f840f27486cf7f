/*
 * Translates bag tracking records between DTO and view-model form, and assembles the
 * reconciliation view model for a flight. MapBagReconciliationDTOtoVM copies the flight header and
 * then reads totals out of DetailedBagLoadBreakdown through GetBagLoadByBagCategory, which looks
 * up one entry by its category and tracking status pair. It builds per-status rows through
 * GetBreakdownByTrackingStatus. Aircraft loads, sortation containers and bag lists are handed to
 * AircraftLoadMapper, BagContainerMapper and BagMapper. All methods are static and share no state.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.BaggageReconciliation.ObjectMapper
{
    public class BagTrackingMapper
    {
        /// <summary>
        /// Copies the same sixteen fields that MapBagTrackingVMtoDTO writes back, so a tracking
        /// record keeps all of them through a round trip. The argument is dereferenced without a
        /// check and must be non-null.
        /// </summary>
        public static BagTracking MapBagTrackingDTOtoVM(LorneLio.DTOs.BRS.BagTracking dtoTracking)
        {
            return new BagTracking()
            {
                Activity = dtoTracking.Activity,
                Airport = dtoTracking.Airport,
                BagID = dtoTracking.BagID,
                BagNo = dtoTracking.BagNo,
                EnteredBy = dtoTracking.EnteredBy,
                FlightDate = dtoTracking.FlightDate,
                FlightDestinationIATA = dtoTracking.FlightDestinationIATA,
                FlightID = dtoTracking.FlightID,
                FlightNo = dtoTracking.FlightNo,
                FlightOriginIATA = dtoTracking.FlightOriginIATA,
                FlightSegmentNo = dtoTracking.FlightSegmentNo,
                ID = dtoTracking.ID,
                Location = dtoTracking.Location,
                Remarks = dtoTracking.Remarks,
                SubLocation = dtoTracking.SubLocation,
                TimestampUTC = dtoTracking.TimestampUTC
            };
        }

        /// <summary>
        /// Mirrors MapBagTrackingDTOtoVM, targeting the BRS tracking DTO. The view model must be
        /// non-null.
        /// </summary>
        public static LorneLio.DTOs.BRS.BagTracking MapBagTrackingVMtoDTO(ViewModels.BagTracking bagTrackingVM)
        {
            return new LorneLio.DTOs.BRS.BagTracking()
            {
                Activity = bagTrackingVM.Activity,
                Airport = bagTrackingVM.Airport,
                BagID = bagTrackingVM.BagID,
                BagNo = bagTrackingVM.BagNo,
                EnteredBy = bagTrackingVM.EnteredBy,
                FlightDate = bagTrackingVM.FlightDate,
                FlightDestinationIATA = bagTrackingVM.FlightDestinationIATA,
                FlightID = bagTrackingVM.FlightID,
                FlightNo = bagTrackingVM.FlightNo,
                FlightOriginIATA = bagTrackingVM.FlightOriginIATA,
                FlightSegmentNo = bagTrackingVM.FlightSegmentNo,
                ID = bagTrackingVM.ID,
                Location = bagTrackingVM.Location,
                Remarks = bagTrackingVM.Remarks,
                SubLocation = bagTrackingVM.SubLocation,
                TimestampUTC = bagTrackingVM.TimestampUTC
            };
        }

        /// <summary>
        /// The DTO must be non-null. Each total and breakdown lookup is independent, so a category
        /// or status missing from the detailed breakdown leaves the matching view-model fields at
        /// their defaults instead of failing.
        /// </summary>
        public static BagReconciliation MapBagReconciliationDTOtoVM(LorneLio.DTOs.BRS.BagReconciliation bagReconciliationDTO)
        {

            // Reused for every lookup below. Each result is tested before use because
            // GetBagLoadByBagCategory returns null when the breakdown list is absent and also when
            // no entry matches.
            LorneLio.DTOs.BRS.BagLoad bagLoadTemp = null;
            // Holds one status row at a time before it is appended to Breakdowns.
            Breakdown breakdownTemp = null;

            // Header fields are copied one to one, except that the DTO's
            // NotCheckedInPassengersCount lands in the view model's NotCheckedInPassengerCount.
            BagReconciliation bagReconciliationVM = new BagReconciliation()
            {
                CarrierCode = bagReconciliationDTO.CarrierCode,
                FlightNo = bagReconciliationDTO.FlightNo,
                TailNo = bagReconciliationDTO.TailNo,
                OriginIATA = bagReconciliationDTO.OriginIATA,
                DestinationIATA = bagReconciliationDTO.DestinationIATA,
                ScheduledDepartureTime = bagReconciliationDTO.ScheduledDepartureTime,
                ScheduledArrivalTime = bagReconciliationDTO.ScheduledArrivalTime,
                EstimatedDepartureTime = bagReconciliationDTO.EstimatedDepartureTime,
                EstimatedArrivalTime = bagReconciliationDTO.EstimatedArrivalTime,
                WeightUnits = bagReconciliationDTO.WeightUnits,
                CheckedInPassengersCount = bagReconciliationDTO.CheckedInPassengersCount,
                NotCheckedInPassengerCount = bagReconciliationDTO.NotCheckedInPassengersCount,
                OnBoardPassengersCount = bagReconciliationDTO.OnBoardPassengersCount,
                NotOnBoardPassengersCount = bagReconciliationDTO.NotOnBoardPassengersCount,
            };

            //bags available summary
            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.NotSet);
            // The lookup key is Checked with status NotSet, so only an entry stored under exactly
            // that pair fills CheckedBagsCount and CheckedBagsWeight. Entries under Checked with
            // any other status are not added into it.
            if (bagLoadTemp != null) { bagReconciliationVM.CheckedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.CheckedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.GateChecked, BagTrackingStatus.NotSet);
            // Gate-checked totals use the same NotSet key with the GateChecked category.
            if (bagLoadTemp != null) { bagReconciliationVM.GateBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.GateBagsWeight = bagLoadTemp.BagsWeight; }

            // Status totals are read from the Checked category only; per-category figures come
            // from the breakdowns below.
            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.Sorted);
            // Each status pair fills one count field and one weight field. For example, an entry
            // (Checked, Sorted) with 40 bags and 610 weight sets SortedBagsCount to 40 and
            // SortedBagsWeight to 610.
            if (bagLoadTemp != null) { bagReconciliationVM.SortedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.SortedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.NotSorted);
            if (bagLoadTemp != null) { bagReconciliationVM.NotSortedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.NotSortedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.Loaded);
            if (bagLoadTemp != null) { bagReconciliationVM.LoadedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.LoadedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.NotLoaded);
            if (bagLoadTemp != null) { bagReconciliationVM.NotLoadedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.NotLoadedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.Offloaded);
            if (bagLoadTemp != null) { bagReconciliationVM.OffloadedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.OffloadedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.Unloaded);
            if (bagLoadTemp != null) { bagReconciliationVM.UnloadedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.UnloadedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.NotUnloaded);
            if (bagLoadTemp != null) { bagReconciliationVM.NotUnloadedBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.NotUnloadedBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.Delivered);
            if (bagLoadTemp != null) { bagReconciliationVM.DeliveredBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.DeliveredBagsWeight = bagLoadTemp.BagsWeight; }

            bagLoadTemp = GetBagLoadByBagCategory(bagReconciliationDTO, BagCategory.Checked, BagTrackingStatus.NotDelivered);
            if (bagLoadTemp != null) { bagReconciliationVM.NotDeliveredBagsCount = bagLoadTemp.BagsCount; bagReconciliationVM.NotDeliveredBagsWeight = bagLoadTemp.BagsWeight; }

            // Aircraft load
            if (bagReconciliationDTO.AircraftLoadBreakdown != null)
                bagReconciliationVM.AircraftLoads = AircraftLoadMapper.MapAircraftLoadsDTOtoVM(bagReconciliationDTO.AircraftLoadBreakdown);

            // Bag containers
            if (bagReconciliationDTO.SortationBagBreakdown != null)
                bagReconciliationVM.BagContainers = BagContainerMapper.MapBagContainersDTOtoVM(bagReconciliationDTO.SortationBagBreakdown);

            bagReconciliationVM.LastTrackingActivityError = bagReconciliationDTO.LastTrackingActivityError;
            // No null guard is needed here: BagMapper.MapBagDTOtoVM turns a null bag into an empty
            // Bag, so LastScannedBag is never null after this line.
            bagReconciliationVM.LastScannedBag = BagMapper.MapBagDTOtoVM(bagReconciliationDTO.LastScannedBag);

            //bags sorted/loaded/offloaded/unloaded/not loaded/not unloaded
            bagReconciliationVM.Breakdowns = new Breakdowns();
            // Rows are appended in call order: Sorted, NotSorted, Loaded, NotLoaded, Offloaded,
            // Reconciled. GetBreakdownByTrackingStatus returns null only when
            // DetailedBagLoadBreakdown is null, so Breakdowns ends up with all six rows or none.
            breakdownTemp = GetBreakdownByTrackingStatus(bagReconciliationDTO, BagTrackingStatus.Sorted);
            if (breakdownTemp != null) bagReconciliationVM.Breakdowns.Add(breakdownTemp);

            breakdownTemp = GetBreakdownByTrackingStatus(bagReconciliationDTO, BagTrackingStatus.NotSorted);
            if (breakdownTemp != null) bagReconciliationVM.Breakdowns.Add(breakdownTemp);

            breakdownTemp = GetBreakdownByTrackingStatus(bagReconciliationDTO, BagTrackingStatus.Loaded);
            if (breakdownTemp != null) bagReconciliationVM.Breakdowns.Add(breakdownTemp);

            breakdownTemp = GetBreakdownByTrackingStatus(bagReconciliationDTO, BagTrackingStatus.NotLoaded);
            if (breakdownTemp != null) bagReconciliationVM.Breakdowns.Add(breakdownTemp);

            breakdownTemp = GetBreakdownByTrackingStatus(bagReconciliationDTO, BagTrackingStatus.Offloaded);
            if (breakdownTemp != null) bagReconciliationVM.Breakdowns.Add(breakdownTemp);

            breakdownTemp = GetBreakdownByTrackingStatus(bagReconciliationDTO, BagTrackingStatus.Reconciled);
            if (breakdownTemp != null) bagReconciliationVM.Breakdowns.Add(breakdownTemp);

            // When the list is absent, the guard keeps the view model's existing value. Without
            // it, BagMapper.MapBagsDTOtoVM would have produced an empty Bags.
            if (bagReconciliationDTO.NotLoadedBagsForOnBoardPassengers != null)
                bagReconciliationVM.NotLoadedBagsForOnBoardPassengers = BagMapper.MapBagsDTOtoVM(bagReconciliationDTO.NotLoadedBagsForOnBoardPassengers);

            if (bagReconciliationDTO.LoadedBagsForNotOnBoardPassengers != null)
                bagReconciliationVM.LoadedBagsForNotOnBoardPassengers = BagMapper.MapBagsDTOtoVM(bagReconciliationDTO.LoadedBagsForNotOnBoardPassengers);

            return bagReconciliationVM;
        }

        /// <summary>
        /// Returns the BagLoad of the detailed-breakdown entry whose category and tracking status
        /// both equal the arguments. It returns null when the list is absent, when no entry
        /// matches, or when the matching entry's BagLoad is null. The status defaults to NotSet, so
        /// a call with only a category looks up that category's NotSet entry.
        /// </summary>
        private static TORVODEX.LorneLio.DTOs.BRS.BagLoad GetBagLoadByBagCategory(LorneLio.DTOs.BRS.BagReconciliation bagReconciliationDTO, BagCategory bagCategory, BagTrackingStatus bagTrackingStatus = BagTrackingStatus.NotSet)
        {
            TORVODEX.LorneLio.DTOs.BRS.BagLoad bagLoad = null;
            TORVODEX.LorneLio.DTOs.BRS.BagLoadBreakdownItem currentBagLoadBreakdownItem = null;

            if (bagReconciliationDTO.DetailedBagLoadBreakdown != null)
            {
                // Matching uses both keys together, so an entry for the right category but another
                // status is never picked.
                currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == bagCategory && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            }

            if (currentBagLoadBreakdownItem != null)
                bagLoad = currentBagLoadBreakdownItem.BagLoad;

            return bagLoad;
        }

        /// <summary>
        /// Builds one row for a status, holding bag counts but no weights for seven categories:
        /// Checked, Crew, Rush, Comat, Comail, Priority and GateChecked. A category whose entry is
        /// missing or has no BagLoad leaves its count at the Breakdown default. For example, with a
        /// (Crew, Loaded) entry of 3 bags and no (Rush, Loaded) entry, the Loaded row gets
        /// CrewBagsCount 3 and keeps RushBagsCount unchanged.
        /// </summary>
        private static Breakdown GetBreakdownByTrackingStatus(LorneLio.DTOs.BRS.BagReconciliation bagReconciliationDTO, BagTrackingStatus bagTrackingStatus)
        {
            TORVODEX.LorneLio.DTOs.BRS.BagLoadBreakdownItem currentBagLoadBreakdownItem = null;
            Breakdown breakdown = new Breakdown();

            // A missing detailed breakdown yields no row at all rather than a row of defaults,
            // which is how the caller skips every status at once.
            if (bagReconciliationDTO.DetailedBagLoadBreakdown == null)
                return null;

            // The status is set before any lookup, so even a row with no matching categories still
            // says which status it describes.
            breakdown.TrackingStatus = bagTrackingStatus;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.Checked && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            // Both the entry and its BagLoad are checked here, whereas on the totals path the
            // caller tests the returned BagLoad.
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.CheckedBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.Crew && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.CrewBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.Rush && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.RushBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.Comat && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.ComatBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.Comail && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.ComailBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.Priority && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.PriorityBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            currentBagLoadBreakdownItem = bagReconciliationDTO.DetailedBagLoadBreakdown.SingleOrNull(x => (x.BagLoadCategory.BagCategory == BagCategory.GateChecked && x.BagLoadCategory.BagTrackingStatus == bagTrackingStatus));
            if (currentBagLoadBreakdownItem != null && currentBagLoadBreakdownItem.BagLoad != null)
                breakdown.GateBagsCount = currentBagLoadBreakdownItem.BagLoad.BagsCount;

            return breakdown;
        }
    }
}
