/*
 * Holds one cabin zone's load figures and derives totals from them on demand. The stored inputs
 * are a row span, the unit settings, a head count and an entered actual weight for each passenger
 * category, per-person standard weights, and figures for carry-on bags. Every total, and every Lbs
 * or Kgs figure, is a read-only property recomputed from those fields on each read, so nothing
 * needs refreshing after a setter runs. All conversions depend on WeightUnits, which says what
 * unit the stored numbers are in. Validation, through the BaseObject rule list, checks only that
 * the zone has a name.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using System.Collections.Generic;

    using TORVODEX.Shared;
    using TORVODEX.Shared.BOs;
    using TORVODEX.Shared.Enums;
    using TORVODEX.Shared.Extensions;

    /// <summary>
    /// Marked serializable, so a serialized copy carries every stored count and weight, and the
    /// derived totals can be recomputed from them.
    /// </summary>
    [Serializable()]
    public class AircraftCabinZone : BaseObject
    {
        /// <summary>
        /// Stays Guid.Empty until a caller assigns it, because this class never generates an
        /// identifier.
        /// </summary>
        private Guid _id;
        private string _name;
        /// <summary>
        /// The row bounds are bytes, so each ranges from 0 to 255; they are stored only and take no
        /// part in any weight calculation.
        /// </summary>
        private byte _startRow;
        private byte _endRow;
        /// <summary>
        /// Names the unit that every stored weight below is expressed in, and every ...Lbs and
        /// ...Kgs property reads it to decide whether to convert.
        /// </summary>
        private WeightUnit _weightUnits;
        private WeightType _weightType;
        /// <summary>
        /// Per-person standard weights, which the ...AverageWeight properties multiply by the
        /// matching head count. Infants have no standard weight.
        /// </summary>
        private int _averageMaleWeight;
        private int _averageFemaleWeight;
        private int _averageChildWeight;
        /// <summary>
        /// Each category pairs a head count with an entered actual weight for the whole group, not
        /// per person, which is why the totals add these fields directly without multiplying.
        /// </summary>
        private int _maleCount;
        private int _maleActualWeight;
        private int _femaleCount;
        private int _femaleActualWeight;
        private int _childrenCount;
        private int _childrenActualWeight;
        private int _infantsWithSeatCount;
        private int _infantsWithSeatActualWeight;
        private int _infantsWithParentCount;
        private int _infantsWithParentActualWeight;
        private int _carryOnBagsCount;
        private int _carryOnBagsActualWeight;
        /// <summary>
        /// Unlike the passenger standard weights, this figure is used as-is in the zone totals and
        /// is never multiplied by _carryOnBagsCount.
        /// </summary>
        private int _carryOnBagsAverageWeight;

        /// <summary>
        /// Sets every field to its zero value, with enum value 0 for both unit settings, so a new
        /// zone has an empty name and fails validation until Name is set.
        /// </summary>
        public AircraftCabinZone()
        {
            _id = Guid.Empty;
            _name = string.Empty;
            _startRow = 0;
            _endRow = 0;
            _weightUnits = 0;
            _weightType = 0;
            _averageMaleWeight = 0;
            _averageFemaleWeight = 0;
            _averageChildWeight = 0;
            _maleCount = 0;
            _maleActualWeight = 0;
            _femaleCount = 0;
            _femaleActualWeight = 0;
            _childrenCount = 0;
            _childrenActualWeight = 0;
            _infantsWithSeatCount = 0;
            _infantsWithSeatActualWeight = 0;
            _infantsWithParentCount = 0;
            _infantsWithParentActualWeight = 0;
            _carryOnBagsCount = 0;
            _carryOnBagsActualWeight = 0;
            _carryOnBagsAverageWeight = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so every count and weight starts at zero;
        /// a null or empty name is accepted here and is caught only when validation runs.
        /// </summary>
        public AircraftCabinZone(string name) : this()
        {
            _name = name;
        }

        /// <summary>
        /// Keeps the rules from the base class and adds one rule keyed on the Name property, which
        /// calls IsValidName each time validation is evaluated.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> retVal = base.CreateValidationRules();

            retVal.Add(new SimpleValidationRule("Name", "Zone Name is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));

            return retVal;
        }

        /// <summary>
        /// Null and empty names fail, but a name made only of spaces passes, because
        /// string.IsNullOrEmpty does not trim.
        /// </summary>
        public bool IsValidName()
        {
            return !string.IsNullOrEmpty(_name);
        }

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public byte StartRow
        {
            get { return _startRow; }
            set { _startRow = value; }
        }

        public byte EndRow
        {
            get { return _endRow; }
            set { _endRow = value; }
        }

        /// <summary>
        /// Only this setter goes through ChangeProperty; every other setter assigns its field
        /// directly. Changing the unit does not convert the stored weights, it only reinterprets
        /// them, so a stored 100 is then read as 100 in the new unit.
        /// </summary>
        public WeightUnit WeightUnits
        {
            get { return _weightUnits; }
            set { this.ChangeProperty("WeightUnits", ref _weightUnits, value); }
        }

        /// <summary>
        /// Stored only; no calculation in this class reads it.
        /// </summary>
        public WeightType WeightType
        {
            get { return _weightType; }
            set { _weightType = value; }
        }

        public int AverageMaleWeight
        {
            get { return _averageMaleWeight; }
            set { _averageMaleWeight = value; }
        }

        public int AverageFemaleWeight
        {
            get { return _averageFemaleWeight; }
            set { _averageFemaleWeight = value; }
        }

        public int AverageChildWeight
        {
            get { return _averageChildWeight; }
            set { _averageChildWeight = value; }
        }

        public int MaleCount
        {
            get { return _maleCount; }
            set { _maleCount = value; }
        }

        public int MaleActualWeight
        {
            get { return _maleActualWeight; }
            set { _maleActualWeight = value; }
        }

        /// <summary>
        /// Every ...Lbs property follows this pattern. If WeightUnits is Kgs, the stored value is
        /// multiplied by Constants.LbsToKgsCoefficient; any other unit returns the value unchanged.
        /// With coefficient c, a stored 200 reads as 200 × c under Kgs and as 200 under any other
        /// unit, and ToNullSafeInt brings the result back to an int.
        /// </summary>
        public int MaleActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (MaleActualWeight * Constants.LbsToKgsCoefficient) : MaleActualWeight).ToNullSafeInt(); }
        }

        /// <summary>
        /// Every ...Kgs property mirrors the Lbs pattern. Under Kgs the value passes through, and
        /// under any other unit it is divided by the same coefficient, so a stored 200 reads as 200
        /// / c.
        /// </summary>
        public int MaleActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? MaleActualWeight : MaleActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        /// <summary>
        /// The standard-weight estimate for the group is head count times per-person weight, so 3
        /// men at 80 gives 240. It is computed from counts, whereas the ...ActualWeight values are
        /// entered.
        /// </summary>
        public int MaleAverageWeight
        {
            get { return (MaleCount * AverageMaleWeight).ToNullSafeInt(); }
        }

        public int MaleAverageWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (MaleAverageWeight * Constants.LbsToKgsCoefficient) : MaleAverageWeight).ToNullSafeInt(); }
        }

        public int MaleAverageWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? MaleAverageWeight : MaleAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        public int FemaleCount
        {
            get { return _femaleCount; }
            set { _femaleCount = value; }
        }

        public int FemaleActualWeight
        {
            get { return _femaleActualWeight; }
            set { _femaleActualWeight = value; }
        }

        public int FemaleActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (FemaleActualWeight * Constants.LbsToKgsCoefficient) : FemaleActualWeight).ToNullSafeInt(); }
        }

        public int FemaleActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? FemaleActualWeight : FemaleActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        public int FemaleAverageWeight
        {
            get { return (FemaleCount * AverageFemaleWeight).ToNullSafeInt(); }
        }

        public int FemaleAverageWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (FemaleAverageWeight * Constants.LbsToKgsCoefficient) : FemaleAverageWeight).ToNullSafeInt(); }
        }

        public int FemaleAverageWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? FemaleAverageWeight : FemaleAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        /// <summary>
        /// The adult figures add the male and female stored values first and convert the sum once,
        /// rather than adding the converted parts.
        /// </summary>
        public int AdultsCount
        {
            get { return MaleCount + FemaleCount; }
        }

        public int AdultsActualWeight
        {
            get { return MaleActualWeight + FemaleActualWeight; }
        }

        public int AdultsActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (AdultsActualWeight * Constants.LbsToKgsCoefficient) : AdultsActualWeight).ToNullSafeInt(); }
        }

        public int AdultsActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? AdultsActualWeight : AdultsActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        public int AdultsAverageWeight
        {
            get { return MaleAverageWeight + FemaleAverageWeight; }
        }

        public int AdultsAverageWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (AdultsAverageWeight * Constants.LbsToKgsCoefficient) : AdultsAverageWeight).ToNullSafeInt(); }
        }

        public int AdultsAverageWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? AdultsAverageWeight : AdultsAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        public int ChildrenCount
        {
            get { return _childrenCount; }
            set { _childrenCount = value; }
        }

        public int ChildrenActualWeight
        {
            get { return _childrenActualWeight; }
            set { _childrenActualWeight = value; }
        }

        public int ChildrenActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (ChildrenActualWeight * Constants.LbsToKgsCoefficient) : ChildrenActualWeight).ToNullSafeInt(); }
        }

        public int ChildrenActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? ChildrenActualWeight : ChildrenActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        /// <summary>
        /// Children use AverageChildWeight in the same way, so 2 children at 35 gives 70.
        /// </summary>
        public int ChildrenAverageWeight
        {
            get { return (ChildrenCount * AverageChildWeight).ToNullSafeInt(); }
        }

        public int ChildrenAverageWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (ChildrenAverageWeight * Constants.LbsToKgsCoefficient) : ChildrenAverageWeight).ToNullSafeInt(); }
        }

        public int ChildrenAverageWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? ChildrenAverageWeight : ChildrenAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        /// <summary>
        /// Infants are split by whether they occupy a seat. Neither kind has a standard weight, so
        /// only counts and actual weights exist for them.
        /// </summary>
        public int InfantsWithSeatCount
        {
            get { return _infantsWithSeatCount; }
            set { _infantsWithSeatCount = value; }
        }

        public int InfantsWithSeatActualWeight
        {
            get { return _infantsWithSeatActualWeight; }
            set { _infantsWithSeatActualWeight = value; }
        }

        public int InfantsWithSeatActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (InfantsWithSeatActualWeight * Constants.LbsToKgsCoefficient) : InfantsWithSeatActualWeight).ToNullSafeInt(); }
        }

        public int InfantsWithSeatActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? InfantsWithSeatActualWeight : InfantsWithSeatActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        public int InfantsWithParentCount
        {
            get { return _infantsWithParentCount; }
            set { _infantsWithParentCount = value; }
        }

        public int InfantsWithParentActualWeight
        {
            get { return _infantsWithParentActualWeight; }
            set { _infantsWithParentActualWeight = value; }
        }

        public int InfantsWithParentActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (InfantsWithParentActualWeight * Constants.LbsToKgsCoefficient) : InfantsWithParentActualWeight).ToNullSafeInt(); }
        }

        public int InfantsWithParentActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? InfantsWithParentActualWeight : InfantsWithParentActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        /// <summary>
        /// Sums both infant kinds, and the all-passenger figures further down use these sums.
        /// </summary>
        public int TotalInfantsCount
        {
            get { return InfantsWithSeatCount + InfantsWithParentCount; }
        }

        public int TotalInfantsActualWeight
        {
            get { return InfantsWithSeatActualWeight + InfantsWithParentActualWeight; }
        }

        public int TotalInfantsActualWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalInfantsActualWeight * Constants.LbsToKgsCoefficient) : TotalInfantsActualWeight).ToNullSafeInt();
            }
        }

        public int TotalInfantsActualWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalInfantsActualWeight : TotalInfantsActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        /// <summary>
        /// The seated figures leave out infants travelling with a parent. For 2 adults, 1 child, 1
        /// seated infant and 1 lap infant this count is 4, while TotalPassengersCount gives 5.
        /// </summary>
        public int TotalPassengersWithSeatCount
        {
            get { return AdultsCount + ChildrenCount + InfantsWithSeatCount; }
        }

        public int TotalPassengersWithSeatActualWeight
        {
            get { return AdultsActualWeight + ChildrenActualWeight + InfantsWithSeatActualWeight; }
        }

        public int TotalPassengersWithSeatActualWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalPassengersWithSeatActualWeight * Constants.LbsToKgsCoefficient) : TotalPassengersWithSeatActualWeight).ToNullSafeInt();
            }
        }

        public int TotalPassengersWithSeatActualWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalPassengersWithSeatActualWeight : TotalPassengersWithSeatActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        /// <summary>
        /// Adults and children contribute count times standard weight here, but seated infants
        /// contribute their entered actual weight because infants have no standard. With an adult
        /// standard of 240, a child standard of 70 and a seated-infant actual of 9, the result is
        /// 319.
        /// </summary>
        public int TotalPassengersWithSeatAverageWeight
        {
            get
            {
                return AdultsAverageWeight + ChildrenAverageWeight + InfantsWithSeatActualWeight;
            }
        }

        public int TotalPassengersWithSeatAverageWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalPassengersWithSeatAverageWeight * Constants.LbsToKgsCoefficient) : TotalPassengersWithSeatAverageWeight).ToNullSafeInt();
            }
        }

        public int TotalPassengersWithSeatAverageWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalPassengersWithSeatAverageWeight : TotalPassengersWithSeatAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        /// <summary>
        /// Counts every category, including infants travelling with a parent.
        /// </summary>
        public int TotalPassengersCount
        {
            get { return AdultsCount + ChildrenCount + TotalInfantsCount; }
        }

        /// <summary>
        /// True when any category has a positive count, even when only lap infants are present;
        /// weights are not consulted.
        /// </summary>
        public bool HasPassengers
        {
            get { return TotalPassengersCount > 0; }
        }

        public int TotalPassengersActualWeight
        {
            get { return AdultsActualWeight + ChildrenActualWeight + TotalInfantsActualWeight; }
        }

        public int TotalPassengersActualWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalPassengersActualWeight * Constants.LbsToKgsCoefficient) : TotalPassengersActualWeight).ToNullSafeInt();
            }
        }

        public int TotalPassengersActualWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalPassengersActualWeight : TotalPassengersActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        /// <summary>
        /// Uses the same mix as the seated figure but adds the actual weights of both infant kinds,
        /// so 240 + 70 + (9 + 6) gives 325.
        /// </summary>
        public int TotalPassengersAverageWeight
        {
            get
            {
                return AdultsAverageWeight + ChildrenAverageWeight + TotalInfantsActualWeight;
            }
        }

        public int TotalPassengersAverageWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalPassengersAverageWeight * Constants.LbsToKgsCoefficient) : TotalPassengersAverageWeight).ToNullSafeInt();
            }
        }

        public int TotalPassengersAverageWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalPassengersAverageWeight : TotalPassengersAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        public int CarryOnBagsCount
        {
            get { return _carryOnBagsCount; }
            set { _carryOnBagsCount = value; }
        }

        public int CarryOnBagsActualWeight
        {
            get { return _carryOnBagsActualWeight; }
            set { _carryOnBagsActualWeight = value; }
        }

        public int CarryOnBagsActualWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (CarryOnBagsActualWeight * Constants.LbsToKgsCoefficient) : CarryOnBagsActualWeight).ToNullSafeInt(); }
        }

        public int CarryOnBagsActualWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? CarryOnBagsActualWeight : CarryOnBagsActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        public int CarryOnBagsAverageWeight
        {
            get { return _carryOnBagsAverageWeight; }
            set { _carryOnBagsAverageWeight = value; }
        }

        public int CarryOnBagsAverageWeightLbs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? (CarryOnBagsAverageWeight * Constants.LbsToKgsCoefficient) : CarryOnBagsAverageWeight).ToNullSafeInt(); }
        }

        public int CarryOnBagsAverageWeightKgs
        {
            get { return (WeightUnits == WeightUnit.Kgs ? CarryOnBagsAverageWeight : CarryOnBagsAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt(); }
        }

        /// <summary>
        /// The zone's actual total is the actual weight of all passengers plus the bags' actual
        /// weight, and the conversions below again convert this sum once.
        /// </summary>
        public int TotalCabinZoneActualWeight
        {
            get { return TotalPassengersActualWeight + CarryOnBagsActualWeight; }
        }

        public int TotalCabinZoneActualWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalCabinZoneActualWeight * Constants.LbsToKgsCoefficient) : TotalCabinZoneActualWeight).ToNullSafeInt();
            }
        }

        public int TotalCabinZoneActualWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalCabinZoneActualWeight : TotalCabinZoneActualWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        /// <summary>
        /// The standard-basis zone total is the passenger standard figure, which already includes
        /// the infants' actual weight, plus the stored bag figure, so 325 + 40 gives 365.
        /// </summary>
        public int TotalCabinZoneAverageWeight
        {
            get
            {
                return TotalPassengersAverageWeight + CarryOnBagsAverageWeight;
            }
        }

        public int TotalCabinZoneAverageWeightLbs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ?
                    (TotalCabinZoneAverageWeight * Constants.LbsToKgsCoefficient) : TotalCabinZoneAverageWeight).ToNullSafeInt();
            }
        }

        public int TotalCabinZoneAverageWeightKgs
        {
            get
            {
                return (WeightUnits == WeightUnit.Kgs ? TotalCabinZoneAverageWeight : TotalCabinZoneAverageWeight / Constants.LbsToKgsCoefficient).ToNullSafeInt();
            }
        }

        /// <summary>
        /// Returns "Zone: " followed by Name, so a null or empty name leaves only the prefix.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Zone: {0}", Name);
        }
    }
}
