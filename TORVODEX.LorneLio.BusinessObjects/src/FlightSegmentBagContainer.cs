/*
 * Represents one baggage container on a flight segment, with its type, container number, priority
 * and status, the bags it holds, and the aircraft positions it occupies. Validation requires a
 * segment key, a type and a number, and for containerized types only a nonzero position count.
 * Weights come from the attached BagLoad and are reported in either unit. Loading and unloading
 * only edit the list of aircraft position IDs and leave the position objects untouched.
 */
using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentBagContainer : BaseObject
	{
		private Guid _id = Guid.Empty;
		private Guid _flightSegmentID = Guid.Empty;
		private FlightSegment _flightSegment = null;
		private BagContainerType _type = BagContainerType.NotSet;
		private byte _positions = 1;
		private string _number = string.Empty;
		private bool _isPriority = false;
		private BagContainerStatus _status = BagContainerStatus.Active;
		private WeightUnit _weightUnits = WeightUnit.Lbs;
		private BagLoad _bagLoad = new BagLoad();
		private List<Guid> _aircraftPositionIDs = new List<Guid>();

		public FlightSegmentBagContainer()
			: base()
		{
		}

		/// <summary>
		/// Copies the segment's ID into the validated key and keeps the object reference; a null
		/// segment throws here when its ID is read.
		/// </summary>
		public FlightSegmentBagContainer(FlightSegment flightSegment)
			: this()
		{
			_flightSegmentID = flightSegment.ID;
			_flightSegment = flightSegment;
		}

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
			rules.Add(new SimpleValidationRule("FlightSegmentID", "Flight is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightSegment)));
			rules.Add(new SimpleValidationRule("Type", "Type is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidType)));
			rules.Add(new SimpleValidationRule("Positions", "Number of Container Positions is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidPositions)));
			rules.Add(new SimpleValidationRule("Number", "Number is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidNumber)));
			return rules;
		}

		public bool IsValidFlightSegment()
		{
			return (_flightSegmentID != Guid.Empty);
		}

		public bool IsValidType()
		{
			return (_type != BagContainerType.NotSet);
		}

		public bool IsValidPositions()
		{
			// Reads the raw field, not the normalizing Positions getter: non-containerized types
			// always pass, and containerized ones need a stored count of at least 1.
			return ((!IsContainerizedType) || (_positions > 0));
		}

		public bool IsValidNumber()
		{
			return (!string.IsNullOrEmpty(_number));
		}

		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}

		public Guid FlightSegmentID
		{
			get { return _flightSegmentID; }
			set { ChangeProperty("FlightSegmentID", ref _flightSegmentID, value); }
		}

		public FlightSegment FlightSegment
		{
			get { return _flightSegment; }
			set { _flightSegment = value; }
		}

		[AuditTrail()]
		public BagContainerType Type
		{
			get { return _type; }
			set { ChangeProperty("Type", ref _type, value); }
		}

		public bool IsContainerizedType
		{
			get { return ((_type == BagContainerType.ContainerLD1) || (_type == BagContainerType.ContainerLD2)); }
		}

		[AuditTrail()]
		public byte Positions
		{
			// Reading normalizes the stored value through the setter, so a read can change the
			// object. A non-containerized type is forced to 0, and a containerized type holding 0
			// becomes 1; for example, ContainerLD1 with 0 stored returns 1 and records that change
			// via ChangeProperty.
			get
			{
				if (!IsContainerizedType) { Positions = 0; }
				else if (_positions == 0) { Positions = 1; }
				return _positions;
			}
			set { ChangeProperty("Positions", ref _positions, value); }
		}

		[AuditTrail()]
		public string Number
		{
			get { return _number; }
			set { ChangeProperty("Number", ref _number, FormatString(value, true, 20)); }
		}

		[AuditTrail()]
		public bool IsPriority
		{
			get { return _isPriority; }
			set { ChangeProperty("IsPriority", ref _isPriority, value); }
		}

		[AuditTrail()]
		public BagContainerStatus Status
		{
			get { return _status; }
			set { ChangeProperty("Status", ref _status, value); }
		}

		public WeightUnit WeightUnits
		{
			get { return _weightUnits; }
			set { ChangeProperty("WeightUnits", ref _weightUnits, value); }
		}

		public BagLoad BagLoad
		{
			get { return _bagLoad; }
			set { _bagLoad = value; }
		}

		public bool HasBags
		{
			get { return ((_bagLoad != null) && (_bagLoad.HasBags)); }
		}

		public int BagsWeightLbs
		{
			// Uses the container's own unit: a weight in Lbs is taken as is, a weight in Kgs is
			// divided by LbsToKgsCoefficient, and the result is rounded up by Math.Ceiling. For
			// example, 10 in Lbs gives 10, while a converted 10.2 gives 11.
			get
			{
				decimal weight = (WeightUnits == WeightUnit.Lbs ? (decimal)this.BagLoad.BagsActualWeight :
					((decimal)this.BagLoad.BagsActualWeight / Shared.Constants.LbsToKgsCoefficient));
				return (int)Math.Ceiling(weight);
			}
		}

		public int BagsWeightKgs
		{
			// Mirror of BagsWeightLbs: Kgs weights pass through and Lbs weights are multiplied by
			// the same coefficient. Because both results are rounded up, they need not convert
			// exactly into each other.
			get
			{
				decimal weight = (WeightUnits == WeightUnit.Kgs ? (decimal)this.BagLoad.BagsActualWeight :
					((decimal)this.BagLoad.BagsActualWeight * Shared.Constants.LbsToKgsCoefficient));
				return (int)Math.Ceiling(weight);
			}
		}

		public List<Guid> AircraftPositionIDs
		{
			get { return _aircraftPositionIDs; }
			set { _aircraftPositionIDs = value; }
		}

		public bool HasAircraftPositionIDs
		{
			get { return ((_aircraftPositionIDs != null) && (_aircraftPositionIDs.Count > 0)); }
		}

		public bool IsOccupiesMultiplePositions { get { return (HasAircraftPositionIDs && (_aircraftPositionIDs.Count > 1)); } }

		public override string ToString()
		{
			return $"Type: {Type.GetDescription()}, Number: {Number}, Priority: {IsPriority.ToString()}";
		}

		/// <summary>
		/// Creates the list if it was set to null, then adds the position's ID only once; loading
		/// the same position again leaves the list unchanged.
		/// </summary>
		public void LoadBagContainerToAircraftPosition(
			AircraftLoad aircraftPosition)
		{
			if (_aircraftPositionIDs == null) { _aircraftPositionIDs = new List<Guid>(); }
			if (!_aircraftPositionIDs.Contains(aircraftPosition.ID)) { _aircraftPositionIDs.Add(aircraftPosition.ID); }
		}

		public void LoadBagContainerToAircraftPositions(AircraftLoads aircraftPositions)
		{
			foreach (AircraftLoad aircraftPosition in aircraftPositions) { LoadBagContainerToAircraftPosition(aircraftPosition); }
		}

		/// <summary>
		/// Empties the existing list in place, so anyone holding it through AircraftPositionIDs
		/// sees it cleared; a null list stays null.
		/// </summary>
		public void UnloadBagContainerFromAircraft()
		{
			if (_aircraftPositionIDs != null) { _aircraftPositionIDs.Clear(); }
		}
	}
}
