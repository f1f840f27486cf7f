/*
 * Gathers one flight's bag reconciliation figures: flight and aircraft identity, weight settings,
 * cargo and fuel loads, passenger counts and several bag breakdowns. The values are only stored,
 * and nothing here computes one from another. Keeping related figures consistent is therefore up
 * to the code that fills the object. Each breakdown collection has a Has property that is false
 * for null or empty, which callers can check before reading it.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BagReconciliation : BaseObject
    {
        #region Private Fields

        private Guid _flightID;
        private string _tailNo;

        /// <summary>
        /// Separate from the WeightUnits held by the two bag load breakdown lists; setting one does
        /// not change the others.
        /// </summary>
        private WeightUnit _weightUnits;
        private WeightType _weightType;
        /// <summary>
        /// A short, so values run only up to 32767.
        /// </summary>
        private short _averageHeavyBagWeight;

        private int _totalCargoLoad;

        /// <summary>
        /// Uplift, total and remaining fuel are three independent values; none is derived from the
        /// others here.
        /// </summary>
        private int _upliftFuelLoad;
        private int _totalFuelLoad;
        private int _remainingFuelLoad;

        /// <summary>
        /// The four passenger counts are set separately. Nothing here ties checked-in plus
        /// not-checked-in, or on-board plus not-on-board, to any total.
        /// </summary>
        private int _checkedInPassengersCount;
        private int _notCheckedInPassengersCount;
        private int _onBoardPassengersCount;
        private int _notOnBoardPassengersCount;

        /// <summary>
        /// The detailed list holds at most one item per category and status pair when filled
        /// through AddBagLoadBreakdown. The consolidated list holds items per location or status,
        /// with loads split by bag type.
        /// </summary>
        private BagLoadBreakdownList _detailedBagLoadBreakdown;
        private BagLoadConsolidatedBreakdownList _consolidatedBagLoadBreakdown;
        private AircraftLoads _aircraftLoadBreakdown;
        private FlightSegmentBagContainers _sortationBagBreakdown;
        private Bags _notLoadedBagsForOnBoardPassengers;
        private Bags _loadedBagsForNotOnBoardPassengers;

        #endregion

        #region Constructors

        /// <summary>
        /// Numbers start at zero, the flight ID at Guid.Empty, the tail number empty, units at Kgs
        /// and weight type at Average. All breakdowns start null, so every Has property returns
        /// false until a non-empty collection is assigned.
        /// </summary>
        public BagReconciliation()
        {
            _flightID = Guid.Empty;
            _tailNo = string.Empty;
            _weightUnits = WeightUnit.Kgs;
            _weightType = WeightType.Average;
            _averageHeavyBagWeight = 0;

            _totalCargoLoad = 0;
            _upliftFuelLoad = 0;
            _totalFuelLoad = 0;
            _remainingFuelLoad = 0;

            _checkedInPassengersCount = 0;
            _notCheckedInPassengersCount = 0;
            _onBoardPassengersCount = 0;
            _notOnBoardPassengersCount = 0;

            _detailedBagLoadBreakdown = null;
            _consolidatedBagLoadBreakdown = null;
            _aircraftLoadBreakdown = null;
            _sortationBagBreakdown = null;
            _notLoadedBagsForOnBoardPassengers = null;
            _loadedBagsForNotOnBoardPassengers = null;
        }

        #endregion

        #region Public Properties

        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }
        
        public string TailNo
        {
            get { return _tailNo; }
            set { _tailNo = value; }
        }
        
        public WeightUnit WeightUnits
        {
            get { return _weightUnits; }
            set { _weightUnits = value; }
        }

        public WeightType WeightType
        {
            get { return _weightType; }
            set { _weightType = value; }
        }
        
        public short AverageHeavyBagWeight
        {
            get { return _averageHeavyBagWeight; }
            set { _averageHeavyBagWeight = value; }
        }

        public int TotalCargoLoad
        {
            get { return _totalCargoLoad; }
            set { _totalCargoLoad = value; }
        }
        
        public int UpliftFuelLoad
        {
            get { return _upliftFuelLoad; }
            set { _upliftFuelLoad = value; }
        }
        
        public int TotalFuelLoad
        {
            get { return _totalFuelLoad; }
            set { _totalFuelLoad = value; }
        }
        
        public int RemainingFuelLoad
        {
            get { return _remainingFuelLoad; }
            set { _remainingFuelLoad = value; }
        }

        public int CheckedInPassengersCount
        {
            get { return _checkedInPassengersCount; }
            set { _checkedInPassengersCount = value; }
        }
        
        public int NotCheckedInPassengersCount
        {
            get { return _notCheckedInPassengersCount; }
            set { _notCheckedInPassengersCount = value; }
        }
        
        public int OnBoardPassengersCount
        {
            get { return _onBoardPassengersCount; }
            set { _onBoardPassengersCount = value; }
        }
        
        public int NotOnBoardPassengersCount
        {
            get { return _notOnBoardPassengersCount; }
            set { _notOnBoardPassengersCount = value; }
        }
        
        public BagLoadBreakdownList DetailedBagLoadBreakdown
        {
            get { return _detailedBagLoadBreakdown; }
            set { _detailedBagLoadBreakdown = value; }
        }

        /// <summary>
        /// Gives the same answer for a null list and for an assigned empty one, so it cannot tell
        /// whether a breakdown was never set or was set with no items.
        /// </summary>
        public bool HasDetailedBagLoadBreakdown
        {
            get
            {
                return (_detailedBagLoadBreakdown != null && _detailedBagLoadBreakdown.Count > 0);
            }
        }

        public BagLoadConsolidatedBreakdownList ConsolidatedBagLoadBreakdown
        {
            get { return _consolidatedBagLoadBreakdown; }
            set { _consolidatedBagLoadBreakdown = value; }
        }

        public bool HasConsolidatedBagLoadBreakdown
        {
            get
            {
                return (_consolidatedBagLoadBreakdown != null && _consolidatedBagLoadBreakdown.Count > 0);
            }
        }

        public AircraftLoads AircraftLoadBreakdown
        {
            get { return _aircraftLoadBreakdown; }
            set { _aircraftLoadBreakdown = value; }
        }

        public bool HasAircraftLoadBreakdown
        {
            get
            {
                return (_aircraftLoadBreakdown != null && _aircraftLoadBreakdown.Count > 0);
            }
        }


        public FlightSegmentBagContainers SortationBagBreakdown
        {
            get { return _sortationBagBreakdown; }
            set { _sortationBagBreakdown = value; }
        }

        public bool HasSortationBagBreakdown
        {
            get
            {
                return (_sortationBagBreakdown != null && _sortationBagBreakdown.Count > 0);
            }
        }

        public Bags NotLoadedBagsForOnBoardPassengers
        {
            get { return _notLoadedBagsForOnBoardPassengers; }
            set { _notLoadedBagsForOnBoardPassengers = value; }
        }

        /// <summary>
        /// An assigned Bags holding two entries gives true; one holding none gives false, just as
        /// null does.
        /// </summary>
        public bool HasNotLoadedBagsForOnBoardPassengers
        {
            get
            {
                return (_notLoadedBagsForOnBoardPassengers != null && _notLoadedBagsForOnBoardPassengers.Count > 0);
            }
        }

        public Bags LoadedBagsForNotOnBoardPassengers
        {
            get { return _loadedBagsForNotOnBoardPassengers; }
            set { _loadedBagsForNotOnBoardPassengers = value; }
        }

        public bool HasLoadedBagsForNotOnBoardPassengers
        {
            get
            {
                return (_loadedBagsForNotOnBoardPassengers != null && _loadedBagsForNotOnBoardPassengers.Count > 0);
            }
        }

        #endregion
    }
}
