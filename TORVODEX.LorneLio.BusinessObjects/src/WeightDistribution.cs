/*
 * Holds the weights and counts for one flight segment and derives the payload figures from them.
 * Callers fill in counts, summed actual weights, per-person averages and bag loads through the
 * setters. Every other property is computed fresh on each read from those stored values, so
 * results always match the latest assignments and no recalculation or call order is needed. There
 * are two parallel families. "Actual" totals add up the supplied weights, while "Average" totals
 * multiply counts by standard per-person averages, with infants and cargo carried in as actual
 * weights in both. Totals build upward from adults, children and infants to passengers, then
 * cabin, belly and overall payload, with optional per-passenger padding, and each has Lbs and Kgs
 * variants converted according to FlightWeightUnits.
 */
using System;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Plain holder with derived totals. No setter validates or cross-checks its value, so stored
    /// counts and weights may disagree with each other and the derived properties will still
    /// combine them as given.
    /// </summary>
    public class WeightDistribution
    {
        #region PRIVATE Fields

        private System.Guid _flightID;
        private byte _flightSegmentNo;
        private string _carrierCode;
        private string _flightNo;
        private string _destination;
        private string _tailNo;
        private int _aircraftCapacity;
        private WeightUnit _carrierWeightUnits;
        /// <summary>
        /// Unit in which every stored weight of this object is taken to be. The Lbs and Kgs
        /// properties only test it against WeightUnit.Kgs, so None (the constructor's default) or
        /// any other value makes them treat the stored numbers as pounds.
        /// </summary>
        private WeightUnit _flightWeightUnits;        
        private WeightType _passengerWeightType;
        /// <summary>
        /// Standard per-person weight. Besides male passengers, TotalCrewMembersAverageWeight
        /// multiplies the crew count by this same value, so changing it moves both estimates.
        /// </summary>
        private int _averageMaleWeight;
        private int _averageFemaleWeight;
        private int _averageChildWeight;
        /// <summary>
        /// Extra weight per passenger, used only by the WithPadded totals. It is multiplied by
        /// TotalPassengersCount, which includes infants; crew receive no padding.
        /// </summary>
        private int _passengerPaddedWeight;
        private WeightType _bagWeightType;
        private int _averageHeavyBagWeight;
        private LifBagWeightCoefficientType _lifBagWeightCoefficientType;
        private decimal _lifBagAverageWeight;
        private int _totalMaleCount;
        /// <summary>
        /// Sum of the male passengers' weights as supplied, not a per-person figure. The Actual
        /// totals add such sums directly, while the Average totals ignore them and use count times
        /// average instead.
        /// </summary>
        private int _totalMaleActualWeight;
        private int _totalFemaleCount;
        private int _totalFemaleActualWeight;
        private int _totalChildrenCount;
        private int _totalChildrenActualWeight;
        /// <summary>
        /// Infants come in three separate groups whose counts and weights are summed into the
        /// infant totals. Only the with-seat group also counts towards passengers with a seat.
        /// </summary>
        private int _infantsWithSeatCount;
        private int _infantsWithSeatActualWeight;
        private int _infantsWithParentCount;
        private int _infantsWithParentActualWeight;
        private int _infantsWithoutSeatOrParentCount;
        private int _infantsWithoutSeatOrParentActualWeight;
        private int _totalCrewMembersCount;
        private int _totalCrewMembersActualWeight;
        /// <summary>
        /// Check-in and boarding counts are stored alongside the totals but do not enter any weight
        /// or count computed here, so they need not agree with TotalPassengersCount.
        /// </summary>
        private int _checkedInPassengersCount;
        private int _notCheckedInPassengersCount;
        private int _onBoardPassengersCount;
        private int _notOnBoardPassengersCount;

        /// <summary>
        /// Created empty by the constructor but may be set to null. HasCabinZoneBreakdown covers
        /// both cases, so callers can check it before reading the breakdown.
        /// </summary>
        private AircraftCabinZones _cabinZoneBreakdown;

        /// <summary>
        /// Seven bag loads. The first six are combined by CheckedBagsLoad into the belly payload;
        /// carry-on bags go into the cabin payload instead.
        /// </summary>
        private BagLoad _checkedStandardBagsLoad;
        private BagLoad _checkedHeavyBagsLoad;
        private BagLoad _miscellaneousStandardBagsLoad;
        private BagLoad _miscellaneousHeavyBagsLoad;
        private BagLoad _gateCheckedStandardBagsLoad;
        private BagLoad _gateCheckedHeavyBagsLoad;
        private BagLoad _carryOnBagsLoad;

        private AircraftLoads _aircraftLoadBreakdown;
        /// <summary>
        /// Cargo weight enters both the actual and the average belly totals as the same figure,
        /// since cargo has no count-times-average form.
        /// </summary>
        private int _totalCargoLoad;
        private int _upliftFuelLoad;
        private int _totalFuelLoad;
        private int _remainingFuelLoad;

        #endregion PRIVATE Fields

        #region PUBLIC Properties

        /// <summary>
        /// Defaults: text fields become empty strings rather than null, the segment number becomes
        /// 1, both weight types become Fixed and both units None. Every bag load and breakdown
        /// object is created, so the null checks in the derived properties reach real instances
        /// until a caller assigns null.
        /// </summary>
        public WeightDistribution() 
        {
            this._flightID = System.Guid.Empty;
            this._flightSegmentNo = 1;
            this._carrierCode = String.Empty;
            this._flightNo = String.Empty;
            this._destination = String.Empty;
            this._tailNo = String.Empty;
            this._aircraftCapacity = 0;
            this._carrierWeightUnits = WeightUnit.None;
            this._flightWeightUnits = WeightUnit.None;
            this._passengerWeightType = WeightType.Fixed;
            this._averageMaleWeight = 0;
            this._averageFemaleWeight = 0;
            this._averageChildWeight = 0;
            this._passengerPaddedWeight = 0;
            this._bagWeightType = WeightType.Fixed;
            this._averageHeavyBagWeight = 0;
            this._lifBagWeightCoefficientType = LifBagWeightCoefficientType.None;
            this._lifBagAverageWeight = 0.0M;
            this._totalMaleCount = 0;
            this._totalMaleActualWeight = 0;
            this._totalFemaleCount = 0;
            this._totalFemaleActualWeight = 0;
            this._totalChildrenCount = 0;
            this._totalChildrenActualWeight = 0;
            this._infantsWithSeatCount = 0;
            this._infantsWithSeatActualWeight = 0;
            this._infantsWithParentCount = 0;
            this._infantsWithParentActualWeight = 0;
            this._infantsWithoutSeatOrParentCount = 0;
            this._infantsWithoutSeatOrParentActualWeight = 0;
            this._totalCrewMembersCount = 0;
            this._totalCrewMembersActualWeight = 0;
            this._checkedInPassengersCount = 0;
            this._notCheckedInPassengersCount = 0;
            this._onBoardPassengersCount = 0;
            this._notOnBoardPassengersCount = 0;
            this._totalCargoLoad = 0;
            this._upliftFuelLoad = 0;
            this._totalFuelLoad = 0;
            this._remainingFuelLoad = 0;
            this._cabinZoneBreakdown = new AircraftCabinZones();
            this._checkedStandardBagsLoad = new BagLoad();
            this._checkedHeavyBagsLoad = new BagLoad();
            this._miscellaneousStandardBagsLoad = new BagLoad();
            this._miscellaneousHeavyBagsLoad = new BagLoad();
            this._gateCheckedStandardBagsLoad = new BagLoad();
            this._gateCheckedHeavyBagsLoad = new BagLoad();
            this._carryOnBagsLoad = new BagLoad();
            this._aircraftLoadBreakdown = new AircraftLoads();
        }

        public System.Guid FlightID 
        { 
            get { return this._flightID; } 
            set { this._flightID = value; }
        }

        public byte FlightSegmentNo 
        { 
            get { return this._flightSegmentNo; } 
            set { this._flightSegmentNo = value; }
        }

        public string CarrierCode 
        { 
            get { return this._carrierCode; } 
            set { this._carrierCode = value; }
        }

        public string FlightNo 
        { 
            get { return this._flightNo; } 
            set { this._flightNo = value; }
        }

        public string Destination 
        {
            get { return this._destination; }
            set { this._destination = value; }
        }

        public string TailNo 
        {
            get { return this._tailNo; }
            set { this._tailNo = value; }
        }

        /// <summary>
        /// No property here compares passenger counts against this capacity.
        /// </summary>
        public int AircraftCapacity 
        { 
            get { return this._aircraftCapacity; } 
            set { this._aircraftCapacity = value; }
        }

        public WeightUnit CarrierWeightUnits 
        { 
            get { return this._carrierWeightUnits; } 
            set { this._carrierWeightUnits = value; }
        }

        public WeightUnit FlightWeightUnits 
        { 
            get { return this._flightWeightUnits; } 
            set { this._flightWeightUnits = value; }        
        }

        public WeightType PassengerWeightType 
        { 
            get { return this._passengerWeightType; } 
            set { this._passengerWeightType = value; }
        }

        public int AverageMaleWeight 
        { 
            get { return this._averageMaleWeight; } 
            set { this._averageMaleWeight = value; }
        }

        public int AverageFemaleWeight 
        { 
            get { return this._averageFemaleWeight; } 
            set { this._averageFemaleWeight = value; }
        }

        public int AverageChildWeight 
        { 
            get { return this._averageChildWeight; } 
            set { this._averageChildWeight = value; }
        }

        public int PassengerPaddedWeight 
        { 
            get { return this._passengerPaddedWeight; }
            set { this._passengerPaddedWeight = value; } 
        }

        public WeightType BagWeightType 
        { 
            get { return this._bagWeightType; } 
            set { this._bagWeightType = value; }
        }

        public int AverageHeavyBagWeight 
        {
            get { return this._averageHeavyBagWeight; }
            set { this._averageHeavyBagWeight = value; } 
        }

        public LifBagWeightCoefficientType LifBagWeightCoefficientType 
        { 
            get { return this._lifBagWeightCoefficientType; } 
            set { this._lifBagWeightCoefficientType = value; }
        }

        public decimal LifBagAverageWeight 
        { 
            get { return this._lifBagAverageWeight; } 
            set { this._lifBagAverageWeight = value; }
        }

        public int TotalMaleCount 
        { 
            get { return this._totalMaleCount; } 
            set { this._totalMaleCount = value; }
        }

        public int TotalMaleActualWeight 
        { 
            get { return this._totalMaleActualWeight; } 
            set { this._totalMaleActualWeight = value; }
        }

        /// <summary>
        /// Conversion pattern shared by every Lbs property. When the flight is in Kgs, the stored
        /// int is multiplied by Constants.LbsToKgsCoefficient taken as a decimal; otherwise it is
        /// returned as is. Either result passes through ToNullSafeInt to come back as an int.
        /// </summary>
        public int TotalMaleActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalMaleActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalMaleActualWeight).ToNullSafeInt(); }
        }

        public int TotalMaleActualWeightKgs
        {
            // Mirror pattern used by every Kgs property. A Kgs flight returns the stored value
            // unchanged; any other unit divides it by the same coefficient in decimal arithmetic,
            // so the quotient keeps its fraction until ToNullSafeInt turns it into an int.
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalMaleActualWeight : (this.TotalMaleActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalMaleAverageWeight 
        { 
            // Standard-weight estimate: count times AverageMaleWeight, independent of the actual
            // weights. For example, 40 men at an average of 190 give 7600. Both operands are int,
            // so the product is formed in int before ToNullSafeInt.
            get { return (this.TotalMaleCount * this.AverageMaleWeight).ToNullSafeInt(); }            
        }

        public int TotalMaleAverageWeightLbs
        {
            // Converts the count-times-average estimate, not the supplied sum, so this and
            // TotalMaleActualWeightLbs can differ even when both use the same unit.
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalMaleAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalMaleAverageWeight).ToNullSafeInt(); }
        }

        public int TotalMaleAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalMaleAverageWeight : (this.TotalMaleAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalFemaleCount 
        { 
            get { return this._totalFemaleCount; } 
            set { this._totalFemaleCount = value; }
        }

        public int TotalFemaleActualWeight 
        { 
            get { return this._totalFemaleActualWeight; } 
            set { this._totalFemaleActualWeight = value; }
        }

        public int TotalFemaleActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalFemaleActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalFemaleActualWeight).ToNullSafeInt(); }
        }

        public int TotalFemaleActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalFemaleActualWeight : (this.TotalFemaleActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalFemaleAverageWeight 
        { 
            // Same count-times-average rule as for men, using AverageFemaleWeight; 30 women at 150
            // give 4500.
            get { return (this.TotalFemaleCount * this.AverageFemaleWeight).ToNullSafeInt(); }            
        }

        public int TotalFemaleAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalFemaleAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalFemaleAverageWeight).ToNullSafeInt(); }
        }

        public int TotalFemaleAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalFemaleAverageWeight : (this.TotalFemaleAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalAdultsCount 
        { 
            // Adults are men plus women only; children and infants are kept in their own totals.
            get { return (this.TotalMaleCount + this.TotalFemaleCount); }            
        }

        public int TotalAdultsActualWeight 
        { 
            get { return (this.TotalMaleActualWeight + this.TotalFemaleActualWeight); }
        }

        public int TotalAdultsActualWeightLbs
        {
            // Converts the already summed int, so the coefficient and the int conversion apply
            // once to the total rather than to each part. The result can therefore differ by
            // rounding from adding the male and female Lbs figures.
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalAdultsActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalAdultsActualWeight).ToNullSafeInt(); }
        }

        public int TotalAdultsActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalAdultsActualWeight : (this.TotalAdultsActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalAdultsAverageWeight 
        { 
            // Sum of the two standard-weight estimates; with the figures above, 7600 + 4500 =
            // 12100.
            get { return (this.TotalMaleAverageWeight + this.TotalFemaleAverageWeight); }            
        }

        public int TotalAdultsAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalAdultsAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalAdultsAverageWeight).ToNullSafeInt(); }
        }

        public int TotalAdultsAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalAdultsAverageWeight : (this.TotalAdultsAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalChildrenCount 
        { 
            get { return this._totalChildrenCount; } 
            set { this._totalChildrenCount = value; }
        }

        public int TotalChildrenActualWeight 
        { 
            get { return this._totalChildrenActualWeight; }
            set { this._totalChildrenActualWeight = value; } 
        }

        public int TotalChildrenActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalChildrenActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalChildrenActualWeight).ToNullSafeInt(); }
        }

        public int TotalChildrenActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalChildrenActualWeight : (this.TotalChildrenActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalChildrenAverageWeight 
        { 
            // Children use their own AverageChildWeight; 10 children at 80 give 800.
            get { return (this.TotalChildrenCount * this.AverageChildWeight).ToNullSafeInt(); }            
        }

        public int TotalChildrenAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalChildrenAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalChildrenAverageWeight).ToNullSafeInt(); }
        }

        public int TotalChildrenAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalChildrenAverageWeight : (this.TotalChildrenAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int InfantsWithSeatCount 
        { 
            get { return this._infantsWithSeatCount; } 
            set { this._infantsWithSeatCount = value; }
        }

        public int InfantsWithSeatActualWeight 
        { 
            get { return this._infantsWithSeatActualWeight; } 
            set { this._infantsWithSeatActualWeight = value; }
        }

        public int InfantsWithSeatActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.InfantsWithSeatActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.InfantsWithSeatActualWeight).ToNullSafeInt(); }
        }

        public int InfantsWithSeatActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.InfantsWithSeatActualWeight : (this.InfantsWithSeatActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int InfantsWithParentCount 
        { 
            get { return this._infantsWithParentCount; } 
            set { this._infantsWithParentCount = value; }
        }

        public int InfantsWithParentActualWeight 
        { 
            get { return this._infantsWithParentActualWeight; } 
            set { this._infantsWithParentActualWeight = value; }
        }

        public int InfantsWithParentActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.InfantsWithParentActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.InfantsWithParentActualWeight).ToNullSafeInt(); }
        }

        public int InfantsWithParentActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.InfantsWithParentActualWeight : (this.InfantsWithParentActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int InfantsWithoutSeatOrParentCount 
        { 
            get { return this._infantsWithoutSeatOrParentCount; } 
            set { this._infantsWithoutSeatOrParentCount = value; }
        }

        public int InfantsWithoutSeatOrParentActualWeight 
        { 
            get { return this._infantsWithoutSeatOrParentActualWeight; } 
            set { this._infantsWithoutSeatOrParentActualWeight = value; }
        }

        public int InfantsWithoutSeatOrParentActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.InfantsWithoutSeatOrParentActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.InfantsWithoutSeatOrParentActualWeight).ToNullSafeInt(); }
        }

        public int InfantsWithoutSeatOrParentActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.InfantsWithoutSeatOrParentActualWeight : (this.InfantsWithoutSeatOrParentActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalInfantsCount 
        { 
            // Sum of the three infant groups, each counted once.
            get { return (this.InfantsWithSeatCount + this.InfantsWithParentCount + this.InfantsWithoutSeatOrParentCount); }            
        }

        public int TotalInfantsActualWeight 
        { 
            get { return (this.InfantsWithSeatActualWeight + this.InfantsWithParentActualWeight + this.InfantsWithoutSeatOrParentActualWeight); }
        }

        /// <summary>
        /// Converts TotalInfantsActualWeight, the summed weight of all three infant groups.
        /// </summary>
        public int TotalInfantsCountActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalInfantsActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalInfantsActualWeight).ToNullSafeInt(); }
        }

        public int TotalInfantsCountActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalInfantsActualWeight : (this.TotalInfantsActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPassengersWithSeatCount 
        { 
            // Counts those occupying seats: adults, children, and only the infants with a seat.
            // Infants with a parent, or without seat or parent, are left out.
            get { return (this.TotalAdultsCount + this.TotalChildrenCount + this.InfantsWithSeatCount); }            
        }

        public int TotalPassengersWithSeatActualWeight 
        { 
            get { return (this.TotalAdultsActualWeight + this.TotalChildrenActualWeight + this.InfantsWithSeatActualWeight); }
        }

        public int TotalPassengersWithSeatActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPassengersWithSeatActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPassengersWithSeatActualWeight).ToNullSafeInt(); }
        }

        public int TotalPassengersWithSeatActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPassengersWithSeatActualWeight : (this.TotalPassengersWithSeatActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPassengersWithSeatAverageWeight 
        { 
            // No average infant weight exists, so seated infants enter this estimate with their
            // actual weight. For example, 12100 for adults + 800 for children + 25 for seated
            // infants = 12925.
            get { return (this.TotalAdultsAverageWeight + this.TotalChildrenAverageWeight + this.InfantsWithSeatActualWeight); }            
        }

        public int TotalPassengersWithSeatAverageWeightLbs
        {
            // Converts the whole seated estimate, seated infants included, in a single step.
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPassengersWithSeatAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPassengersWithSeatAverageWeight).ToNullSafeInt(); }
        }

        public int TotalPassengersWithSeatAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPassengersWithSeatAverageWeight : (this.TotalPassengersWithSeatAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }        

        public int TotalPassengersCount 
        { 
            // All passengers including every infant group. This is the count the padded totals
            // multiply by PassengerPaddedWeight.
            get { return (this.TotalAdultsCount + this.TotalChildrenCount + this.TotalInfantsCount); }            
        }

        public int TotalPassengersActualWeight 
        { 
            get { return (this.TotalAdultsActualWeight + this.TotalChildrenActualWeight + this.TotalInfantsActualWeight); }
        }

        /// <summary>
        /// Lbs figure of TotalPassengersActualWeight, the summed actual weight of all passengers.
        /// </summary>
        public int TotalPassengersWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPassengersActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPassengersActualWeight).ToNullSafeInt(); }
        }

        public int TotalPassengersWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPassengersActualWeight : (this.TotalPassengersActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPassengersAverageWeight 
        { 
            // Estimate for all passengers: standard weights for adults and children plus the
            // actual weight of all three infant groups.
            get { return (this.TotalAdultsAverageWeight + this.TotalChildrenAverageWeight + this.TotalInfantsActualWeight); }            
        }

        public int TotalPassengersAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPassengersAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPassengersAverageWeight).ToNullSafeInt(); }
        }

        public int TotalPassengersAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPassengersAverageWeight : (this.TotalPassengersAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int AveragePassengerWeight
        {
            // Mean actual weight per non-infant passenger: infant weight and infant count are
            // removed from the totals before dividing. Both operands are int, so the division
            // truncates; 575 over 3 non-infant passengers gives 191. With no non-infant passengers
            // the guard returns 0 instead of dividing by zero.
            get { return this.TotalPassengersCount - this.TotalInfantsCount > 0 ? ((this.TotalPassengersActualWeight - this.TotalInfantsActualWeight) / (this.TotalPassengersCount - this.TotalInfantsCount)).ToNullSafeInt() : 0; }
        }

        public int AveragePassengerWithoutInfantsWeightLbs
        {
            // Unlike the other unit properties, this converts an already truncated int mean, so
            // both the Lbs and the Kgs figure inherit that truncation.
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.AveragePassengerWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.AveragePassengerWeight).ToNullSafeInt(); }
        }

        public int AveragePassengerWithoutInfantsWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.AveragePassengerWeight : (this.AveragePassengerWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalCrewMembersCount 
        { 
            get { return this._totalCrewMembersCount; } 
            set { this._totalCrewMembersCount = value; }
        }

        public int TotalCrewMembersActualWeight 
        { 
            get { return this._totalCrewMembersActualWeight; } 
            set { this._totalCrewMembersActualWeight = value; }
        }

        public int TotalCrewMembersActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalCrewMembersActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalCrewMembersActualWeight).ToNullSafeInt(); }
        }

        public int TotalCrewMembersActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalCrewMembersActualWeight : (this.TotalCrewMembersActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalCrewMembersAverageWeight 
        { 
            // Crew have no average of their own here: each member is counted at AverageMaleWeight,
            // so 4 crew at 190 give 760.
            get { return (this.TotalCrewMembersCount * this.AverageMaleWeight).ToNullSafeInt(); }            
        }

        public int TotalCrewMembersAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalCrewMembersAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalCrewMembersAverageWeight).ToNullSafeInt(); }
        }

        public int TotalCrewMembersAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalCrewMembersAverageWeight : (this.TotalCrewMembersAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int CheckedInPassengersCount 
        { 
            get { return this._checkedInPassengersCount; } 
            set { this._checkedInPassengersCount = value; }
        }

        public int NotCheckedInPassengersCount 
        { 
            get { return this._notCheckedInPassengersCount; } 
            set { this._notCheckedInPassengersCount = value; }
        }

        public int OnBoardPassengersCount 
        { 
            get { return this._onBoardPassengersCount; } 
            set { this._onBoardPassengersCount = value; }
        }

        public int NotOnBoardPassengersCount 
        { 
            get { return this._notOnBoardPassengersCount; } 
            set { this._notOnBoardPassengersCount = value; }
        }

        public AircraftCabinZones CabinZoneBreakdown 
        {
            get { return this._cabinZoneBreakdown; }
            set { this._cabinZoneBreakdown = value; }
        }

        public bool HasCabinZoneBreakdown 
        { 
            // False both when the breakdown was set to null and when it holds no items, so this
            // single flag guards any iteration.
            get { return (this._cabinZoneBreakdown != null && this._cabinZoneBreakdown.Count > 0); }
        }

        public BagLoad CheckedStandardBagsLoad 
        { 
            get { return this._checkedStandardBagsLoad; } 
            set { this._checkedStandardBagsLoad = value; }
        }

        public BagLoad CheckedHeavyBagsLoad 
        { 
            get { return this._checkedHeavyBagsLoad; } 
            set { this._checkedHeavyBagsLoad = value; }
        }

        public BagLoad MiscellaneousStandardBagsLoad 
        { 
            get { return this._miscellaneousStandardBagsLoad; } 
            set { this._miscellaneousStandardBagsLoad = value; }
        }

        public BagLoad MiscellaneousHeavyBagsLoad 
        { 
            get { return this._miscellaneousHeavyBagsLoad; } 
            set { this._miscellaneousHeavyBagsLoad = value; }
        }

        public BagLoad GateCheckedStandardBagsLoad 
        { 
            get { return this._gateCheckedStandardBagsLoad; } 
            set { this._gateCheckedStandardBagsLoad = value; }
        }

        public BagLoad GateCheckedHeavyBagsLoad 
        { 
            get { return this._gateCheckedHeavyBagsLoad; } 
            set { this._gateCheckedHeavyBagsLoad = value; }
        }

        /// <summary>
        /// Builds a new BagLoad on every read from the six stored loads, skipping carry-on bags.
        /// Changing properties on the returned object alters nothing stored here. Each read sums
        /// the current loads again, so the result follows later assignments.
        /// </summary>
        public BagLoad CheckedBagsLoad 
        { 
            get 
            {
                BagLoad checkedBagsLoad = new BagLoad();
                // Each load adds 0 when null, so any of the six may be assigned null without
                // breaking the sum. For example, 120 checked standard and 15 checked heavy bags
                // with the rest empty give 135.
                checkedBagsLoad.BagsCount = (
                    (this.CheckedStandardBagsLoad != null ? this.CheckedStandardBagsLoad.BagsCount : 0) +
                    (this.CheckedHeavyBagsLoad != null ? this.CheckedHeavyBagsLoad.BagsCount : 0) +
                    (this.MiscellaneousStandardBagsLoad != null ? this.MiscellaneousStandardBagsLoad.BagsCount : 0) +
                    (this.MiscellaneousHeavyBagsLoad != null ? this.MiscellaneousHeavyBagsLoad.BagsCount : 0) +
                    (this.GateCheckedStandardBagsLoad != null ? this.GateCheckedStandardBagsLoad.BagsCount : 0) +
                    (this.GateCheckedHeavyBagsLoad != null ? this.GateCheckedHeavyBagsLoad.BagsCount : 0)
                    );
                // Actual weights are summed with the same null handling as the counts.
                checkedBagsLoad.BagsActualWeight = (
                    (this.CheckedStandardBagsLoad != null ? this.CheckedStandardBagsLoad.BagsActualWeight : 0) +
                    (this.CheckedHeavyBagsLoad != null ? this.CheckedHeavyBagsLoad.BagsActualWeight : 0) +
                    (this.MiscellaneousStandardBagsLoad != null ? this.MiscellaneousStandardBagsLoad.BagsActualWeight : 0) +
                    (this.MiscellaneousHeavyBagsLoad != null ? this.MiscellaneousHeavyBagsLoad.BagsActualWeight : 0) +
                    (this.GateCheckedStandardBagsLoad != null ? this.GateCheckedStandardBagsLoad.BagsActualWeight : 0) +
                    (this.GateCheckedHeavyBagsLoad != null ? this.GateCheckedHeavyBagsLoad.BagsActualWeight : 0)
                    );
                // Each BagLoad supplies its own BagsAverageWeight, and the six are summed like the
                // counts.
                checkedBagsLoad.BagsAverageWeight = (
                    (this.CheckedStandardBagsLoad != null ? this.CheckedStandardBagsLoad.BagsAverageWeight : 0) +
                    (this.CheckedHeavyBagsLoad != null ? this.CheckedHeavyBagsLoad.BagsAverageWeight : 0) +
                    (this.MiscellaneousStandardBagsLoad != null ? this.MiscellaneousStandardBagsLoad.BagsAverageWeight : 0) +
                    (this.MiscellaneousHeavyBagsLoad != null ? this.MiscellaneousHeavyBagsLoad.BagsAverageWeight : 0) +
                    (this.GateCheckedStandardBagsLoad != null ? this.GateCheckedStandardBagsLoad.BagsAverageWeight : 0) +
                    (this.GateCheckedHeavyBagsLoad != null ? this.GateCheckedHeavyBagsLoad.BagsAverageWeight : 0)
                    );
                return checkedBagsLoad;
            }
        }

        /// <summary>
        /// Carry-on bags stay outside CheckedBagsLoad and enter only the cabin payload totals,
        /// where a null load counts as 0.
        /// </summary>
        public BagLoad CarryOnBagsLoad 
        { 
            get { return this._carryOnBagsLoad; } 
            set { this._carryOnBagsLoad = value; }
        }

        public AircraftLoads AircraftLoadBreakdown 
        {
            // May be set to null; HasAircraftLoadBreakdown reports both null and empty as false.
            get { return this._aircraftLoadBreakdown; }
            set { this._aircraftLoadBreakdown = value; }
        }

        public bool HasAircraftLoadBreakdown 
        { 
            get { return (this._aircraftLoadBreakdown != null && this._aircraftLoadBreakdown.Count > 0); }
        }

        public int TotalCargoLoad 
        { 
            get { return this._totalCargoLoad; } 
            set { this._totalCargoLoad = value; }
        }

        /// <summary>
        /// The fuel figures are stored only; none of the payload totals below add them.
        /// </summary>
        public int UpliftFuelLoad 
        { 
            get { return this._upliftFuelLoad; } 
            set { this._upliftFuelLoad = value; }
        }

        public int TotalFuelLoad 
        { 
            get { return this._totalFuelLoad; } 
            set { this._totalFuelLoad = value; }
        }

        public int RemainingFuelLoad 
        { 
            get { return this._remainingFuelLoad; } 
            set { this._remainingFuelLoad = value; }
        }

        public int TotalCabinPayloadActualWeight 
        { 
            // Cabin payload is the actual weight of passengers plus crew plus carry-on bags, with
            // a null carry-on load counted as 0. For example, 13000 + 700 + 400 = 14100.
            get { return (this.TotalPassengersActualWeight + this.TotalCrewMembersActualWeight + (this.CarryOnBagsLoad != null ? this.CarryOnBagsLoad.BagsActualWeight : 0)); }            
        }

        public int TotalCabinPayloadActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalCabinPayloadActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalCabinPayloadActualWeight).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalCabinPayloadActualWeight : (this.TotalCabinPayloadActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadAverageWeight 
        { 
            // Average cabin payload combines the passenger and crew estimates with the carry-on
            // load's own BagsAverageWeight.
            get { return (this.TotalPassengersAverageWeight + this.TotalCrewMembersAverageWeight + (this.CarryOnBagsLoad != null ? this.CarryOnBagsLoad.BagsAverageWeight : 0)); }            
        }

        public int TotalCabinPayloadAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalCabinPayloadAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalCabinPayloadAverageWeight).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalCabinPayloadAverageWeight : (this.TotalCabinPayloadAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadWithPaddedActualWeight
        {
            // Adds PassengerPaddedWeight for every passenger, infants included. With 105
            // passengers at 2 each, 14100 becomes 14310.
            get { return (this.TotalCabinPayloadActualWeight + (this.PassengerPaddedWeight * this.TotalPassengersCount)); }
        }

        public int TotalCabinPayloadWithPaddedActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalCabinPayloadWithPaddedActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalCabinPayloadWithPaddedActualWeight).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadWithPaddedActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalCabinPayloadWithPaddedActualWeight : (this.TotalCabinPayloadWithPaddedActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadWithPaddedAverageWeight
        {
            // Same padding term as the actual form, added to the average cabin payload, so the two
            // padded figures differ only by their unpadded bases.
            get { return (this.TotalCabinPayloadAverageWeight + (this.PassengerPaddedWeight * this.TotalPassengersCount)); }
        }

        public int TotalCabinPayloadWithPaddedAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalCabinPayloadWithPaddedAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalCabinPayloadWithPaddedAverageWeight).ToNullSafeInt(); }
        }

        public int TotalCabinPayloadWithPaddedAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalCabinPayloadWithPaddedAverageWeight : (this.TotalCabinPayloadWithPaddedAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalBellyPayloadActualWeight 
        { 
            // Belly payload is the combined checked, miscellaneous and gate-checked bags plus
            // cargo. CheckedBagsLoad is rebuilt for this read and is never null, so no null check
            // is needed here.
            get { return (this.CheckedBagsLoad.BagsActualWeight + this.TotalCargoLoad); }            
        }

        public int TotalBellyPayloadActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalBellyPayloadActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalBellyPayloadActualWeight).ToNullSafeInt(); }
        }

        /// <summary>
        /// Kgs counterpart of TotalBellyPayloadActualWeightLbs; it converts the actual belly
        /// weight.
        /// </summary>
        public int TotalBellyPayloadWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalBellyPayloadActualWeight : (this.TotalBellyPayloadActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalBellyPayloadAverageWeight 
        { 
            // Uses the summed bag average weights but the same TotalCargoLoad as the actual form.
            get { return (this.CheckedBagsLoad.BagsAverageWeight + this.TotalCargoLoad); }            
        }

        public int TotalBellyPayloadAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalBellyPayloadAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalBellyPayloadAverageWeight).ToNullSafeInt(); }
        }

        public int TotalBellyPayloadAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalBellyPayloadAverageWeight : (this.TotalBellyPayloadAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPayloadActualWeight 
        { 
            // Overall payload is cabin plus belly, with neither fuel nor padding included. With
            // the figures above, 14100 + 3000 = 17100.
            get { return (this.TotalCabinPayloadActualWeight + this.TotalBellyPayloadActualWeight); }            
        }

        public int TotalPayloadActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPayloadActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPayloadActualWeight).ToNullSafeInt(); }
        }

        public int TotalPayloadActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPayloadActualWeight : (this.TotalPayloadActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPayloadAverageWeight 
        { 
            // Average counterpart: the cabin estimate plus the belly estimate, where cargo is
            // still its stored weight.
            get { return (this.TotalCabinPayloadAverageWeight + this.TotalBellyPayloadAverageWeight); }            
        }

        public int TotalPayloadAverageWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPayloadAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPayloadAverageWeight).ToNullSafeInt(); }
        }

        public int TotalPayloadAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPayloadAverageWeight : (this.TotalPayloadAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPayloadWithPaddedActualWeight
        {
            // Padding comes only from the cabin side, so with the figures above 14310 + 3000 =
            // 17310.
            get { return (this.TotalCabinPayloadWithPaddedActualWeight + this.TotalBellyPayloadActualWeight); }
        }

        public int TotalPayloadWithPaddedActualWeightLbs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPayloadWithPaddedActualWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPayloadWithPaddedActualWeight).ToNullSafeInt(); }
        }

        public int TotalPayloadWithPaddedActualWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPayloadWithPaddedActualWeight : (this.TotalPayloadWithPaddedActualWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        public int TotalPayloadWithPaddedAverageWeight
        {
            // Padded average payload: the padded cabin estimate plus the belly estimate.
            get { return (this.TotalCabinPayloadWithPaddedAverageWeight + this.TotalBellyPayloadAverageWeight); }
        }

        public int TotalPayloadWithPaddedAverageWeightLbs
        {
            // Last of the unit pairs. Like the others, it converts the finished int total once, so
            // it need not equal the sum of the converted cabin and belly parts.
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? (this.TotalPayloadWithPaddedAverageWeight * Constants.LbsToKgsCoefficient.ToNullSafeDecimal()) : this.TotalPayloadWithPaddedAverageWeight).ToNullSafeInt(); }
        }

        public int TotalPayloadWithPaddedAverageWeightKgs
        {
            get { return (this.FlightWeightUnits == WeightUnit.Kgs ? this.TotalPayloadWithPaddedAverageWeight : (this.TotalPayloadWithPaddedAverageWeight / Constants.LbsToKgsCoefficient.ToNullSafeDecimal())).ToNullSafeInt(); }
        }

        #endregion PUBLIC Properties

    }
}
