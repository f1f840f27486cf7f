/*
 * Holds one baggage load record that ties a flight segment to an aircraft load by their Guid keys,
 * with a load type, three bag counts, a weight, a maximum weight and free-text remarks. Every
 * setter hands the property's own name, the backing field by reference and the new value to the
 * base class's ChangeProperty. No validation rules are added, and nothing here relates the counts
 * to the weight or compares Weight with MaxWeight.
 */
using System;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentAircraftLoad : BaseObject
	{
		private Guid _id = Guid.Empty;
		private Guid _flightSegmentID = Guid.Empty;
		private Guid _aircraftLoadID = Guid.Empty;
		/// <summary>
		/// Starts as NotSet, so a freshly built load has no type until one is assigned.
		/// </summary>
		private BagLoadType _type = BagLoadType.NotSet;
		private int _standardBagCount = 0;
		private int _heavyBagCount = 0;
		private int _gateCheckBagCount = 0;
		private int _weight = 0;
		private int _maxWeight = 0;
		private string _remarks = string.Empty;

		public FlightSegmentAircraftLoad()
			: base()
		{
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

		public Guid AircraftLoadID
		{
			get { return _aircraftLoadID; }
			set { ChangeProperty("AircraftLoadID", ref _aircraftLoadID, value); }
		}

		public BagLoadType Type
		{
			get { return _type; }
			set { ChangeProperty("Type", ref _type, value); }
		}

		public int StandardBagCount
		{
			get { return _standardBagCount; }
			set { ChangeProperty("StandardBagCount", ref _standardBagCount, value); }
		}

		public int HeavyBagCount
		{
			get { return _heavyBagCount; }
			set { ChangeProperty("HeavyBagCount", ref _heavyBagCount, value); }
		}

		public int GateCheckBagCount
		{
			get { return _gateCheckBagCount; }
			set { ChangeProperty("GateCheckBagCount", ref _gateCheckBagCount, value); }
		}

		public int Weight
		{
			get { return _weight; }
			set { ChangeProperty("Weight", ref _weight, value); }
		}

		public int MaxWeight
		{
			get { return _maxWeight; }
			set { ChangeProperty("MaxWeight", ref _maxWeight, value); }
		}

		public string Remarks
		{
			get { return _remarks; }
			set { ChangeProperty("Remarks", ref _remarks, value); }
		}
	}
}
