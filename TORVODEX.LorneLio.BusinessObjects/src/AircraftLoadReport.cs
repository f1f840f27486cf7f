/*
 * Holds one row of an aircraft load report for a single load position of a flight, with a plain
 * list type to collect the rows. Each row carries planned, BRS and final bag counts and weights in
 * both pounds and kilograms, plus a maximum weight. Callers fill every stored value through
 * setters, and nothing is computed on set. On read, the item derives unit text, stage totals,
 * over-weight flags and a formatted limit. Each over-weight flag compares a pound total with
 * MaxWeightLbs. MaxWeight and its text take the kilogram or pound limit according to
 * CarrierWeightUnits.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.Enums;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class AircraftLoadReportItem
    {
        #region Private fields
        private Guid _flightID;
        private string _carrierCode;
        private string _flightNo;
        private string _tailNo;
        private Guid _aircraftLoadID;
        private AircraftLoadType _type;
        private string _direction;
        private bool _isBulk;
        private string _hold;
        private string _compartment;
        private string _position;
        /// <summary>
        /// OrderNo and LoadPercentage are stored as bytes, so they only hold whole values from 0 to
        /// 255.
        /// </summary>
        private byte _orderNo;
        private WeightUnit _carrierWeightUnits;
        private WeightUnit _flightWeightUnits;
        private byte _loadPercentage;
        /// <summary>
        /// Each stage keeps its weight twice, once per unit, and nothing in this class converts
        /// between them. A reader sees only what the caller set for the unit it asks for.
        /// </summary>
        private int _plannedLoadBags;
        private int _plannedLoadBagsWeightLbs;
        private int _plannedLoadBagsWeightKgs;
        private int _brsLoadBags;
        private int _brsLoadBagsWeightLbs;
        private int _brsLoadBagsWeightKgs;
        private int _finalLoadBags;
        private int _finalLoadBagsWeightLbs;
        private int _finalLoadBagsWeightKgs;
        private int _maxWeightLbs;
        private int _maxWeightKgs;
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults leave every text and Guid empty, both unit fields at Lbs and every count,
        /// weight and limit at zero, so an unfilled item reports no load and a zero limit.
        /// </summary>
        public AircraftLoadReportItem()
        {
            _flightID = Guid.Empty;
            _carrierCode = string.Empty;
            _flightNo = string.Empty;
            _tailNo = string.Empty;
            _aircraftLoadID = Guid.Empty;
            _type = AircraftLoadType.SBD;
            _direction = string.Empty;
            _isBulk = false;
            _hold = string.Empty;
            _compartment = string.Empty;
            _position = string.Empty;
            _orderNo = 0;
            _carrierWeightUnits = WeightUnit.Lbs;
            _flightWeightUnits = WeightUnit.Lbs;
            _loadPercentage = 0;
            _plannedLoadBags = 0;
            _plannedLoadBagsWeightLbs = 0;
            _plannedLoadBagsWeightKgs = 0;
            _brsLoadBags = 0;
            _brsLoadBagsWeightLbs = 0;
            _brsLoadBagsWeightKgs = 0;
            _finalLoadBags = 0;
            _finalLoadBagsWeightLbs = 0;
            _finalLoadBagsWeightKgs = 0;
            _maxWeightLbs = 0;
            _maxWeightKgs = 0;
        }
        #endregion

        #region Properties
        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        public string TailNo
        {
            get { return _tailNo; }
            set { _tailNo = value; }
        }

        public Guid AircraftLoadID
        {
            get { return _aircraftLoadID; }
            set { _aircraftLoadID = value; }
        }

        public AircraftLoadType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public bool IsBulk
        {
            get { return _isBulk; }
            set { _isBulk = value; }
        }

        public string Hold
        {
            get { return _hold; }
            set { _hold = value; }
        }

        public string Compartment
        {
            get { return _compartment; }
            set { _compartment = value; }
        }

        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public byte OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        public WeightUnit CarrierWeightUnits
        {
            get { return _carrierWeightUnits; }
            set { _carrierWeightUnits = value; }
        }

        public string FormattedCarrierWeightUnits
        {
            // Any unit other than Lbs prints as "kgs", so another WeightUnit member would also
            // show as kgs.
            get { return (CarrierWeightUnits == WeightUnit.Lbs ? "lbs" : "kgs"); }
        }

        public WeightUnit FlightWeightUnits
        {
            get { return _flightWeightUnits; }
            set { _flightWeightUnits = value; }
        }

        public string FormattedFlightWeightUnits
        {
            get { return (FlightWeightUnits == WeightUnit.Lbs ? "lbs" : "kgs"); }
        }

        public byte LoadPercentage
        {
            get { return _loadPercentage; }
            set { _loadPercentage = value; }
        }

        public int PlannedLoadBags
        {
            get { return _plannedLoadBags; }
            set { _plannedLoadBags = value; }
        }

        public int PlannedLoadBagsWeightLbs
        {
            get { return _plannedLoadBagsWeightLbs; }
            set { _plannedLoadBagsWeightLbs = value; }
        }

        public int PlannedLoadBagsWeightKgs
        {
            get { return _plannedLoadBagsWeightKgs; }
            set { _plannedLoadBagsWeightKgs = value; }
        }

        /// <summary>
        /// A stage total consists only of its bag weight, so each Total property returns exactly
        /// the matching BagsWeight value.
        /// </summary>
        public int PlannedLoadTotalWeightLbs
        {
            get { return PlannedLoadBagsWeightLbs; }
        }

        public int PlannedLoadTotalWeightKgs
        {
            get { return PlannedLoadBagsWeightKgs; }
        }

        public bool IsPlannedLoadMaxWeightExceeded
        {
            // This compares pounds with pounds whatever the carrier or flight units are. With the
            // default MaxWeightLbs of 0, any positive weight counts as exceeded. Example: 1,200
            // lbs planned against a 1,000 lbs limit gives true, while exactly 1,000 gives false.
            get { return (PlannedLoadTotalWeightLbs > MaxWeightLbs); }
        }

        public int BrsLoadBags
        {
            get { return _brsLoadBags; }
            set { _brsLoadBags = value; }
        }

        public int BrsLoadBagsWeightLbs
        {
            get { return _brsLoadBagsWeightLbs; }
            set { _brsLoadBagsWeightLbs = value; }
        }

        public int BrsLoadBagsWeightKgs
        {
            get { return _brsLoadBagsWeightKgs; }
            set { _brsLoadBagsWeightKgs = value; }
        }

        public int BrsLoadTotalWeightLbs
        {
            get { return BrsLoadBagsWeightLbs; }
        }

        public int BrsLoadTotalWeightKgs
        {
            get { return BrsLoadBagsWeightKgs; }
        }

        public bool IsBrsLoadMaxWeightExceeded
        {
            // Same pound-only comparison as the planned stage, applied to the BRS total.
            get { return (BrsLoadTotalWeightLbs > MaxWeightLbs); }
        }

        public int FinalLoadBags
        {
            get { return _finalLoadBags; }
            set { _finalLoadBags = value; }
        }

        public int FinalLoadBagsWeightLbs
        {
            get { return _finalLoadBagsWeightLbs; }
            set { _finalLoadBagsWeightLbs = value; }
        }

        public int FinalLoadBagsWeightKgs
        {
            get { return _finalLoadBagsWeightKgs; }
            set { _finalLoadBagsWeightKgs = value; }
        }

        public int FinalLoadTotalWeightLbs
        {
            get { return FinalLoadBagsWeightLbs; }
        }

        public int FinalLoadTotalWeightKgs
        {
            get { return FinalLoadBagsWeightKgs; }
        }

        public bool IsFinalLoadMaxWeightExceeded
        {
            // Same pound-only comparison again, applied to the final total; the kilogram limit
            // plays no part in any of the three flags.
            get { return (FinalLoadTotalWeightLbs > MaxWeightLbs); }
        }

        public int MaxWeightLbs
        {
            get { return _maxWeightLbs; }
            set { _maxWeightLbs = value; }
        }

        public int MaxWeightKgs
        {
            get { return _maxWeightKgs; }
            set { _maxWeightKgs = value; }
        }

        public int MaxWeight
        {
            // The limit is chosen by CarrierWeightUnits, not FlightWeightUnits, and any unit other
            // than Lbs selects the kilogram value.
            get { return (CarrierWeightUnits != WeightUnit.Lbs ? MaxWeightKgs : MaxWeightLbs); }
        }

        public string FormattedMaxWeight
        {
            // N0 prints a whole number with the current culture's group separator. Example:
            // carrier unit Kgs with MaxWeightKgs 3500 gives "max: 3,500 kgs" under an English
            // culture.
            get { return string.Format("max: {0:N0} {1}", MaxWeight,
                                       FormattedCarrierWeightUnits); }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members beyond List&lt;T&gt;, so items stay in whatever order the caller adds them.
    /// </summary>
    public class AircraftLoadReportList : List<AircraftLoadReportItem>
    {
        public AircraftLoadReportList() : base()
        {
        }
    }
}
