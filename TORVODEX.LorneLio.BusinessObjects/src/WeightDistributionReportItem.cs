/*
 * Turns one WeightDistribution into a flat report row. The constructor copies flight identity,
 * units, six cabin zones looked up by the names "Zone A" to "Zone F", infant and crew figures, six
 * optional bag loads and cargo into settable int properties, choosing actual or average weights
 * from the source's weight-type flags. Every later property is get-only and is recomputed on each
 * read from those stored values, with no caching, so changing a stored property after construction
 * changes every total built on it. Zone values add up to flight totals, and those feed the cabin,
 * belly and overall payload figures. Each ...Lbs/...Kgs pair either returns its underlying value
 * as is or scales it by Constants.LbsToKgsCoefficient, and FlightWeightUnits alone decides which.
 */
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Report row that has no parameterless constructor, so it is always built from a
	/// WeightDistribution. A null argument still gives an instance, with every property left at its
	/// initializer or default value.
	/// </summary>
	public class WeightDistributionReportItem
	{

		#region Constructors

		/// <summary>
		/// Copies values once and keeps no reference to the source, so later changes to
		/// weightDistribution are not reflected here. Male, female, children and crew weights
		/// follow PassengerWeightType. Bag weights follow BagWeightType. In both cases any value
		/// other than WeightType.Actual selects the average figure.
		/// </summary>
		public WeightDistributionReportItem(WeightDistribution weightDistribution)
		{
			// A null source returns before any copy. FlightID stays Guid.Empty, FlightSegmentNo
			// stays 1, Destination stays empty and every stored int is 0. The plain counts and
			// sums then read 0, and every ZoneX_Rows and ZoneX_MFCI string is empty.
			if (weightDistribution == null)
				return;

			// Identity fields are copied unconditionally. Only the zone blocks and bag blocks
			// below are guarded, by HasCabinZoneBreakdown and by null checks on each load.
			this.FlightID = weightDistribution.FlightID;
			this.FlightSegmentNo = weightDistribution.FlightSegmentNo;
			this.Destination = weightDistribution.Destination;

			// Weight Units
			this.CarrierWeightUnits = weightDistribution.CarrierWeightUnits;
			// Weights are copied with no unit conversion, so they stay in whatever unit the source
			// holds. Every ...Lbs and ...Kgs getter treats them as being in FlightWeightUnits.
			// Because the setter is public, changing this value later flips every conversion
			// without touching any stored number.
			this.FlightWeightUnits = weightDistribution.FlightWeightUnits;

			// Passenger Padded Weight
			this.PassengerPaddedWeight = weightDistribution.PassengerPaddedWeight;

			// Zone A Load
			if (weightDistribution.HasCabinZoneBreakdown)
			{
				// Zones are found by exact name, and the same HasCabinZoneBreakdown guard is
				// repeated before each of the six lookups so CabinZoneBreakdown is only read when
				// it is reported present. When the lookup gives null, every ZoneA_ property stays
				// 0, which makes ZoneA_Rows and ZoneA_MFCI empty, while the other zones still fill
				// independently.
				AircraftCabinZone aircraftZoneA = weightDistribution.CabinZoneBreakdown.GetCabinZoneByName("Zone A");
				// A missing zone is skipped silently rather than treated as an error, so a
				// breakdown with only three zones fills A to C and leaves the rest at 0.
				if (aircraftZoneA != null)
				{
					// Start & End Row
					this.ZoneA_StartRow = aircraftZoneA.StartRow;
					this.ZoneA_EndRow = aircraftZoneA.EndRow;

					// Male Passengers
					this.ZoneA_MaleCount = aircraftZoneA.MaleCount;
					// With PassengerWeightType equal to Actual, the zone's MaleActualWeight is
					// stored; with any other WeightType, MaleAverageWeight is stored instead. The
					// count is copied the same way in both cases, and the class does not record
					// which of the two weights was chosen.
					this.ZoneA_MaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneA.MaleActualWeight : aircraftZoneA.MaleAverageWeight;

					// Female Passengers
					this.ZoneA_FemaleCount = aircraftZoneA.FemaleCount;
					// Same actual-or-average selection as for males, driven by the same
					// PassengerWeightType flag.
					this.ZoneA_FemaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneA.FemaleActualWeight : aircraftZoneA.FemaleAverageWeight;

					// Children Passengers
					this.ZoneA_ChildrenCount = aircraftZoneA.ChildrenCount;
					// Children also follow PassengerWeightType, so adults and children in one zone
					// are always the same weight kind.
					this.ZoneA_ChildrenWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneA.ChildrenActualWeight : aircraftZoneA.ChildrenAverageWeight;

					// Infants with Seat
					this.ZoneA_InfantsWithSeatCount = aircraftZoneA.InfantsWithSeatCount;
					// Infant weights are always taken from the actual figure. No weight-type flag
					// is checked, unlike the adult and child fields above.
					this.ZoneA_InfantsWithSeatWeight = aircraftZoneA.InfantsWithSeatActualWeight;

					// Infants with Parent
					this.ZoneA_InfantsWithParentCount = aircraftZoneA.InfantsWithParentCount;
					// Infants with a parent also use the actual weight only.
					// ZoneA_TotalInfantsCount and ZoneA_TotalInfantsWeight add these to the
					// infants with a seat.
					this.ZoneA_InfantsWithParentWeight = aircraftZoneA.InfantsWithParentActualWeight;

					// Carry on Bags
					this.ZoneA_CarryOnBagsCount = aircraftZoneA.CarryOnBagsCount;
					// Zone carry-on weight follows BagWeightType, not PassengerWeightType, so one
					// report can combine actual passenger weights with average bag weights.
					this.ZoneA_CarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? aircraftZoneA.CarryOnBagsActualWeight : aircraftZoneA.CarryOnBagsAverageWeight;
				}
			}

			// Zone B Load
			if (weightDistribution.HasCabinZoneBreakdown)
			{
				// Same copy as Zone A, keyed on the name "Zone B". A missing Zone B leaves its
				// fields at 0 without affecting the zones before or after it.
				AircraftCabinZone aircraftZoneB = weightDistribution.CabinZoneBreakdown.GetCabinZoneByName("Zone B");
				if (aircraftZoneB != null)
				{
					// Start & End Row
					this.ZoneB_StartRow = aircraftZoneB.StartRow;
					this.ZoneB_EndRow = aircraftZoneB.EndRow;

					// Male Passengers
					this.ZoneB_MaleCount = aircraftZoneB.MaleCount;
					// Male weight again depends on PassengerWeightType; the value read at
					// construction is fixed and is not re-chosen if the source flag changes later.
					this.ZoneB_MaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneB.MaleActualWeight : aircraftZoneB.MaleAverageWeight;

					// Female Passengers
					this.ZoneB_FemaleCount = aircraftZoneB.FemaleCount;
					this.ZoneB_FemaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneB.FemaleActualWeight : aircraftZoneB.FemaleAverageWeight;

					// Children Passengers
					this.ZoneB_ChildrenCount = aircraftZoneB.ChildrenCount;
					this.ZoneB_ChildrenWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneB.ChildrenActualWeight : aircraftZoneB.ChildrenAverageWeight;

					// Infants with Seat
					this.ZoneB_InfantsWithSeatCount = aircraftZoneB.InfantsWithSeatCount;
					// As in every zone, the infant weights skip the weight-type choice and use the
					// actual figure.
					this.ZoneB_InfantsWithSeatWeight = aircraftZoneB.InfantsWithSeatActualWeight;

					// Infants with Parent
					this.ZoneB_InfantsWithParentCount = aircraftZoneB.InfantsWithParentCount;
					this.ZoneB_InfantsWithParentWeight = aircraftZoneB.InfantsWithParentActualWeight;

					// Carry on Bags
					this.ZoneB_CarryOnBagsCount = aircraftZoneB.CarryOnBagsCount;
					// Zone B carry-on weight follows BagWeightType, matching the other zones and
					// the flight-level bag loads.
					this.ZoneB_CarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? aircraftZoneB.CarryOnBagsActualWeight : aircraftZoneB.CarryOnBagsAverageWeight;
				}
			}

			// Zone C Load
			if (weightDistribution.HasCabinZoneBreakdown)
			{
				// Zone C repeats the same lookup and copy. The zone's row range and counts come
				// from the named zone object, not from any position in the breakdown.
				AircraftCabinZone aircraftZoneC = weightDistribution.CabinZoneBreakdown.GetCabinZoneByName("Zone C");
				if (aircraftZoneC != null)
				{
					// Start & End Row
					this.ZoneC_StartRow = aircraftZoneC.StartRow;
					this.ZoneC_EndRow = aircraftZoneC.EndRow;

					// Male Passengers
					this.ZoneC_MaleCount = aircraftZoneC.MaleCount;
					// With a non-Actual PassengerWeightType, Zone C male weight is the zone's
					// MaleAverageWeight as supplied by the source; this class does no
					// count-times-average arithmetic itself.
					this.ZoneC_MaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneC.MaleActualWeight : aircraftZoneC.MaleAverageWeight;

					// Female Passengers
					this.ZoneC_FemaleCount = aircraftZoneC.FemaleCount;
					this.ZoneC_FemaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneC.FemaleActualWeight : aircraftZoneC.FemaleAverageWeight;

					// Children Passengers
					this.ZoneC_ChildrenCount = aircraftZoneC.ChildrenCount;
					this.ZoneC_ChildrenWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneC.ChildrenActualWeight : aircraftZoneC.ChildrenAverageWeight;

					// Infants with Seat
					this.ZoneC_InfantsWithSeatCount = aircraftZoneC.InfantsWithSeatCount;
					this.ZoneC_InfantsWithSeatWeight = aircraftZoneC.InfantsWithSeatActualWeight;

					// Infants with Parent
					this.ZoneC_InfantsWithParentCount = aircraftZoneC.InfantsWithParentCount;
					this.ZoneC_InfantsWithParentWeight = aircraftZoneC.InfantsWithParentActualWeight;

					// Carry on Bags
					this.ZoneC_CarryOnBagsCount = aircraftZoneC.CarryOnBagsCount;
					this.ZoneC_CarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? aircraftZoneC.CarryOnBagsActualWeight : aircraftZoneC.CarryOnBagsAverageWeight;
				}
			}

			// Zone D Load
			if (weightDistribution.HasCabinZoneBreakdown)
			{
				// Zone D follows the identical pattern; a null lookup result leaves ZoneD_StartRow
				// at 0, which is what hides ZoneD_Rows.
				AircraftCabinZone aircraftZoneD = weightDistribution.CabinZoneBreakdown.GetCabinZoneByName("Zone D");
				if (aircraftZoneD != null)
				{
					// Start & End Row
					this.ZoneD_StartRow = aircraftZoneD.StartRow;
					this.ZoneD_EndRow = aircraftZoneD.EndRow;

					// Male Passengers
					this.ZoneD_MaleCount = aircraftZoneD.MaleCount;
					this.ZoneD_MaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneD.MaleActualWeight : aircraftZoneD.MaleAverageWeight;

					// Female Passengers
					this.ZoneD_FemaleCount = aircraftZoneD.FemaleCount;
					this.ZoneD_FemaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneD.FemaleActualWeight : aircraftZoneD.FemaleAverageWeight;

					// Children Passengers
					this.ZoneD_ChildrenCount = aircraftZoneD.ChildrenCount;
					this.ZoneD_ChildrenWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneD.ChildrenActualWeight : aircraftZoneD.ChildrenAverageWeight;

					// Infants with Seat
					this.ZoneD_InfantsWithSeatCount = aircraftZoneD.InfantsWithSeatCount;
					// Actual-only infant weight, as for the other zones.
					this.ZoneD_InfantsWithSeatWeight = aircraftZoneD.InfantsWithSeatActualWeight;

					// Infants with Parent
					this.ZoneD_InfantsWithParentCount = aircraftZoneD.InfantsWithParentCount;
					this.ZoneD_InfantsWithParentWeight = aircraftZoneD.InfantsWithParentActualWeight;

					// Carry on Bags
					this.ZoneD_CarryOnBagsCount = aircraftZoneD.CarryOnBagsCount;
					this.ZoneD_CarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? aircraftZoneD.CarryOnBagsActualWeight : aircraftZoneD.CarryOnBagsAverageWeight;
				}
			}

			// Zone E Load
			if (weightDistribution.HasCabinZoneBreakdown)
			{
				// Zone E follows the identical pattern and fills only when the breakdown reports a
				// zone named "Zone E".
				AircraftCabinZone aircraftZoneE = weightDistribution.CabinZoneBreakdown.GetCabinZoneByName("Zone E");
				if (aircraftZoneE != null)
				{
					// Start & End Row
					this.ZoneE_StartRow = aircraftZoneE.StartRow;
					this.ZoneE_EndRow = aircraftZoneE.EndRow;

					// Male Passengers
					this.ZoneE_MaleCount = aircraftZoneE.MaleCount;
					this.ZoneE_MaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneE.MaleActualWeight : aircraftZoneE.MaleAverageWeight;

					// Female Passengers
					this.ZoneE_FemaleCount = aircraftZoneE.FemaleCount;
					this.ZoneE_FemaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneE.FemaleActualWeight : aircraftZoneE.FemaleAverageWeight;

					// Children Passengers
					this.ZoneE_ChildrenCount = aircraftZoneE.ChildrenCount;
					this.ZoneE_ChildrenWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneE.ChildrenActualWeight : aircraftZoneE.ChildrenAverageWeight;

					// Infants with Seat
					this.ZoneE_InfantsWithSeatCount = aircraftZoneE.InfantsWithSeatCount;
					// Actual-only infant weight, as for the other zones.
					this.ZoneE_InfantsWithSeatWeight = aircraftZoneE.InfantsWithSeatActualWeight;

					// Infants with Parent
					this.ZoneE_InfantsWithParentCount = aircraftZoneE.InfantsWithParentCount;
					this.ZoneE_InfantsWithParentWeight = aircraftZoneE.InfantsWithParentActualWeight;

					// Carry on Bags
					this.ZoneE_CarryOnBagsCount = aircraftZoneE.CarryOnBagsCount;
					this.ZoneE_CarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? aircraftZoneE.CarryOnBagsActualWeight : aircraftZoneE.CarryOnBagsAverageWeight;
				}
			}

			// Zone F Load
			if (weightDistribution.HasCabinZoneBreakdown)
			{
				// Zone F is the last zone read. Any zone under a name outside "Zone A" to "Zone F"
				// is never copied, so its passengers are absent from every zone-based total.
				AircraftCabinZone aircraftZoneF = weightDistribution.CabinZoneBreakdown.GetCabinZoneByName("Zone F");
				if (aircraftZoneF != null)
				{
					// Start & End Row
					this.ZoneF_StartRow = aircraftZoneF.StartRow;
					this.ZoneF_EndRow = aircraftZoneF.EndRow;

					// Male Passengers
					this.ZoneF_MaleCount = aircraftZoneF.MaleCount;
					this.ZoneF_MaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneF.MaleActualWeight : aircraftZoneF.MaleAverageWeight;

					// Female Passengers
					this.ZoneF_FemaleCount = aircraftZoneF.FemaleCount;
					this.ZoneF_FemaleWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneF.FemaleActualWeight : aircraftZoneF.FemaleAverageWeight;

					// Children Passengers
					this.ZoneF_ChildrenCount = aircraftZoneF.ChildrenCount;
					this.ZoneF_ChildrenWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? aircraftZoneF.ChildrenActualWeight : aircraftZoneF.ChildrenAverageWeight;

					// Infants with Seat
					this.ZoneF_InfantsWithSeatCount = aircraftZoneF.InfantsWithSeatCount;
					this.ZoneF_InfantsWithSeatWeight = aircraftZoneF.InfantsWithSeatActualWeight;

					// Infants with Parent
					this.ZoneF_InfantsWithParentCount = aircraftZoneF.InfantsWithParentCount;
					this.ZoneF_InfantsWithParentWeight = aircraftZoneF.InfantsWithParentActualWeight;

					// Carry on Bags
					this.ZoneF_CarryOnBagsCount = aircraftZoneF.CarryOnBagsCount;
					// Zone F carry-on weight follows BagWeightType, like the five zones before it.
					this.ZoneF_CarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? aircraftZoneF.CarryOnBagsActualWeight : aircraftZoneF.CarryOnBagsAverageWeight;
				}
			}

			// Infants without Seat or Parent
			this.InfantsWithoutSeatOrParentCount = weightDistribution.InfantsWithoutSeatOrParentCount;

			// Total Infants
			this.TotalInfantsCount = weightDistribution.TotalInfantsCount;
			// The flight-level infant count and weight come from the source's own totals rather
			// than from adding the zone infant fields. TotalPassengersWithInfantsCount uses this
			// count, but TotalPassengersWithInfantsWeight adds the zone infant weights instead.
			// The weight is always the actual figure.
			this.TotalInfantsWeight = weightDistribution.TotalInfantsActualWeight;

			// Crew members
			this.CrewMembersCount = weightDistribution.TotalCrewMembersCount;
			// Crew count and weight come from the source's flight totals, not from any zone. The
			// weight uses PassengerWeightType, the same flag as passengers.
			this.CrewMembersWeight = weightDistribution.PassengerWeightType == WeightType.Actual ? weightDistribution.TotalCrewMembersActualWeight : weightDistribution.TotalCrewMembersAverageWeight;

			// Checked Standard Bags
			if (weightDistribution.CheckedStandardBagsLoad != null)
			{
				// Each bag load is optional. When a load object is null its count and weight stay
				// 0, and every total that adds them simply gets 0 for that part.
				this.CheckedStandardBagsCount = weightDistribution.CheckedStandardBagsLoad.BagsCount;
				// Example: with BagWeightType Actual and BagsActualWeight 450, the stored weight
				// is 450 whatever BagsAverageWeight holds; with any other type the average figure
				// is stored.
				this.CheckedStandardBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.CheckedStandardBagsLoad.BagsActualWeight : weightDistribution.CheckedStandardBagsLoad.BagsAverageWeight;
			}

			// Checked Heavy Bags
			if (weightDistribution.CheckedHeavyBagsLoad != null)
			{
				// Heavy checked bags are guarded and selected the same way. Their values join
				// TotalCheckedBagsWeight and so the belly payload.
				this.CheckedHeavyBagsCount = weightDistribution.CheckedHeavyBagsLoad.BagsCount;
				this.CheckedHeavyBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.CheckedHeavyBagsLoad.BagsActualWeight : weightDistribution.CheckedHeavyBagsLoad.BagsAverageWeight;
			}

			// Gate Checked Standard Bags
			if (weightDistribution.GateCheckedStandardBagsLoad != null)
			{
				// Gate-checked standard bags are copied here but are added only into the
				// gate-checked totals, not into any payload figure.
				this.GateCheckedStandardBagsCount = weightDistribution.GateCheckedStandardBagsLoad.BagsCount;
				this.GateCheckedStandardBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.GateCheckedStandardBagsLoad.BagsActualWeight : weightDistribution.GateCheckedStandardBagsLoad.BagsAverageWeight;
			}

			// Gate Checked Heavy Bags
			if (weightDistribution.GateCheckedHeavyBagsLoad != null)
			{
				// Gate-checked heavy bags follow the same optional-load pattern and also stay
				// outside the payload figures.
				this.GateCheckedHeavyBagsCount = weightDistribution.GateCheckedHeavyBagsLoad.BagsCount;
				this.GateCheckedHeavyBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.GateCheckedHeavyBagsLoad.BagsActualWeight : weightDistribution.GateCheckedHeavyBagsLoad.BagsAverageWeight;
			}

			// Misc & Internal Standard Bags
			if (weightDistribution.MiscellaneousStandardBagsLoad != null)
			{
				// Miscellaneous standard bags feed the miscellaneous and checked-and-miscellaneous
				// totals, but not TotalBellyPayloadWeight.
				this.MiscellaneousStandardBagsCount = weightDistribution.MiscellaneousStandardBagsLoad.BagsCount;
				this.MiscellaneousStandardBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.MiscellaneousStandardBagsLoad.BagsActualWeight : weightDistribution.MiscellaneousStandardBagsLoad.BagsAverageWeight;
			}

			// Misc & Internal Heavy Bags
			if (weightDistribution.MiscellaneousHeavyBagsLoad != null)
			{
				// Miscellaneous heavy bags follow the same rule as the standard ones above.
				this.MiscellaneousHeavyBagsCount = weightDistribution.MiscellaneousHeavyBagsLoad.BagsCount;
				this.MiscellaneousHeavyBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.MiscellaneousHeavyBagsLoad.BagsActualWeight : weightDistribution.MiscellaneousHeavyBagsLoad.BagsAverageWeight;
			}

			// Carry on Bags
			if (weightDistribution.CarryOnBagsLoad != null)
			{
				// The flight-level carry-on figure is read from CarryOnBagsLoad, separately from
				// the six ZoneX_CarryOnBags values. TotalCabinPayloadWeight uses this figure, not
				// a sum of the zones.
				this.TotalCarryOnBagsCount = weightDistribution.CarryOnBagsLoad.BagsCount;
				// Like the other bag loads, the actual or average choice here depends on
				// BagWeightType.
				this.TotalCarryOnBagsWeight = weightDistribution.BagWeightType == WeightType.Actual ? weightDistribution.CarryOnBagsLoad.BagsActualWeight : weightDistribution.CarryOnBagsLoad.BagsAverageWeight;
			}

			// Cargo Weight
			this.CargoWeight = weightDistribution.TotalCargoLoad;
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Initializers are the values that remain when the constructor returns early on a null
		/// source.
		/// </summary>
		public System.Guid FlightID { get; set; } = System.Guid.Empty;
		/// <summary>
		/// Starts at 1 rather than 0, so a row built from null still reports segment 1.
		/// </summary>
		public byte FlightSegmentNo { get; set; } = 1;
		public string Destination { get; set; } = string.Empty;
		public WeightUnit CarrierWeightUnits { get; set; }
		/// <summary>
		/// The only unit switch that the conversion getters read. Every stored weight below is
		/// taken to be in this unit.
		/// </summary>
		public WeightUnit FlightWeightUnits { get; set; }
		/// <summary>
		/// A per-person allowance. AveragePassengerWithPaddedWeight adds it once, and
		/// TotalCabinPayloadWithPaddedWeight adds it once per passenger including infants.
		/// </summary>
		public int PassengerPaddedWeight { get; set; }

		/// <summary>
		/// Start and end rows stay 0 when the zone was not found. ZoneA_Rows checks StartRow only
		/// to decide whether to print.
		/// </summary>
		public int ZoneA_StartRow { get; set; }
		public int ZoneA_EndRow { get; set; }
		/// <summary>
		/// Stored Zone A counts and weights, in FlightWeightUnits. They are filled only when the
		/// source had a zone named "Zone A".
		/// </summary>
		public int ZoneA_MaleCount { get; set; }
		/// <summary>
		/// Holds either the actual or the average male weight, depending on PassengerWeightType at
		/// construction.
		/// </summary>
		public int ZoneA_MaleWeight { get; set; }
		public int ZoneA_FemaleCount { get; set; }
		public int ZoneA_FemaleWeight { get; set; }
		public int ZoneA_ChildrenCount { get; set; }
		public int ZoneA_ChildrenWeight { get; set; }
		public int ZoneA_InfantsWithSeatCount { get; set; }
		/// <summary>
		/// Always the actual infant weight, whatever the weight-type flags were.
		/// </summary>
		public int ZoneA_InfantsWithSeatWeight { get; set; }
		public int ZoneA_InfantsWithParentCount { get; set; }
		public int ZoneA_InfantsWithParentWeight { get; set; }
		public int ZoneA_CarryOnBagsCount { get; set; }
		/// <summary>
		/// Follows BagWeightType; it is not included in ZoneA_TotalPassengersWithInfantsWeight.
		/// </summary>
		public int ZoneA_CarryOnBagsWeight { get; set; }

		/// <summary>
		/// Zone B stored values, filled by the same rules as Zone A.
		/// </summary>
		public int ZoneB_StartRow { get; set; }
		public int ZoneB_EndRow { get; set; }
		public int ZoneB_MaleCount { get; set; }
		public int ZoneB_MaleWeight { get; set; }
		public int ZoneB_FemaleCount { get; set; }
		public int ZoneB_FemaleWeight { get; set; }
		public int ZoneB_ChildrenCount { get; set; }
		public int ZoneB_ChildrenWeight { get; set; }
		public int ZoneB_InfantsWithSeatCount { get; set; }
		public int ZoneB_InfantsWithSeatWeight { get; set; }
		public int ZoneB_InfantsWithParentCount { get; set; }
		public int ZoneB_InfantsWithParentWeight { get; set; }
		public int ZoneB_CarryOnBagsCount { get; set; }
		public int ZoneB_CarryOnBagsWeight { get; set; }

		/// <summary>
		/// Zone C stored values, filled by the same rules as Zone A.
		/// </summary>
		public int ZoneC_StartRow { get; set; }
		public int ZoneC_EndRow { get; set; }
		public int ZoneC_MaleCount { get; set; }
		public int ZoneC_MaleWeight { get; set; }
		public int ZoneC_FemaleCount { get; set; }
		public int ZoneC_FemaleWeight { get; set; }
		public int ZoneC_ChildrenCount { get; set; }
		public int ZoneC_ChildrenWeight { get; set; }
		public int ZoneC_InfantsWithSeatCount { get; set; }
		public int ZoneC_InfantsWithSeatWeight { get; set; }
		public int ZoneC_InfantsWithParentCount { get; set; }
		public int ZoneC_InfantsWithParentWeight { get; set; }
		public int ZoneC_CarryOnBagsCount { get; set; }
		public int ZoneC_CarryOnBagsWeight { get; set; }

		/// <summary>
		/// Zone D stored values, filled by the same rules as Zone A.
		/// </summary>
		public int ZoneD_StartRow { get; set; }
		public int ZoneD_EndRow { get; set; }
		public int ZoneD_MaleCount { get; set; }
		public int ZoneD_MaleWeight { get; set; }
		public int ZoneD_FemaleCount { get; set; }
		public int ZoneD_FemaleWeight { get; set; }
		public int ZoneD_ChildrenCount { get; set; }
		public int ZoneD_ChildrenWeight { get; set; }
		public int ZoneD_InfantsWithSeatCount { get; set; }
		public int ZoneD_InfantsWithSeatWeight { get; set; }
		public int ZoneD_InfantsWithParentCount { get; set; }
		public int ZoneD_InfantsWithParentWeight { get; set; }
		public int ZoneD_CarryOnBagsCount { get; set; }
		public int ZoneD_CarryOnBagsWeight { get; set; }

		/// <summary>
		/// Zone E stored values, filled by the same rules as Zone A.
		/// </summary>
		public int ZoneE_StartRow { get; set; }
		public int ZoneE_EndRow { get; set; }
		public int ZoneE_MaleCount { get; set; }
		public int ZoneE_MaleWeight { get; set; }
		public int ZoneE_FemaleCount { get; set; }
		public int ZoneE_FemaleWeight { get; set; }
		public int ZoneE_ChildrenCount { get; set; }
		public int ZoneE_ChildrenWeight { get; set; }
		public int ZoneE_InfantsWithSeatCount { get; set; }
		public int ZoneE_InfantsWithSeatWeight { get; set; }
		public int ZoneE_InfantsWithParentCount { get; set; }
		public int ZoneE_InfantsWithParentWeight { get; set; }
		public int ZoneE_CarryOnBagsCount { get; set; }
		public int ZoneE_CarryOnBagsWeight { get; set; }

		/// <summary>
		/// Zone F stored values, filled by the same rules as Zone A.
		/// </summary>
		public int ZoneF_StartRow { get; set; }
		public int ZoneF_EndRow { get; set; }
		public int ZoneF_MaleCount { get; set; }
		public int ZoneF_MaleWeight { get; set; }
		public int ZoneF_FemaleCount { get; set; }
		public int ZoneF_FemaleWeight { get; set; }
		public int ZoneF_ChildrenCount { get; set; }
		public int ZoneF_ChildrenWeight { get; set; }
		public int ZoneF_InfantsWithSeatCount { get; set; }
		public int ZoneF_InfantsWithSeatWeight { get; set; }
		public int ZoneF_InfantsWithParentCount { get; set; }
		public int ZoneF_InfantsWithParentWeight { get; set; }
		public int ZoneF_CarryOnBagsCount { get; set; }
		public int ZoneF_CarryOnBagsWeight { get; set; }
		/// <summary>
		/// Copied count of infants held outside the zone fields. This class keeps no weight for
		/// them.
		/// </summary>
		public int InfantsWithoutSeatOrParentCount { get; set; }
		/// <summary>
		/// The source's flight total. TotalPassengersWithInfantsCount uses it, and it is not the
		/// sum of the six ZoneX_TotalInfantsCount values.
		/// </summary>
		public int TotalInfantsCount { get; set; }
		/// <summary>
		/// Actual infant weight from the source. It feeds TotalInfantsWeightLbs and
		/// TotalInfantsWeightKgs only, while TotalPassengersWithInfantsWeight adds the zone infant
		/// weights instead.
		/// </summary>
		public int TotalInfantsWeight { get; set; }
		/// <summary>
		/// Crew are counted in no passenger total, so they never change averages or the
		/// padded-weight multiplier.
		/// </summary>
		public int CrewMembersCount { get; set; }
		/// <summary>
		/// Added once into TotalCabinPayloadWeight; the padded-weight allowance is not applied to
		/// crew.
		/// </summary>
		public int CrewMembersWeight { get; set; }
		/// <summary>
		/// Bag counts and weights stay 0 when the matching load was null at construction.
		/// </summary>
		public int CheckedStandardBagsCount { get; set; }
		public int CheckedStandardBagsWeight { get; set; }
		/// <summary>
		/// Heavy checked bags join standard ones in TotalCheckedBagsWeight, which is the bag part
		/// of TotalBellyPayloadWeight.
		/// </summary>
		public int CheckedHeavyBagsCount { get; set; }
		public int CheckedHeavyBagsWeight { get; set; }
		/// <summary>
		/// Miscellaneous bags are combined with checked bags in the TotalCheckedAndMiscellaneous
		/// totals but are left out of TotalBellyPayloadWeight.
		/// </summary>
		public int MiscellaneousStandardBagsCount { get; set; }
		public int MiscellaneousStandardBagsWeight { get; set; }
		public int MiscellaneousHeavyBagsCount { get; set; }
		public int MiscellaneousHeavyBagsWeight { get; set; }
		/// <summary>
		/// Gate-checked bags appear only in their own totals. No payload figure in this class adds
		/// them.
		/// </summary>
		public int GateCheckedStandardBagsCount { get; set; }
		public int GateCheckedStandardBagsWeight { get; set; }
		public int GateCheckedHeavyBagsCount { get; set; }
		public int GateCheckedHeavyBagsWeight { get; set; }
		/// <summary>
		/// Flight-level carry-on bags, used in TotalCabinPayloadWeight.
		/// </summary>
		public int TotalCarryOnBagsCount { get; set; }
		public int TotalCarryOnBagsWeight { get; set; }
		/// <summary>
		/// Cargo is the only non-bag part of TotalBellyPayloadWeight and is copied without a
		/// weight-type choice.
		/// </summary>
		public int CargoWeight { get; set; }
		/// <summary>
		/// Example: StartRow 3 and EndRow 10 give "rows 3-10". Only StartRow is tested, so a
		/// StartRow of 0, as for a zone that was not found, gives an empty string even when EndRow
		/// is set.
		/// </summary>
		public string ZoneA_Rows
		{
			get
			{
				if (this.ZoneA_StartRow > 0)
					return string.Format("rows {0}-{1}", this.ZoneA_StartRow, this.ZoneA_EndRow);
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Conversion pattern used by every ...Lbs getter. When FlightWeightUnits is Kgs, the value
		/// is cast to decimal, multiplied by Constants.LbsToKgsCoefficient and turned back into an
		/// int by ToNullSafeInt. For any other unit it is returned unchanged. For a coefficient c,
		/// a stored 80 in Kgs gives 80 × c as an int.
		/// </summary>
		public int ZoneA_MaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_MaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_MaleWeight;
			}
		}
		/// <summary>
		/// Mirror of the Lbs getter. The value is unchanged when FlightWeightUnits is Kgs, and
		/// otherwise divided by the same coefficient. The decimal cast makes the division happen in
		/// decimal before ToNullSafeInt turns it back into an int.
		/// </summary>
		public int ZoneA_MaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_MaleWeight;		
				else
					return ((decimal)this.ZoneA_MaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Same Kgs-triggered multiplication as ZoneA_MaleWeightLbs, applied to the female weight.
		/// </summary>
		public int ZoneA_FemaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_FemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_FemaleWeight;
			}
		}
		/// <summary>
		/// Same division for non-Kgs flights, applied to the female weight.
		/// </summary>
		public int ZoneA_FemaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_FemaleWeight;		
				else
					return ((decimal)this.ZoneA_FemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adults are males plus females; children and infants are counted apart. Example: 4 male
		/// and 6 female give 10.
		/// </summary>
		public int ZoneA_AdultsCount
		{
			get
			{
				return this.ZoneA_MaleCount + this.ZoneA_FemaleCount;
			}
		}
		/// <summary>
		/// Adds the stored weights before any conversion.
		/// </summary>
		public int ZoneA_AdultsWeight
		{
			get
			{
				return this.ZoneA_MaleWeight + this.ZoneA_FemaleWeight;
			}
		}
		/// <summary>
		/// Converts the adult total once. Because each conversion ends in an int, this can differ
		/// from ZoneA_MaleWeightLbs plus ZoneA_FemaleWeightLbs.
		/// </summary>
		public int ZoneA_AdultsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_AdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_AdultsWeight;
			}
		}
		/// <summary>
		/// Kgs form of the adult total, converted once from the summed stored weight.
		/// </summary>
		public int ZoneA_AdultsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_AdultsWeight;		
				else
					return ((decimal)this.ZoneA_AdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Children weight in pounds, using the same Kgs test on FlightWeightUnits.
		/// </summary>
		public int ZoneA_ChildrenWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_ChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_ChildrenWeight;
			}
		}
		/// <summary>
		/// Children weight in kilograms, using the same test.
		/// </summary>
		public int ZoneA_ChildrenWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_ChildrenWeight;		
				else
					return ((decimal)this.ZoneA_ChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Infants-with-seat weight in pounds, taken from the actual-only stored figure.
		/// </summary>
		public int ZoneA_InfantsWithSeatWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_InfantsWithSeatWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_InfantsWithSeatWeight;
			}
		}
		/// <summary>
		/// Infants-with-seat weight in kilograms.
		/// </summary>
		public int ZoneA_InfantsWithSeatWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_InfantsWithSeatWeight;		
				else
					return ((decimal)this.ZoneA_InfantsWithSeatWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Infants-with-parent weight in pounds.
		/// </summary>
		public int ZoneA_InfantsWithParentWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_InfantsWithParentWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_InfantsWithParentWeight;
			}
		}
		/// <summary>
		/// Infants-with-parent weight in kilograms.
		/// </summary>
		public int ZoneA_InfantsWithParentWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_InfantsWithParentWeight;		
				else
					return ((decimal)this.ZoneA_InfantsWithParentWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone infants are those with a seat plus those with a parent; for example 1 + 2 = 3.
		/// Flight infants without seat or parent are not part of any zone count.
		/// </summary>
		public int ZoneA_TotalInfantsCount
		{
			get
			{
				return this.ZoneA_InfantsWithSeatCount + this.ZoneA_InfantsWithParentCount;
			}
		}
		/// <summary>
		/// Adds both actual-only infant weights of the zone.
		/// </summary>
		public int ZoneA_TotalInfantsWeight
		{
			get
			{
				return this.ZoneA_InfantsWithSeatWeight + this.ZoneA_InfantsWithParentWeight;
			}
		}
		/// <summary>
		/// Converts the summed infant weight once, rather than adding the two converted parts.
		/// </summary>
		public int ZoneA_TotalInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_TotalInfantsWeight;
			}
		}
		/// <summary>
		/// Kgs form of the zone infant total.
		/// </summary>
		public int ZoneA_TotalInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_TotalInfantsWeight;		
				else
					return ((decimal)this.ZoneA_TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone carry-on weight in pounds. The stored value was chosen by BagWeightType but is
		/// converted by the same unit rule as passenger weights.
		/// </summary>
		public int ZoneA_CarryOnBagsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_CarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_CarryOnBagsWeight;
			}
		}
		/// <summary>
		/// Kgs form of the zone carry-on weight.
		/// </summary>
		public int ZoneA_CarryOnBagsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_CarryOnBagsWeight;		
				else
					return ((decimal)this.ZoneA_CarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adults plus children; for example 10 adults and 2 children give 12.
		/// </summary>
		public int ZoneA_TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.ZoneA_AdultsCount + this.ZoneA_ChildrenCount;
			}
		}
		/// <summary>
		/// Adult weight plus children weight, with no infants and no bags.
		/// </summary>
		public int ZoneA_TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneA_AdultsWeight + this.ZoneA_ChildrenWeight;
			}
		}
		/// <summary>
		/// Converted once from the combined stored weight.
		/// </summary>
		public int ZoneA_TotalPassengersWithoutInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_TotalPassengersWithoutInfantsWeight;
			}
		}
		/// <summary>
		/// Kgs form of the combined weight without infants.
		/// </summary>
		public int ZoneA_TotalPassengersWithoutInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_TotalPassengersWithoutInfantsWeight;		
				else
					return ((decimal)this.ZoneA_TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds the zone's infants with a seat or with a parent; for example 12 + 3 = 15.
		/// ZoneA_MFCI uses this count to decide whether to print anything.
		/// </summary>
		public int ZoneA_TotalPassengersWithInfantsCount
		{
			get
			{
				return this.ZoneA_AdultsCount + this.ZoneA_ChildrenCount + this.ZoneA_TotalInfantsCount;
			}
		}
		/// <summary>
		/// Adults, children and zone infants; carry-on bag weight is reported separately and is not
		/// included.
		/// </summary>
		public int ZoneA_TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneA_AdultsWeight + this.ZoneA_ChildrenWeight + this.ZoneA_TotalInfantsWeight;
			}
		}
		/// <summary>
		/// Converted once from the zone total including infants.
		/// </summary>
		public int ZoneA_TotalPassengersWithInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneA_TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneA_TotalPassengersWithInfantsWeight;
			}
		}
		/// <summary>
		/// Kgs form of the zone total including infants.
		/// </summary>
		public int ZoneA_TotalPassengersWithInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneA_TotalPassengersWithInfantsWeight;		
				else
					return ((decimal)this.ZoneA_TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Lists male, female, children and infant counts, for example "4 / 6 / 2 / 3". It returns
		/// an empty string when the zone count including infants is 0 or less, so an empty or
		/// missing zone prints nothing rather than "0 / 0 / 0 / 0".
		/// </summary>
		public string ZoneA_MFCI
		{
			get 
			{
				if (this.ZoneA_TotalPassengersWithInfantsCount <= 0)
					return string.Empty;
				else
					return string.Format("{0} / {1} / {2} / {3}", this.ZoneA_MaleCount, this.ZoneA_FemaleCount, this.ZoneA_ChildrenCount, this.ZoneA_TotalInfantsCount);
			}
		}
		/// <summary>
		/// Same row-range text as ZoneA_Rows, for example StartRow 11 and EndRow 20 give "rows
		/// 11-20"; empty while ZoneB_StartRow is 0.
		/// </summary>
		public string ZoneB_Rows
		{
			get
			{
				if (this.ZoneB_StartRow > 0)
					return string.Format("rows {0}-{1}", this.ZoneB_StartRow, this.ZoneB_EndRow);
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Zone B male weight in pounds, scaled only when FlightWeightUnits is Kgs.
		/// </summary>
		public int ZoneB_MaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_MaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_MaleWeight;
			}
		}
		/// <summary>
		/// Zone B male weight in kilograms, scaled only when FlightWeightUnits is not Kgs.
		/// </summary>
		public int ZoneB_MaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_MaleWeight;		
				else
					return ((decimal)this.ZoneB_MaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneB_FemaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_FemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_FemaleWeight;
			}
		}
		public int ZoneB_FemaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_FemaleWeight;		
				else
					return ((decimal)this.ZoneB_FemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Male plus female count for Zone B.
		/// </summary>
		public int ZoneB_AdultsCount
		{
			get
			{
				return this.ZoneB_MaleCount + this.ZoneB_FemaleCount;
			}
		}
		public int ZoneB_AdultsWeight
		{
			get
			{
				return this.ZoneB_MaleWeight + this.ZoneB_FemaleWeight;
			}
		}
		/// <summary>
		/// Converts the Zone B adult sum once, so the result may not equal the two converted parts
		/// added.
		/// </summary>
		public int ZoneB_AdultsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_AdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_AdultsWeight;
			}
		}
		public int ZoneB_AdultsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_AdultsWeight;		
				else
					return ((decimal)this.ZoneB_AdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneB_ChildrenWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_ChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_ChildrenWeight;
			}
		}
		public int ZoneB_ChildrenWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_ChildrenWeight;		
				else
					return ((decimal)this.ZoneB_ChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneB_InfantsWithSeatWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_InfantsWithSeatWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_InfantsWithSeatWeight;
			}
		}
		public int ZoneB_InfantsWithSeatWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_InfantsWithSeatWeight;		
				else
					return ((decimal)this.ZoneB_InfantsWithSeatWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneB_InfantsWithParentWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_InfantsWithParentWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_InfantsWithParentWeight;
			}
		}
		public int ZoneB_InfantsWithParentWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_InfantsWithParentWeight;		
				else
					return ((decimal)this.ZoneB_InfantsWithParentWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone B infants with a seat plus those with a parent.
		/// </summary>
		public int ZoneB_TotalInfantsCount
		{
			get
			{
				return this.ZoneB_InfantsWithSeatCount + this.ZoneB_InfantsWithParentCount;
			}
		}
		public int ZoneB_TotalInfantsWeight
		{
			get
			{
				return this.ZoneB_InfantsWithSeatWeight + this.ZoneB_InfantsWithParentWeight;
			}
		}
		public int ZoneB_TotalInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_TotalInfantsWeight;
			}
		}
		public int ZoneB_TotalInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_TotalInfantsWeight;		
				else
					return ((decimal)this.ZoneB_TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneB_CarryOnBagsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_CarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_CarryOnBagsWeight;
			}
		}
		public int ZoneB_CarryOnBagsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_CarryOnBagsWeight;		
				else
					return ((decimal)this.ZoneB_CarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneB_TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.ZoneB_AdultsCount + this.ZoneB_ChildrenCount;
			}
		}
		public int ZoneB_TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneB_AdultsWeight + this.ZoneB_ChildrenWeight;
			}
		}
		public int ZoneB_TotalPassengersWithoutInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_TotalPassengersWithoutInfantsWeight;
			}
		}
		public int ZoneB_TotalPassengersWithoutInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_TotalPassengersWithoutInfantsWeight;		
				else
					return ((decimal)this.ZoneB_TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone B adults, children and infants. A result of 0 or less blanks ZoneB_MFCI.
		/// </summary>
		public int ZoneB_TotalPassengersWithInfantsCount
		{
			get
			{
				return this.ZoneB_AdultsCount + this.ZoneB_ChildrenCount + this.ZoneB_TotalInfantsCount;
			}
		}
		/// <summary>
		/// Adds the zone's infant weights, not any share of the flight-level TotalInfantsWeight.
		/// </summary>
		public int ZoneB_TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneB_AdultsWeight + this.ZoneB_ChildrenWeight + this.ZoneB_TotalInfantsWeight;
			}
		}
		public int ZoneB_TotalPassengersWithInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneB_TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneB_TotalPassengersWithInfantsWeight;
			}
		}
		public int ZoneB_TotalPassengersWithInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneB_TotalPassengersWithInfantsWeight;		
				else
					return ((decimal)this.ZoneB_TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Same four-count layout as ZoneA_MFCI; for example 0 males, 2 females, 1 child and 0
		/// infants give "0 / 2 / 1 / 0", since only the total decides whether the text is empty.
		/// </summary>
		public string ZoneB_MFCI
		{
			get 
			{
				if (this.ZoneB_TotalPassengersWithInfantsCount <= 0)
					return string.Empty;
				else
					return string.Format("{0} / {1} / {2} / {3}", this.ZoneB_MaleCount, this.ZoneB_FemaleCount, this.ZoneB_ChildrenCount, this.ZoneB_TotalInfantsCount);
			}
		}
		/// <summary>
		/// Row-range text for Zone C; empty while ZoneC_StartRow is 0.
		/// </summary>
		public string ZoneC_Rows
		{
			get
			{
				if (this.ZoneC_StartRow > 0)
					return string.Format("rows {0}-{1}", this.ZoneC_StartRow, this.ZoneC_EndRow);
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Zone C male weight in pounds, by the shared Kgs test.
		/// </summary>
		public int ZoneC_MaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_MaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_MaleWeight;
			}
		}
		public int ZoneC_MaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_MaleWeight;		
				else
					return ((decimal)this.ZoneC_MaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneC_FemaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_FemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_FemaleWeight;
			}
		}
		public int ZoneC_FemaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_FemaleWeight;		
				else
					return ((decimal)this.ZoneC_FemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Male plus female count for Zone C.
		/// </summary>
		public int ZoneC_AdultsCount
		{
			get
			{
				return this.ZoneC_MaleCount + this.ZoneC_FemaleCount;
			}
		}
		public int ZoneC_AdultsWeight
		{
			get
			{
				return this.ZoneC_MaleWeight + this.ZoneC_FemaleWeight;
			}
		}
		public int ZoneC_AdultsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_AdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_AdultsWeight;
			}
		}
		public int ZoneC_AdultsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_AdultsWeight;		
				else
					return ((decimal)this.ZoneC_AdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneC_ChildrenWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_ChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_ChildrenWeight;
			}
		}
		public int ZoneC_ChildrenWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_ChildrenWeight;		
				else
					return ((decimal)this.ZoneC_ChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneC_InfantsWithSeatWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_InfantsWithSeatWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_InfantsWithSeatWeight;
			}
		}
		public int ZoneC_InfantsWithSeatWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_InfantsWithSeatWeight;		
				else
					return ((decimal)this.ZoneC_InfantsWithSeatWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneC_InfantsWithParentWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_InfantsWithParentWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_InfantsWithParentWeight;
			}
		}
		public int ZoneC_InfantsWithParentWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_InfantsWithParentWeight;		
				else
					return ((decimal)this.ZoneC_InfantsWithParentWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone C infants with a seat plus those with a parent.
		/// </summary>
		public int ZoneC_TotalInfantsCount
		{
			get
			{
				return this.ZoneC_InfantsWithSeatCount + this.ZoneC_InfantsWithParentCount;
			}
		}
		public int ZoneC_TotalInfantsWeight
		{
			get
			{
				return this.ZoneC_InfantsWithSeatWeight + this.ZoneC_InfantsWithParentWeight;
			}
		}
		public int ZoneC_TotalInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_TotalInfantsWeight;
			}
		}
		public int ZoneC_TotalInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_TotalInfantsWeight;		
				else
					return ((decimal)this.ZoneC_TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneC_CarryOnBagsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_CarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_CarryOnBagsWeight;
			}
		}
		public int ZoneC_CarryOnBagsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_CarryOnBagsWeight;		
				else
					return ((decimal)this.ZoneC_CarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneC_TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.ZoneC_AdultsCount + this.ZoneC_ChildrenCount;
			}
		}
		public int ZoneC_TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneC_AdultsWeight + this.ZoneC_ChildrenWeight;
			}
		}
		public int ZoneC_TotalPassengersWithoutInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_TotalPassengersWithoutInfantsWeight;
			}
		}
		public int ZoneC_TotalPassengersWithoutInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_TotalPassengersWithoutInfantsWeight;		
				else
					return ((decimal)this.ZoneC_TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone C count including infants; it controls whether ZoneC_MFCI is empty.
		/// </summary>
		public int ZoneC_TotalPassengersWithInfantsCount
		{
			get
			{
				return this.ZoneC_AdultsCount + this.ZoneC_ChildrenCount + this.ZoneC_TotalInfantsCount;
			}
		}
		public int ZoneC_TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneC_AdultsWeight + this.ZoneC_ChildrenWeight + this.ZoneC_TotalInfantsWeight;
			}
		}
		public int ZoneC_TotalPassengersWithInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneC_TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneC_TotalPassengersWithInfantsWeight;
			}
		}
		public int ZoneC_TotalPassengersWithInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneC_TotalPassengersWithInfantsWeight;		
				else
					return ((decimal)this.ZoneC_TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Four counts for Zone C, separated by " / ", or an empty string when the zone holds
		/// nobody.
		/// </summary>
		public string ZoneC_MFCI
		{
			get 
			{
				if (this.ZoneC_TotalPassengersWithInfantsCount <= 0)
					return string.Empty;
				else
					return string.Format("{0} / {1} / {2} / {3}", this.ZoneC_MaleCount, this.ZoneC_FemaleCount, this.ZoneC_ChildrenCount, this.ZoneC_TotalInfantsCount);
			}
		}
		/// <summary>
		/// Row-range text for Zone D; EndRow is printed as stored, with no check against StartRow.
		/// </summary>
		public string ZoneD_Rows
		{
			get
			{
				if (this.ZoneD_StartRow > 0)
					return string.Format("rows {0}-{1}", this.ZoneD_StartRow, this.ZoneD_EndRow);
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Zone D male weight in pounds, by the shared Kgs test.
		/// </summary>
		public int ZoneD_MaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_MaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_MaleWeight;
			}
		}
		public int ZoneD_MaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_MaleWeight;		
				else
					return ((decimal)this.ZoneD_MaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneD_FemaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_FemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_FemaleWeight;
			}
		}
		public int ZoneD_FemaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_FemaleWeight;		
				else
					return ((decimal)this.ZoneD_FemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Male plus female count for Zone D.
		/// </summary>
		public int ZoneD_AdultsCount
		{
			get
			{
				return this.ZoneD_MaleCount + this.ZoneD_FemaleCount;
			}
		}
		public int ZoneD_AdultsWeight
		{
			get
			{
				return this.ZoneD_MaleWeight + this.ZoneD_FemaleWeight;
			}
		}
		public int ZoneD_AdultsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_AdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_AdultsWeight;
			}
		}
		public int ZoneD_AdultsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_AdultsWeight;		
				else
					return ((decimal)this.ZoneD_AdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneD_ChildrenWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_ChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_ChildrenWeight;
			}
		}
		public int ZoneD_ChildrenWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_ChildrenWeight;		
				else
					return ((decimal)this.ZoneD_ChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneD_InfantsWithSeatWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_InfantsWithSeatWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_InfantsWithSeatWeight;
			}
		}
		public int ZoneD_InfantsWithSeatWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_InfantsWithSeatWeight;		
				else
					return ((decimal)this.ZoneD_InfantsWithSeatWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneD_InfantsWithParentWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_InfantsWithParentWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_InfantsWithParentWeight;
			}
		}
		public int ZoneD_InfantsWithParentWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_InfantsWithParentWeight;		
				else
					return ((decimal)this.ZoneD_InfantsWithParentWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone D infants with a seat plus those with a parent.
		/// </summary>
		public int ZoneD_TotalInfantsCount
		{
			get
			{
				return this.ZoneD_InfantsWithSeatCount + this.ZoneD_InfantsWithParentCount;
			}
		}
		public int ZoneD_TotalInfantsWeight
		{
			get
			{
				return this.ZoneD_InfantsWithSeatWeight + this.ZoneD_InfantsWithParentWeight;
			}
		}
		public int ZoneD_TotalInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_TotalInfantsWeight;
			}
		}
		public int ZoneD_TotalInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_TotalInfantsWeight;		
				else
					return ((decimal)this.ZoneD_TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneD_CarryOnBagsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_CarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_CarryOnBagsWeight;
			}
		}
		public int ZoneD_CarryOnBagsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_CarryOnBagsWeight;		
				else
					return ((decimal)this.ZoneD_CarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneD_TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.ZoneD_AdultsCount + this.ZoneD_ChildrenCount;
			}
		}
		public int ZoneD_TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneD_AdultsWeight + this.ZoneD_ChildrenWeight;
			}
		}
		public int ZoneD_TotalPassengersWithoutInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_TotalPassengersWithoutInfantsWeight;
			}
		}
		public int ZoneD_TotalPassengersWithoutInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_TotalPassengersWithoutInfantsWeight;		
				else
					return ((decimal)this.ZoneD_TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone D count including infants; it controls whether ZoneD_MFCI is empty.
		/// </summary>
		public int ZoneD_TotalPassengersWithInfantsCount
		{
			get
			{
				return this.ZoneD_AdultsCount + this.ZoneD_ChildrenCount + this.ZoneD_TotalInfantsCount;
			}
		}
		public int ZoneD_TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneD_AdultsWeight + this.ZoneD_ChildrenWeight + this.ZoneD_TotalInfantsWeight;
			}
		}
		public int ZoneD_TotalPassengersWithInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneD_TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneD_TotalPassengersWithInfantsWeight;
			}
		}
		public int ZoneD_TotalPassengersWithInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneD_TotalPassengersWithInfantsWeight;		
				else
					return ((decimal)this.ZoneD_TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Four counts for Zone D, or an empty string when the zone holds nobody.
		/// </summary>
		public string ZoneD_MFCI
		{
			get 
			{
				if (this.ZoneD_TotalPassengersWithInfantsCount <= 0)
					return string.Empty;
				else
					return string.Format("{0} / {1} / {2} / {3}", this.ZoneD_MaleCount, this.ZoneD_FemaleCount, this.ZoneD_ChildrenCount, this.ZoneD_TotalInfantsCount);
			}
		}
		/// <summary>
		/// Row-range text for Zone E; empty while ZoneE_StartRow is 0.
		/// </summary>
		public string ZoneE_Rows
		{
			get
			{
				if (this.ZoneE_StartRow > 0)
					return string.Format("rows {0}-{1}", this.ZoneE_StartRow, this.ZoneE_EndRow);
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Zone E male weight in pounds, by the shared Kgs test.
		/// </summary>
		public int ZoneE_MaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_MaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_MaleWeight;
			}
		}
		public int ZoneE_MaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_MaleWeight;		
				else
					return ((decimal)this.ZoneE_MaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneE_FemaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_FemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_FemaleWeight;
			}
		}
		public int ZoneE_FemaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_FemaleWeight;		
				else
					return ((decimal)this.ZoneE_FemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Male plus female count for Zone E.
		/// </summary>
		public int ZoneE_AdultsCount
		{
			get
			{
				return this.ZoneE_MaleCount + this.ZoneE_FemaleCount;
			}
		}
		public int ZoneE_AdultsWeight
		{
			get
			{
				return this.ZoneE_MaleWeight + this.ZoneE_FemaleWeight;
			}
		}
		public int ZoneE_AdultsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_AdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_AdultsWeight;
			}
		}
		public int ZoneE_AdultsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_AdultsWeight;		
				else
					return ((decimal)this.ZoneE_AdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneE_ChildrenWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_ChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_ChildrenWeight;
			}
		}
		public int ZoneE_ChildrenWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_ChildrenWeight;		
				else
					return ((decimal)this.ZoneE_ChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneE_InfantsWithSeatWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_InfantsWithSeatWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_InfantsWithSeatWeight;
			}
		}
		public int ZoneE_InfantsWithSeatWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_InfantsWithSeatWeight;		
				else
					return ((decimal)this.ZoneE_InfantsWithSeatWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneE_InfantsWithParentWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_InfantsWithParentWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_InfantsWithParentWeight;
			}
		}
		public int ZoneE_InfantsWithParentWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_InfantsWithParentWeight;		
				else
					return ((decimal)this.ZoneE_InfantsWithParentWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone E infants with a seat plus those with a parent.
		/// </summary>
		public int ZoneE_TotalInfantsCount
		{
			get
			{
				return this.ZoneE_InfantsWithSeatCount + this.ZoneE_InfantsWithParentCount;
			}
		}
		public int ZoneE_TotalInfantsWeight
		{
			get
			{
				return this.ZoneE_InfantsWithSeatWeight + this.ZoneE_InfantsWithParentWeight;
			}
		}
		public int ZoneE_TotalInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_TotalInfantsWeight;
			}
		}
		public int ZoneE_TotalInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_TotalInfantsWeight;		
				else
					return ((decimal)this.ZoneE_TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneE_CarryOnBagsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_CarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_CarryOnBagsWeight;
			}
		}
		public int ZoneE_CarryOnBagsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_CarryOnBagsWeight;		
				else
					return ((decimal)this.ZoneE_CarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneE_TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.ZoneE_AdultsCount + this.ZoneE_ChildrenCount;
			}
		}
		public int ZoneE_TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneE_AdultsWeight + this.ZoneE_ChildrenWeight;
			}
		}
		public int ZoneE_TotalPassengersWithoutInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_TotalPassengersWithoutInfantsWeight;
			}
		}
		public int ZoneE_TotalPassengersWithoutInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_TotalPassengersWithoutInfantsWeight;		
				else
					return ((decimal)this.ZoneE_TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone E count including infants; it controls whether ZoneE_MFCI is empty.
		/// </summary>
		public int ZoneE_TotalPassengersWithInfantsCount
		{
			get
			{
				return this.ZoneE_AdultsCount + this.ZoneE_ChildrenCount + this.ZoneE_TotalInfantsCount;
			}
		}
		public int ZoneE_TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneE_AdultsWeight + this.ZoneE_ChildrenWeight + this.ZoneE_TotalInfantsWeight;
			}
		}
		public int ZoneE_TotalPassengersWithInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneE_TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneE_TotalPassengersWithInfantsWeight;
			}
		}
		public int ZoneE_TotalPassengersWithInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneE_TotalPassengersWithInfantsWeight;		
				else
					return ((decimal)this.ZoneE_TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Four counts for Zone E, or an empty string when the zone holds nobody.
		/// </summary>
		public string ZoneE_MFCI
		{
			get 
			{
				if (this.ZoneE_TotalPassengersWithInfantsCount <= 0)
					return string.Empty;
				else
					return string.Format("{0} / {1} / {2} / {3}", this.ZoneE_MaleCount, this.ZoneE_FemaleCount, this.ZoneE_ChildrenCount, this.ZoneE_TotalInfantsCount);
			}
		}
		/// <summary>
		/// Row-range text for Zone F, the last zone; empty while ZoneF_StartRow is 0.
		/// </summary>
		public string ZoneF_Rows
		{
			get
			{
				if (this.ZoneF_StartRow > 0)
					return string.Format("rows {0}-{1}", this.ZoneF_StartRow, this.ZoneF_EndRow);
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Zone F male weight in pounds, by the shared Kgs test.
		/// </summary>
		public int ZoneF_MaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_MaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_MaleWeight;
			}
		}
		public int ZoneF_MaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_MaleWeight;		
				else
					return ((decimal)this.ZoneF_MaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneF_FemaleWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_FemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_FemaleWeight;
			}
		}
		public int ZoneF_FemaleWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_FemaleWeight;		
				else
					return ((decimal)this.ZoneF_FemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Male plus female count for Zone F.
		/// </summary>
		public int ZoneF_AdultsCount
		{
			get
			{
				return this.ZoneF_MaleCount + this.ZoneF_FemaleCount;
			}
		}
		public int ZoneF_AdultsWeight
		{
			get
			{
				return this.ZoneF_MaleWeight + this.ZoneF_FemaleWeight;
			}
		}
		public int ZoneF_AdultsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_AdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_AdultsWeight;
			}
		}
		public int ZoneF_AdultsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_AdultsWeight;		
				else
					return ((decimal)this.ZoneF_AdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneF_ChildrenWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_ChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_ChildrenWeight;
			}
		}
		public int ZoneF_ChildrenWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_ChildrenWeight;		
				else
					return ((decimal)this.ZoneF_ChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneF_InfantsWithSeatWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_InfantsWithSeatWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_InfantsWithSeatWeight;
			}
		}
		public int ZoneF_InfantsWithSeatWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_InfantsWithSeatWeight;		
				else
					return ((decimal)this.ZoneF_InfantsWithSeatWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneF_InfantsWithParentWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_InfantsWithParentWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_InfantsWithParentWeight;
			}
		}
		public int ZoneF_InfantsWithParentWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_InfantsWithParentWeight;		
				else
					return ((decimal)this.ZoneF_InfantsWithParentWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone F infants with a seat plus those with a parent.
		/// </summary>
		public int ZoneF_TotalInfantsCount
		{
			get
			{
				return this.ZoneF_InfantsWithSeatCount + this.ZoneF_InfantsWithParentCount;
			}
		}
		public int ZoneF_TotalInfantsWeight
		{
			get
			{
				return this.ZoneF_InfantsWithSeatWeight + this.ZoneF_InfantsWithParentWeight;
			}
		}
		public int ZoneF_TotalInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_TotalInfantsWeight;
			}
		}
		public int ZoneF_TotalInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_TotalInfantsWeight;		
				else
					return ((decimal)this.ZoneF_TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneF_CarryOnBagsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_CarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_CarryOnBagsWeight;
			}
		}
		public int ZoneF_CarryOnBagsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_CarryOnBagsWeight;		
				else
					return ((decimal)this.ZoneF_CarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		public int ZoneF_TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.ZoneF_AdultsCount + this.ZoneF_ChildrenCount;
			}
		}
		public int ZoneF_TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneF_AdultsWeight + this.ZoneF_ChildrenWeight;
			}
		}
		public int ZoneF_TotalPassengersWithoutInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_TotalPassengersWithoutInfantsWeight;
			}
		}
		public int ZoneF_TotalPassengersWithoutInfantsWeightKgs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)			
					return this.ZoneF_TotalPassengersWithoutInfantsWeight;		
				else
					return ((decimal)this.ZoneF_TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Zone F count including infants; it controls whether ZoneF_MFCI is empty.
		/// </summary>
		public int ZoneF_TotalPassengersWithInfantsCount
		{
			get
			{
				return this.ZoneF_AdultsCount + this.ZoneF_ChildrenCount + this.ZoneF_TotalInfantsCount;
			}
		}
		public int ZoneF_TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneF_AdultsWeight + this.ZoneF_ChildrenWeight + this.ZoneF_TotalInfantsWeight;
			}
		}
		public int ZoneF_TotalPassengersWithInfantsWeightLbs
		{
			get
			{	
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.ZoneF_TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.ZoneF_TotalPassengersWithInfantsWeight;
			}
		}
		public int ZoneF_TotalPassengersWithInfantsWeightKgs
		{
			get
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.ZoneF_TotalPassengersWithInfantsWeight;
				else
					return ((decimal)this.ZoneF_TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Four counts for Zone F, or an empty string when the zone holds nobody.
		/// </summary>
		public string ZoneF_MFCI
		{
			get 
			{
				if (this.ZoneF_TotalPassengersWithInfantsCount <= 0)
					return string.Empty;
				else
					return string.Format("{0} / {1} / {2} / {3}", this.ZoneF_MaleCount, this.ZoneF_FemaleCount, this.ZoneF_ChildrenCount, this.ZoneF_TotalInfantsCount);
			}
		}
		/// <summary>
		/// Flight totals add the six zones. Passengers in a zone not named "Zone A" to "Zone F"
		/// were never copied and so are not counted. Example: 4 + 5 + 0 + 3 + 0 + 0 = 12.
		/// </summary>
		public int TotalMaleCount
		{
			get 
			{
				return this.ZoneA_MaleCount + this.ZoneB_MaleCount + this.ZoneC_MaleCount + this.ZoneD_MaleCount + this.ZoneE_MaleCount + this.ZoneF_MaleCount;
			}
		}
		/// <summary>
		/// Adds the six stored male weights, before any conversion.
		/// </summary>
		public int TotalMaleWeight
		{
			get 
			{
				return this.ZoneA_MaleWeight + this.ZoneB_MaleWeight + this.ZoneC_MaleWeight + this.ZoneD_MaleWeight + this.ZoneE_MaleWeight + this.ZoneF_MaleWeight;
			}
		}
		/// <summary>
		/// Converted once from the summed weight, so it may not equal the six ZoneX_MaleWeightLbs
		/// values added up.
		/// </summary>
		public int TotalMaleWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalMaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalMaleWeight;
			}
		}
		/// <summary>
		/// Kgs form of the male total, converted once.
		/// </summary>
		public int TotalMaleWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalMaleWeight;
				else
					return ((decimal)this.TotalMaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds the six zone female counts.
		/// </summary>
		public int TotalFemaleCount
		{
			get 
			{
				return this.ZoneA_FemaleCount + this.ZoneB_FemaleCount + this.ZoneC_FemaleCount + this.ZoneD_FemaleCount + this.ZoneE_FemaleCount + this.ZoneF_FemaleCount;
			}
		}
		/// <summary>
		/// Adds the six stored female weights, before any conversion.
		/// </summary>
		public int TotalFemaleWeight
		{
			get 
			{
				return this.ZoneA_FemaleWeight + this.ZoneB_FemaleWeight + this.ZoneC_FemaleWeight + this.ZoneD_FemaleWeight + this.ZoneE_FemaleWeight + this.ZoneF_FemaleWeight;
			}
		}
		public int TotalFemaleWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalFemaleWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalFemaleWeight;
			}
		}
		public int TotalFemaleWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalFemaleWeight;
				else
					return ((decimal)this.TotalFemaleWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds the six per-zone adult counts; this equals TotalMaleCount plus TotalFemaleCount,
		/// since both add the same stored fields.
		/// </summary>
		public int TotalAdultsCount
		{
			get 
			{
				return this.ZoneA_AdultsCount + this.ZoneB_AdultsCount + this.ZoneC_AdultsCount + this.ZoneD_AdultsCount + this.ZoneE_AdultsCount + this.ZoneF_AdultsCount;
			}
		}
		/// <summary>
		/// Adds the six zone adult weights, equal to TotalMaleWeight plus TotalFemaleWeight.
		/// </summary>
		public int TotalAdultsWeight
		{
			get 
			{
				return this.ZoneA_AdultsWeight + this.ZoneB_AdultsWeight + this.ZoneC_AdultsWeight + this.ZoneD_AdultsWeight + this.ZoneE_AdultsWeight + this.ZoneF_AdultsWeight;
			}
		}
		/// <summary>
		/// Converted once from the adult total.
		/// </summary>
		public int TotalAdultsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalAdultsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalAdultsWeight;
			}
		}
		public int TotalAdultsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalAdultsWeight;
				else
					return ((decimal)this.TotalAdultsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds the six zone child counts.
		/// </summary>
		public int TotalChildrenCount
		{
			get 
			{
				return this.ZoneA_ChildrenCount + this.ZoneB_ChildrenCount + this.ZoneC_ChildrenCount + this.ZoneD_ChildrenCount + this.ZoneE_ChildrenCount + this.ZoneF_ChildrenCount;
			}
		}
		/// <summary>
		/// Adds the six zone child weights.
		/// </summary>
		public int TotalChildrenWeight
		{
			get 
			{
				return this.ZoneA_ChildrenWeight + this.ZoneB_ChildrenWeight + this.ZoneC_ChildrenWeight + this.ZoneD_ChildrenWeight + this.ZoneE_ChildrenWeight + this.ZoneF_ChildrenWeight;
			}
		}
		public int TotalChildrenWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalChildrenWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalChildrenWeight;
			}
		}
		public int TotalChildrenWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalChildrenWeight;
				else
					return ((decimal)this.TotalChildrenWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Converts the source-level TotalInfantsWeight, not the sum of the zone infant weights.
		/// </summary>
		public int TotalInfantsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalInfantsWeight;
			}
		}
		public int TotalInfantsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalInfantsWeight;
				else
					return ((decimal)this.TotalInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Crew weight in pounds, using the same Kgs test as passenger weights.
		/// </summary>
		public int CrewMembersWeightLbs
		{
			get 
			{  
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.CrewMembersWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.CrewMembersWeight;
			}
		}
		/// <summary>
		/// Crew weight in kilograms.
		/// </summary>
		public int CrewMembersWeightKgs
		{
			get 
			{  
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.CrewMembersWeight;
				else
					return ((decimal)this.CrewMembersWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adults plus children across all zones. This is the divisor of
		/// AveragePassengerWithoutInfantsWeight.
		/// </summary>
		public int TotalPassengersWithoutInfantsCount
		{
			get
			{
				return this.TotalAdultsCount + this.TotalChildrenCount;
			}
		}
		/// <summary>
		/// Adds the six zone weights without infants; the result equals TotalAdultsWeight plus
		/// TotalChildrenWeight.
		/// </summary>
		public int TotalPassengersWithoutInfantsWeight
		{
			get
			{
				return this.ZoneA_TotalPassengersWithoutInfantsWeight + this.ZoneB_TotalPassengersWithoutInfantsWeight + 
					this.ZoneC_TotalPassengersWithoutInfantsWeight + this.ZoneD_TotalPassengersWithoutInfantsWeight + 
					this.ZoneE_TotalPassengersWithoutInfantsWeight + this.ZoneF_TotalPassengersWithoutInfantsWeight;
			}
		}
		/// <summary>
		/// Converted once from the flight total without infants.
		/// </summary>
		public int TotalPassengersWithoutInfantsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalPassengersWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalPassengersWithoutInfantsWeight;
			}
		}
		public int TotalPassengersWithoutInfantsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalPassengersWithoutInfantsWeight;
				else
					return ((decimal)this.TotalPassengersWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// The infant part comes from the source's TotalInfantsCount rather than from the zones, so
		/// it is set independently of the ZoneX_TotalInfantsCount values. This count is also the
		/// multiplier for the padded-weight allowance.
		/// </summary>
		public int TotalPassengersWithInfantsCount
		{
			get
			{
				return this.TotalAdultsCount + this.TotalChildrenCount + this.TotalInfantsCount;
			}
		}
		/// <summary>
		/// Adds the six zone totals including infants, so its infant part is the zone infant
		/// weights, not TotalInfantsWeight.
		/// </summary>
		public int TotalPassengersWithInfantsWeight
		{
			get
			{
				return this.ZoneA_TotalPassengersWithInfantsWeight + this.ZoneB_TotalPassengersWithInfantsWeight + 
					this.ZoneC_TotalPassengersWithInfantsWeight + this.ZoneD_TotalPassengersWithInfantsWeight + 
					this.ZoneE_TotalPassengersWithInfantsWeight + this.ZoneF_TotalPassengersWithInfantsWeight;
			}
		}
		/// <summary>
		/// Converted once from the flight total including infants.
		/// </summary>
		public int TotalPassengersWithInfantsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalPassengersWithInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalPassengersWithInfantsWeight;
			}
		}
		public int TotalPassengersWithInfantsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalPassengersWithInfantsWeight;
				else
					return ((decimal)this.TotalPassengersWithInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Average weight of adults and children only.
		/// </summary>
		public int AveragePassengerWithoutInfantsWeight
		{
			get
			{
				// A count of 0 or less returns 0 before the division, so no division by zero
				// occurs. Otherwise the int division truncates: 1000 over 3 passengers gives 333
				// before ToNullSafeInt.
				if (this.TotalPassengersWithoutInfantsCount <= 0)
					return 0;
				else
					return (this.TotalPassengersWithoutInfantsWeight / this.TotalPassengersWithoutInfantsCount).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Converted from the already truncated average, so both rounding steps apply.
		/// </summary>
		public int AveragePassengerWithoutInfantsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.AveragePassengerWithoutInfantsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.AveragePassengerWithoutInfantsWeight;
			}
		}
		/// <summary>
		/// Kgs form of the truncated average.
		/// </summary>
		public int AveragePassengerWithoutInfantsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.AveragePassengerWithoutInfantsWeight;
				else
					return ((decimal)this.AveragePassengerWithoutInfantsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// The padding allowance is stored in FlightWeightUnits like every other weight and is
		/// converted by the same rule.
		/// </summary>
		public int PassengerPaddedWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.PassengerPaddedWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.PassengerPaddedWeight;
			}
		}
		public int PassengerPaddedWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.PassengerPaddedWeight;
				else
					return ((decimal)this.PassengerPaddedWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds one padding allowance to the truncated average; for example an average of 170 and
		/// padding of 10 give 180. With no passengers the average is 0, so the result is
		/// PassengerPaddedWeight alone.
		/// </summary>
		public int AveragePassengerWithPaddedWeight
		{
			get
			{
				return this.AveragePassengerWithoutInfantsWeight + this.PassengerPaddedWeight;
			}
		}
		/// <summary>
		/// Converted once from the padded average.
		/// </summary>
		public int AveragePassengerWithPaddedWeightLbs
		{
			get
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.AveragePassengerWithPaddedWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.AveragePassengerWithPaddedWeight;
			}
		}
		/// <summary>
		/// Kgs form of the padded average.
		/// </summary>
		public int AveragePassengerWithPaddedWeightKgs
		{
			get
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.AveragePassengerWithPaddedWeight;
				else
					return ((decimal)this.AveragePassengerWithPaddedWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Checked standard bag weight in pounds.
		/// </summary>
		public int CheckedStandardBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.CheckedStandardBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.CheckedStandardBagsWeight;
			}
		}
		/// <summary>
		/// Checked standard bag weight in kilograms.
		/// </summary>
		public int CheckedStandardBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.CheckedStandardBagsWeight;
				else
					return ((decimal)this.CheckedStandardBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Checked heavy bag weight in pounds.
		/// </summary>
		public int CheckedHeavyBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.CheckedHeavyBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.CheckedHeavyBagsWeight;
			}
		}
		/// <summary>
		/// Checked heavy bag weight in kilograms.
		/// </summary>
		public int CheckedHeavyBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.CheckedHeavyBagsWeight;
				else
					return ((decimal)this.CheckedHeavyBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Standard plus heavy checked bags; for example 20 + 3 = 23.
		/// </summary>
		public int TotalCheckedBagsCount
		{
			get
			{
				return this.CheckedStandardBagsCount + this.CheckedHeavyBagsCount;
			}
		}
		/// <summary>
		/// This weight, with cargo, makes up TotalBellyPayloadWeight.
		/// </summary>
		public int TotalCheckedBagsWeight
		{
			get
			{
				return this.CheckedStandardBagsWeight + this.CheckedHeavyBagsWeight;
			}
		}
		/// <summary>
		/// Converted once from the combined checked weight.
		/// </summary>
		public int TotalCheckedBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCheckedBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCheckedBagsWeight;
			}
		}
		public int TotalCheckedBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCheckedBagsWeight;
				else
					return ((decimal)this.TotalCheckedBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Miscellaneous standard bag weight in pounds.
		/// </summary>
		public int MiscellaneousStandardBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.MiscellaneousStandardBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.MiscellaneousStandardBagsWeight;
			}
		}
		public int MiscellaneousStandardBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.MiscellaneousStandardBagsWeight;
				else
					return ((decimal)this.MiscellaneousStandardBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Miscellaneous heavy bag weight in pounds.
		/// </summary>
		public int MiscellaneousHeavyBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.MiscellaneousHeavyBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.MiscellaneousHeavyBagsWeight;
			}
		}
		public int MiscellaneousHeavyBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.MiscellaneousHeavyBagsWeight;
				else
					return ((decimal)this.MiscellaneousHeavyBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Standard plus heavy miscellaneous bags.
		/// </summary>
		public int TotalMiscellaneousBagsCount
		{
			get
			{
				return this.MiscellaneousStandardBagsCount + this.MiscellaneousHeavyBagsCount;
			}
		}
		/// <summary>
		/// Combined miscellaneous bag weight; no payload figure adds it.
		/// </summary>
		public int TotalMiscellaneousBagsWeight
		{
			get
			{
				return this.MiscellaneousStandardBagsWeight + this.MiscellaneousHeavyBagsWeight;
			}
		}
		public int TotalMiscellaneousBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalMiscellaneousBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalMiscellaneousBagsWeight;
			}
		}
		public int TotalMiscellaneousBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalMiscellaneousBagsWeight;
				else
					return ((decimal)this.TotalMiscellaneousBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Groups bags by size across the checked and miscellaneous loads; for example 20 checked
		/// standard plus 5 miscellaneous standard give 25.
		/// </summary>
		public int TotalCheckedAndMiscellaneousStandardBagsCount
		{
			get
			{
				return this.CheckedStandardBagsCount + this.MiscellaneousStandardBagsCount;
			}
		}
		/// <summary>
		/// Standard-size weight from both the checked and the miscellaneous loads.
		/// </summary>
		public int TotalCheckedAndMiscellaneousStandardBagsWeight
		{
			get
			{
				return this.CheckedStandardBagsWeight + this.MiscellaneousStandardBagsWeight;
			}
		}
		public int TotalCheckedAndMiscellaneousStandardBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCheckedAndMiscellaneousStandardBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCheckedAndMiscellaneousStandardBagsWeight;
			}
		}
		public int TotalCheckedAndMiscellaneousStandardBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCheckedAndMiscellaneousStandardBagsWeight;
				else
					return ((decimal)this.TotalCheckedAndMiscellaneousStandardBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Heavy-size count from both the checked and the miscellaneous loads.
		/// </summary>
		public int TotalCheckedAndMiscellaneousHeavyBagsCount
		{
			get
			{
				return this.CheckedHeavyBagsCount + this.MiscellaneousHeavyBagsCount;
			}
		}
		/// <summary>
		/// Heavy-size weight from both the checked and the miscellaneous loads.
		/// </summary>
		public int TotalCheckedAndMiscellaneousHeavyBagsWeight
		{
			get
			{
				return this.CheckedHeavyBagsWeight + this.MiscellaneousHeavyBagsWeight;
			}
		}
		public int TotalCheckedAndMiscellaneousHeavyBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCheckedAndMiscellaneousHeavyBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCheckedAndMiscellaneousHeavyBagsWeight;
			}
		}
		public int TotalCheckedAndMiscellaneousHeavyBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCheckedAndMiscellaneousHeavyBagsWeight;
				else
					return ((decimal)this.TotalCheckedAndMiscellaneousHeavyBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds the same four counts as the standard and heavy combined totals, so it equals
		/// TotalCheckedAndMiscellaneousStandardBagsCount plus
		/// TotalCheckedAndMiscellaneousHeavyBagsCount.
		/// </summary>
		public int TotalCheckedAndMiscellaneousBagsCount
		{
			get
			{
				return this.TotalCheckedBagsCount + this.TotalMiscellaneousBagsCount;
			}
		}
		/// <summary>
		/// Checked plus miscellaneous weight; gate-checked bags are not included.
		/// </summary>
		public int TotalCheckedAndMiscellaneousBagsWeight
		{
			get
			{
				return this.TotalCheckedBagsWeight + this.TotalMiscellaneousBagsWeight;
			}
		}
		/// <summary>
		/// Converted once from the combined weight.
		/// </summary>
		public int TotalCheckedAndMiscellaneousBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCheckedAndMiscellaneousBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCheckedAndMiscellaneousBagsWeight;
			}
		}
		public int TotalCheckedAndMiscellaneousBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCheckedAndMiscellaneousBagsWeight;
				else
					return ((decimal)this.TotalCheckedAndMiscellaneousBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Gate-checked standard bag weight in pounds.
		/// </summary>
		public int GateCheckedStandardBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.GateCheckedStandardBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.GateCheckedStandardBagsWeight;
			}
		}
		public int GateCheckedStandardBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.GateCheckedStandardBagsWeight;
				else
					return ((decimal)this.GateCheckedStandardBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Gate-checked heavy bag weight in pounds.
		/// </summary>
		public int GateCheckedHeavyBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.GateCheckedHeavyBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.GateCheckedHeavyBagsWeight;
			}
		}
		public int GateCheckedHeavyBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.GateCheckedHeavyBagsWeight;
				else
					return ((decimal)this.GateCheckedHeavyBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Standard plus heavy gate-checked bags; for example 2 + 1 = 3.
		/// </summary>
		public int TotalGateCheckedBagsCount
		{
			get
			{
				return this.GateCheckedStandardBagsCount + this.GateCheckedHeavyBagsCount;
			}
		}
		/// <summary>
		/// This gate-checked total stands alone; no payload figure in this class adds it.
		/// </summary>
		public int TotalGateCheckedBagsWeight
		{
			get
			{
				return this.GateCheckedStandardBagsWeight + this.GateCheckedHeavyBagsWeight;
			}
		}
		public int TotalGateCheckedBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalGateCheckedBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalGateCheckedBagsWeight;
			}
		}
		public int TotalGateCheckedBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalGateCheckedBagsWeight;
				else
					return ((decimal)this.TotalGateCheckedBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Flight-level carry-on weight in pounds, from CarryOnBagsLoad rather than from the zone
		/// carry-on values.
		/// </summary>
		public int TotalCarryOnBagsWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCarryOnBagsWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCarryOnBagsWeight;
			}
		}
		public int TotalCarryOnBagsWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCarryOnBagsWeight;
				else
					return ((decimal)this.TotalCarryOnBagsWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Cargo weight in pounds, using the same unit rule as every other weight.
		/// </summary>
		public int CargoWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.CargoWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.CargoWeight;
			}
		}
		public int CargoWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.CargoWeight;
				else
					return ((decimal)this.CargoWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Cabin payload is passengers including infants (from the zone weights), plus crew, plus
		/// flight-level carry-on bags. Example: 12000 + 600 + 900 = 13500.
		/// </summary>
		public int TotalCabinPayloadWeight
		{
			get
			{
				return this.TotalPassengersWithInfantsWeight + this.CrewMembersWeight + this.TotalCarryOnBagsWeight;
			}
		}
		/// <summary>
		/// Converted once from the cabin payload, not built from the converted parts.
		/// </summary>
		public int TotalCabinPayloadWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCabinPayloadWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCabinPayloadWeight;
			}
		}
		public int TotalCabinPayloadWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCabinPayloadWeight;
				else
					return ((decimal)this.TotalCabinPayloadWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Adds PassengerPaddedWeight once for each passenger in TotalPassengersWithInfantsCount,
		/// infants included and crew excluded. Example: 13500 + 5 × 150 = 14250. The multiplication
		/// is done in int before any unit conversion.
		/// </summary>
		public int TotalCabinPayloadWithPaddedWeight
		{
			get
			{
				return this.TotalCabinPayloadWeight + this.PassengerPaddedWeight * this.TotalPassengersWithInfantsCount;
			}
		}
		/// <summary>
		/// Converted once from the padded cabin payload.
		/// </summary>
		public int TotalCabinPayloadWithPaddedWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalCabinPayloadWithPaddedWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalCabinPayloadWithPaddedWeight;
			}
		}
		public int TotalCabinPayloadWithPaddedWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalCabinPayloadWithPaddedWeight;
				else
					return ((decimal)this.TotalCabinPayloadWithPaddedWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Belly payload is checked bags plus cargo only; for example 2300 + 4000 = 6300.
		/// </summary>
		public int TotalBellyPayloadWeight
		{
			get
			{
				return this.TotalCheckedBagsWeight + this.CargoWeight;
			}
		}
		/// <summary>
		/// Converted once from the belly payload.
		/// </summary>
		public int TotalBellyPayloadWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalBellyPayloadWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalBellyPayloadWeight;
			}
		}
		public int TotalBellyPayloadWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalBellyPayloadWeight;
				else
					return ((decimal)this.TotalBellyPayloadWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Total payload is cabin plus belly; for example 13500 + 6300 = 19800.
		/// </summary>
		public int TotalPayloadWeight
		{
			get
			{
				return this.TotalCabinPayloadWeight + this.TotalBellyPayloadWeight;
			}
		}
		/// <summary>
		/// Converted once from the total payload.
		/// </summary>
		public int TotalPayloadWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalPayloadWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalPayloadWeight;
			}
		}
		public int TotalPayloadWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalPayloadWeight;
				else
					return ((decimal)this.TotalPayloadWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		/// <summary>
		/// Same as TotalPayloadWeight but using the padded cabin figure; for example 14250 + 6300 =
		/// 20550. The difference from TotalPayloadWeight is exactly the padding term.
		/// </summary>
		public int TotalPayloadWithPaddedWeight
		{
			get
			{
				return this.TotalCabinPayloadWithPaddedWeight + this.TotalBellyPayloadWeight;
			}
		}
		/// <summary>
		/// Converted once from the padded total payload.
		/// </summary>
		public int TotalPayloadWithPaddedWeightLbs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return ((decimal)this.TotalPayloadWithPaddedWeight * Constants.LbsToKgsCoefficient).ToNullSafeInt();
				else
					return this.TotalPayloadWithPaddedWeight;
			}
		}
		/// <summary>
		/// Kgs form of the padded total payload, divided by the coefficient only when
		/// FlightWeightUnits is not Kgs.
		/// </summary>
		public int TotalPayloadWithPaddedWeightKgs
		{
			get 
			{
				if (this.FlightWeightUnits == WeightUnit.Kgs)
					return this.TotalPayloadWithPaddedWeight;
				else
					return ((decimal)this.TotalPayloadWithPaddedWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
			}
		}
		#endregion

	}
}
