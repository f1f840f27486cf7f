/*
 * Summarises bag loads for one location and sub-location, or for one tracking status, split into
 * seven loads by bag type. It compares their combined actual weight with a maximum. Every load
 * starts as an empty BagLoad, so the totals can be read without null checks.
 * BagLoadConsolidatedBreakdownList sums these loads across items and matches items by location.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]

    public class BagLoadConsolidatedBreakdownItem : BaseObject
    {
        #region Private Fields

        private BagTrackingStatus _trackingStatus;

		private string _location;
		private string _subLocation;
        private BagLoad _checkedBagsLoad;
        private BagLoad _priorityBagsLoad;
        private BagLoad _gateBagsLoad;
        private BagLoad _crewBagsLoad;
        private BagLoad _rushBagsLoad;
        private BagLoad _comatBagsLoad;
        private BagLoad _comailBagsLoad;

        /// <summary>
        /// Zero until set, which makes IsMaxWeightExceeded true for any positive total weight.
        /// </summary>
        private int _maxWeight;

		#endregion

		#region Constructors

		/// <summary>
		/// Location strings start empty rather than null, so the list's case-insensitive location
		/// match can call Equals on them.
		/// </summary>
		public BagLoadConsolidatedBreakdownItem()
		{
            _trackingStatus = BagTrackingStatus.NotSet;

			_location = string.Empty;
			_subLocation = string.Empty;
			_checkedBagsLoad = new BagLoad();
			_priorityBagsLoad = new BagLoad();
            _gateBagsLoad = new BagLoad();
            _crewBagsLoad = new BagLoad();
            _rushBagsLoad = new BagLoad();
            _comatBagsLoad = new BagLoad();
            _comailBagsLoad = new BagLoad();

            _maxWeight = 0;
		}

		/// <summary>
		/// Locations stay empty, so an item built this way matches a location lookup only when both
		/// the location and sub-location asked for are empty.
		/// </summary>
		public BagLoadConsolidatedBreakdownItem(BagTrackingStatus trackingStatus) : this()
		{
		    _trackingStatus = trackingStatus;
		}

		/// <summary>
		/// Null arguments become empty strings for the same reason; the Location and SubLocation
		/// setters do not do this.
		/// </summary>
		public BagLoadConsolidatedBreakdownItem(string location, string subLocation) : this()
		{
		    _location = location ?? string.Empty;
		    _subLocation = subLocation ?? string.Empty;
        }

        #endregion

        #region Public Properties

        public BagTrackingStatus TrackingStatus
        {
            get { return _trackingStatus; }
            set { _trackingStatus = value; }
        }
        
        public string TrackingStatusDescription
        {
            get { return _trackingStatus.GetDescription(); }
        }

	    public string Location
	    {
	        get { return _location; }
	        set { _location = value; }
	    }

	    public string SubLocation
		{
			get { return _subLocation; }
			set { _subLocation = value; }
		}
        
        public BagLoad CheckedBagsLoad
        {
            get { return _checkedBagsLoad; }
            set { _checkedBagsLoad = value; }
        }
        
		public BagLoad PriorityBagsLoad
		{
			get { return _priorityBagsLoad; }
			set { _priorityBagsLoad = value; }
		}
        
        public BagLoad GateBagsLoad
        {
            get { return _gateBagsLoad; }
            set { _gateBagsLoad = value; }
        }

        public BagLoad CrewBagsLoad
        {
            get { return _crewBagsLoad; }
            set { _crewBagsLoad = value; }
        }

        public BagLoad RushBagsLoad
        {
            get { return _rushBagsLoad; }
            set { _rushBagsLoad = value; }
        }

        public BagLoad ComatBagsLoad
		{
			get { return _comatBagsLoad; }
			set { _comatBagsLoad = value; }
		}

        public BagLoad ComailBagsLoad
        {
            get { return _comailBagsLoad; }
            set { _comailBagsLoad = value; }
        }
        
        public int MaxWeight
        {
            get { return _maxWeight; }
            set { _maxWeight = value; }
        }

        public int TotalBagsCount
        {
            // Reads each load through its property, so setting any load property to null makes
            // this and TotalBagsWeight throw NullReferenceException.
            get
            {
                return CheckedBagsLoad.BagsCount + GateBagsLoad.BagsCount + CrewBagsLoad.BagsCount + RushBagsLoad.BagsCount + ComatBagsLoad.BagsCount + ComailBagsLoad.BagsCount;
            }
        }

        public int TotalBagsWeight
        {
            // Adds actual weights only; the average weight held in each BagLoad plays no part.
            get
            {
                return CheckedBagsLoad.BagsActualWeight + GateBagsLoad.BagsActualWeight + CrewBagsLoad.BagsActualWeight + RushBagsLoad.BagsActualWeight + ComatBagsLoad.BagsActualWeight + ComailBagsLoad.BagsActualWeight;
            }
        }

        public bool IsMaxWeightExceeded
        {
            get
            {
                // Strictly greater: with MaxWeight 500, a total of 500 is not exceeded and 501 is.
                return (TotalBagsWeight > MaxWeight);
            }
        }

        #endregion

        #region Public Override Methods
        
		public override string ToString()
		{
            return string.Format("Tracking Status: {0}, Location: {1}, Sub-Location: {2}", TrackingStatusDescription, _location, _subLocation);
		}

		#endregion
    }
}
