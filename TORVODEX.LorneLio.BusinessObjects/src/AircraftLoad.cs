/*
 * Models one load location on an aircraft tail, named by hold, compartment and position, and
 * carries bag loads for three stages: planned, BRS and final. Most scalar properties are stored
 * through ChangeProperty, and the string ones also pass through FormatString. The object
 * references and BagContainerID are assigned directly. Validation rules come from
 * CreateValidationRules, where each rule calls one of the IsValid methods. Which fields are
 * required depends on Type. Weight properties return whole pounds or kilograms by rounding up the
 * converted value. GetBagLoadByType gives callers one entry point to the three bag load stages.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftLoad : BaseObject
    {
        #region Fields

        /// <summary>
        /// Prefix that the IsBulk setter writes into Hold.
        /// </summary>
        public const string BULK_HOLD = "BULK";

        private Guid _id = Guid.Empty;
        private Guid _aircraftTailID = Guid.Empty;
        private AircraftTail _aircraftTail = null;
        private AircraftLoadType _type = AircraftLoadType.NotSet;
        private AircraftDirection _direction = AircraftDirection.NotSet;
        private bool _isBulk = false;
        private string _hold = string.Empty;
        private string _compartment = string.Empty;
        private string _position = string.Empty;
        private byte _loadPercentage = 0;
        private WeightUnit _weightUnits = WeightUnit.Lbs;
        private int _maxWeight = 0;
        private byte _orderNo = 0;
        /// <summary>
        /// All three bag loads and both aircraft loads start as new instances, so the weight
        /// properties can be read on a new object without a null check.
        /// </summary>
        private FlightSegmentAircraftLoad _plannedAircraftLoad = new FlightSegmentAircraftLoad();
        private BagLoad _plannedBagLoad = new BagLoad();
        private FlightSegmentAircraftLoad _brsAircraftLoad = new FlightSegmentAircraftLoad();
        private BagLoad _brsBagLoad = new BagLoad();
        private BagLoad _finalBagLoad = new BagLoad();
        private Guid _bagContainerID = Guid.Empty;

        #endregion

        #region Constructors

        public AircraftLoad()
        { }

        #endregion

        #region Validation

        /// <summary>
        /// Adds four field rules to the base rules; the Compartment and Position rules only fail
        /// for the matching load Type.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("Direction", " Aircraft Direction is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidDirection)));
            validationRules.Add(new SimpleValidationRule("Hold", "Hold is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidHold)));
            validationRules.Add(new SimpleValidationRule("Compartment", "Compartment is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCompartment)));
            validationRules.Add(new SimpleValidationRule("Position", "Position is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidPosition)));

            return validationRules;
        }

        public bool IsValidDirection()
        {
            return _direction != AircraftDirection.NotSet;
        }

        public bool IsValidHold()
        {
            return !string.IsNullOrEmpty(_hold);
        }

        public bool IsValidCompartment()
        {
            // A compartment name is required only when Type is Compartment; for every other type
            // this passes even when Compartment is empty.
            return _type != AircraftLoadType.Compartment || !string.IsNullOrEmpty(_compartment);
        }

        public bool IsValidPosition()
        {
            return _type != AircraftLoadType.Position || !string.IsNullOrEmpty(_position);
        }

        #endregion

        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { this.ChangeProperty("ID", ref _id, value); }
        }

        public Guid AircraftTailID
        {
            get { return _aircraftTailID; }
            set { this.ChangeProperty("AircraftTailID", ref _aircraftTailID, value); }
        }

        public AircraftTail AircraftTail
        {
            get { return _aircraftTail; }
            set { _aircraftTail = value; }
        }

        public AircraftLoadType Type
        {
            get { return _type; }
            set { this.ChangeProperty("Type", ref _type, value); }
        }

        public AircraftDirection Direction
        {
            get { return _direction; }
            set { this.ChangeProperty("Direction", ref _direction, value); }
        }

        public bool IsBulk
        {
            get { return _isBulk; }
            // Setting true rewrites Hold to "BULK", or to "BULK (DESCRIPTION)" using the
            // uppercased Direction description, so Direction must be set first for the suffix to
            // appear; setting false leaves Hold unchanged.
            set
            {
                this.ChangeProperty("IsBulk", ref _isBulk, value);

                if (_isBulk)
                {
                    this.Hold = string.Format("{0}{1}", BULK_HOLD, this.Direction != AircraftDirection.NotSet ? string.Format(" ({0})", Direction.GetDescription().ToUpper()) : string.Empty);
                }
            }
        }

        public string Hold
        {
            get { return _hold; }
            // Hold is passed through FormatString with a limit argument of 20 before
            // ChangeProperty stores it; Compartment and Position use 10.
            set { this.ChangeProperty("Hold", ref _hold, FormatString(value, false, 20)); }
        }

        public string Compartment
        {
            get { return _compartment; }
            set { this.ChangeProperty("Compartment", ref _compartment, FormatString(value, false, 10)); }
        }

        public string Position
        {
            get { return _position; }
            set { this.ChangeProperty("Position", ref _position, FormatString(value, false, 10)); }
        }

        public byte LoadPercentage
        {
            get { return _loadPercentage; }
            set { this.ChangeProperty("LoadPercentage", ref _loadPercentage, value); }
        }

        public WeightUnit WeightUnits
        {
            get { return _weightUnits; }
            set { this.ChangeProperty("WeightUnits", ref _weightUnits, value); }
        }

        public int MaxWeight
        {
            get { return _maxWeight; }
            set { this.ChangeProperty("MaxWeight", ref _maxWeight, value); }
        }

        public int MaxWeightLbs
        {
            // When units are pounds MaxWeight is returned as is; otherwise it is multiplied by
            // LbsToKgsCoefficient and rounded up, so a product of 220.46 gives 221, and
            // Convert.ToInt32 throws on values beyond the int range.
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Lbs ? this.MaxWeight : this.MaxWeight * Constants.LbsToKgsCoefficient)); }
        }

        public int MaxWeightKgs
        {
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Kgs ? this.MaxWeight : this.MaxWeight / Constants.LbsToKgsCoefficient)); }
        }

        public byte OrderNo
        {
            get { return _orderNo; }
            set { this.ChangeProperty("OrderNo", ref _orderNo, value); }
        }

        #region Planned

        public FlightSegmentAircraftLoad PlannedAircraftLoad
        {
            get { return _plannedAircraftLoad; }
            set { _plannedAircraftLoad = value; }
        }

        public BagLoad PlannedBagLoad
        {
            get { return _plannedBagLoad; }
            set { _plannedBagLoad = value; }
        }

        public int PlannedBagLoadWeightLbs
        {
            // Uses the same conversion as MaxWeightLbs on PlannedBagLoad.BagsActualWeight, so
            // PlannedBagLoad must not be null when this is read; the BRS and final weights follow
            // the same pattern.
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Lbs ? this.PlannedBagLoad.BagsActualWeight : this.PlannedBagLoad.BagsActualWeight * Constants.LbsToKgsCoefficient)); }
        }

        public int PlannedLoadBagsWeightKgs
        {
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Kgs ? this.PlannedBagLoad.BagsActualWeight : this.PlannedBagLoad.BagsActualWeight / Constants.LbsToKgsCoefficient)); }
        }

        #endregion

        #region BRS

        public FlightSegmentAircraftLoad BrsAircraftLoad
        {
            get { return _brsAircraftLoad; }
            set { _brsAircraftLoad = value; }
        }

        public BagLoad BrsBagLoad
        {
            get { return _brsBagLoad; }
            set { _brsBagLoad = value; }
        }

        public int BrsLoadBagsWeightLbs
        {
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Lbs ? this.BrsBagLoad.BagsActualWeight : this.BrsBagLoad.BagsActualWeight * Constants.LbsToKgsCoefficient)); }
        }

        public int BrsLoadBagsWeightKgs
        {
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Kgs ? this.BrsBagLoad.BagsActualWeight : this.BrsBagLoad.BagsActualWeight / Constants.LbsToKgsCoefficient)); }
        }

        #endregion

        #region Final

        public BagLoad FinalBagLoad
        {
            get { return _finalBagLoad; }
            set { _finalBagLoad = value; }
        }

        public int FinalLoadBagsWeightLbs
        {
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Lbs ? this.FinalBagLoad.BagsActualWeight : this.FinalBagLoad.BagsActualWeight * Constants.LbsToKgsCoefficient)); }
        }

        public int FinalLoadBagsWeightKgs
        {
            get { return Convert.ToInt32(Math.Ceiling(this.WeightUnits == WeightUnit.Kgs ? this.FinalBagLoad.BagsActualWeight : this.FinalBagLoad.BagsActualWeight / Constants.LbsToKgsCoefficient)); }
        }

        #endregion

        public Guid BagContainerID
        {
            get { return _bagContainerID; }
            set { _bagContainerID = value; }
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("Type: {0}, Direction: {1}, Hold: {2}, Compartment: {3}, Position: {4}, Order No: {5}", this.Type.GetDescription(), this.Direction.GetDescription(), this.Hold, this.Compartment, this.Position, this.OrderNo);
        }
        
        /// <summary>
        /// Copies only the configuration fields onto a new load for the given tail; ID, OrderNo,
        /// WeightUnits and the bag loads keep their defaults, which are an empty Guid, 0, Lbs and
        /// new instances. Direction is set before IsBulk so the generated bulk hold has its suffix.
        /// The source Hold is then assigned after IsBulk, so the copy ends with the source's Hold
        /// text rather than the generated one.
        /// </summary>
        public AircraftLoad Copy(Guid aircraftTailID)
        {
            AircraftLoad aircraftLoad = new AircraftLoad();

            aircraftLoad.AircraftTailID = aircraftTailID;
            aircraftLoad.Type = this.Type;
            aircraftLoad.Direction = this.Direction;
            aircraftLoad.IsBulk = this.IsBulk;
            aircraftLoad.Hold = this.Hold;
            aircraftLoad.Compartment = this.Compartment;
            aircraftLoad.Position = this.Position;
            aircraftLoad.LoadPercentage = this.LoadPercentage;
            aircraftLoad.MaxWeight = this.MaxWeight;

            return aircraftLoad;
        }

        /// <summary>
        /// Returns null for any BagLoadType other than Planned, BRS or Final.
        /// </summary>
        public BagLoad GetBagLoadByType(BagLoadType loadType)
        {
            switch (loadType)
            {
                case BagLoadType.Planned:
                    return this.PlannedBagLoad;
                case BagLoadType.BRS:
                    return this.BrsBagLoad;
                case BagLoadType.Final:
                    return this.FinalBagLoad;
            }

            return null;
        }

        #endregion
    }
}
