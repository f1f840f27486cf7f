/*
 * Holds the cabin zones of one aircraft and rolls their passenger counts and weights up to
 * aircraft-wide totals. Zones are keyed by name, ignoring case, so adding one whose name is
 * already present leaves the list unchanged. Each total property sums the matching per-zone value
 * over all zones each time it is read, and nothing is cached. The Lbs and Kgs variants add
 * per-zone integers that the zones already hold, so no unit conversion happens here.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftCabinZones : BaseObjectList<AircraftCabinZone>
    {
        public AircraftCabinZones()
            : base()
        {

        }

        /// <summary>
        /// Adds the zone only when no existing zone has the same name, so a repeated add is ignored
        /// and the first zone stays. For example, adding "Forward" and then "FORWARD" keeps only
        /// the first object.
        /// </summary>
        public void AddCabinZone(AircraftCabinZone cabinZone)
        {
            // The match uses an ordinal, case-insensitive comparison, so names that differ only in
            // letter case count as the same zone.
            var cabinZoneExists = this.SingleOrNull(x => x.Name.Equals(cabinZone.Name, StringComparison.OrdinalIgnoreCase));
            if (cabinZoneExists == null)
            {
                Add(cabinZone);
            }
        }

        /// <summary>
        /// Uses the same case-insensitive name match as AddCabinZone, so a name accepted there can
        /// be found here with any casing. It returns null when no zone has that name.
        /// </summary>
        public AircraftCabinZone GetCabinZoneByName(string zoneName)
        {
            return this.SingleOrNull(x => x.Name.Equals(zoneName, StringComparison.OrdinalIgnoreCase));
        }

        #region Total Males

        /// <summary>
        /// Each total uses LINQ Sum over int, which returns 0 for an empty list and throws
        /// OverflowException instead of wrapping if the sum passes int.MaxValue.
        /// </summary>
        public int TotalMaleCount { get { return this.Sum(x => x.MaleCount); } }

        public int TotalMaleActualWeight { get { return this.Sum(x => x.MaleActualWeight); } }
        public int TotalMaleActualWeightLbs { get { return this.Sum(x => x.MaleActualWeightLbs); } }
        public int TotalMaleActualWeightKgs { get { return this.Sum(x => x.MaleActualWeightKgs); } }

        /// <summary>
        /// These add each zone's own average figure rather than averaging across zones. Zones
        /// reporting 80 and 90 give 170.
        /// </summary>
        public int TotalMaleAverageWeight { get { return this.Sum(x => x.MaleAverageWeight); } }
        public int TotalMaleAverageWeightLbs { get { return this.Sum(x => x.MaleAverageWeightLbs); } }
        public int TotalMaleAverageWeightKgs { get { return this.Sum(x => x.MaleAverageWeightKgs); } }

        #endregion Total Males

        #region Total Females

        /// <summary>
        /// The female totals follow the same pattern as the male ones, with each zone's value
        /// summed in its stated unit.
        /// </summary>
        public int TotalFemaleActualWeight { get { return this.Sum(x => x.FemaleActualWeight); } }
        public int TotalFemaleActualWeightLbs { get { return this.Sum(x => x.FemaleActualWeightLbs); } }
        public int TotalFemaleActualWeightKgs { get { return this.Sum(x => x.FemaleActualWeightKgs); } }

        public int TotalFemaleAverageWeight { get { return this.Sum(x => x.FemaleAverageWeight); } }
        public int TotalFemaleAverageWeightLbs { get { return this.Sum(x => x.FemaleAverageWeightLbs); } }
        public int TotalFemaleAverageWeightKgs { get { return this.Sum(x => x.FemaleAverageWeightKgs); } }

        #endregion Total Females

        #region Total Children

        /// <summary>
        /// Child weights are summed per zone in the same way, so an empty collection gives 0 for
        /// each unit.
        /// </summary>
        public int TotalChildrenActualWeight { get { return this.Sum(x => x.ChildrenActualWeight); } }
        public int TotalChildrenActualWeightLbs { get { return this.Sum(x => x.ChildrenActualWeightLbs); } }
        public int TotalChildrenActualWeightKgs { get { return this.Sum(x => x.ChildrenActualWeightKgs); } }

        public int TotalChildrenAverageWeight { get { return this.Sum(x => x.ChildrenAverageWeight); } }
        public int TotalChildrenAverageWeightLbs { get { return this.Sum(x => x.ChildrenAverageWeightLbs); } }
        public int TotalChildrenAverageWeightKgs { get { return this.Sum(x => x.ChildrenAverageWeightKgs); } }

        #endregion Total Children

        #region Total Infant with Seat

        /// <summary>
        /// Infants are split into those with their own seat and those carried by a parent. Each
        /// group is totalled separately here.
        /// </summary>
        public int TotalInfantsWithSeatCount { get { return this.Sum(x => x.InfantsWithSeatCount); } }

        public int TotalInfantsWithSeatActualWeight { get { return this.Sum(x => x.InfantsWithSeatActualWeight); } }
        public int TotalInfantsWithSeatActualWeightLbs { get { return this.Sum(x => x.InfantsWithSeatActualWeightLbs); } }
        public int TotalInfantsWithSeatActualWeightKgs { get { return this.Sum(x => x.InfantsWithSeatActualWeightKgs); } }

        public int TotalInfantsWithParentCount { get { return this.Sum(x => x.InfantsWithParentCount); } }

        public int TotalInfantsWithParentActualWeight { get { return this.Sum(x => x.InfantsWithParentActualWeight); } }
        public int TotalInfantsWithParentActualWeightLbs { get { return this.Sum(x => x.InfantsWithParentActualWeightLbs); } }
        public int TotalInfantsWithParentActualWeightKgs { get { return this.Sum(x => x.InfantsWithParentActualWeightKgs); } }

        #endregion Total Infant with Seat

        #region Total Infants

        /// <summary>
        /// This sums each zone's own infant total, so it depends on how each zone combines its two
        /// infant groups.
        /// </summary>
        public int TotalInfantsCount { get { return this.Sum(x => x.TotalInfantsCount); } }

        public int TotalInfantsActualWeight { get { return this.Sum(x => x.TotalInfantsActualWeight); } }
        public int TotalInfantsActualWeightLbs { get { return this.Sum(x => x.TotalInfantsActualWeightLbs); } }
        public int TotalInfantsActualWeightKgs { get { return this.Sum(x => x.TotalInfantsActualWeightKgs); } }

        #endregion Total Infants

        #region Total Passengers

        /// <summary>
        /// The with-seat totals sum each zone's with-seat figures and do not combine the infant
        /// groups here.
        /// </summary>
        public int TotalPassengersWithSeatCount { get { return this.Sum(x => x.TotalPassengersWithSeatCount); } }

        public int TotalPassengersWithSeatActualWeight { get { return this.Sum(x => x.TotalPassengersWithSeatActualWeight); } }
        public int TotalPassengersWithSeatActualWeightLbs { get { return this.Sum(x => x.TotalPassengersWithSeatActualWeightLbs); } }
        public int TotalPassengersWithSeatActualWeightKgs { get { return this.Sum(x => x.TotalPassengersWithSeatActualWeightKgs); } }

        public int TotalPassengersWithSeatAverageWeight { get { return this.Sum(x => x.TotalPassengersWithSeatAverageWeight); } }
        public int TotalPassengersWithSeatAverageWeightLbs { get { return this.Sum(x => x.TotalPassengersWithSeatAverageWeightLbs); } }
        public int TotalPassengersWithSeatAverageWeightKgs { get { return this.Sum(x => x.TotalPassengersWithSeatAverageWeightKgs); } }

        /// <summary>
        /// This sums each zone's own passenger total as reported, without adding the category
        /// totals above again.
        /// </summary>
        public int TotalPassengersCount { get { return this.Sum(x => x.TotalPassengersCount); } }

        public int TotalPassengersActualWeight { get { return this.Sum(x => x.TotalPassengersActualWeight); } }
        public int TotalPassengersActualWeightLbs { get { return this.Sum(x => x.TotalPassengersActualWeightLbs); } }
        public int TotalPassengersActualWeightKgs { get { return this.Sum(x => x.TotalPassengersActualWeightKgs); } }

        /// <summary>
        /// As with the other averages, zones reporting 75 and 85 give 160.
        /// </summary>
        public int TotalPassengersAverageWeight { get { return this.Sum(x => x.TotalPassengersAverageWeight); } }
        public int TotalPassengersAverageWeightLbs { get { return this.Sum(x => x.TotalPassengersAverageWeightLbs); } }
        public int TotalPassengersAverageWeightKgs { get { return this.Sum(x => x.TotalPassengersAverageWeightKgs); } }

        #endregion Total Passengers
    }
}
