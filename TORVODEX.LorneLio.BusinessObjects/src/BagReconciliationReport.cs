/*
 * Holds one bag's line in a bag reconciliation report, with a plain list type for the rows. A line
 * covers owner type, tag, weight, booking and names, and where and when the bag was checked in,
 * sorted, loaded, offloaded and last seen. Callers set every stored value. The read-only members
 * derive a category text, a grouping category, one flag per owner type and a display name. Each
 * timestamp is nullable and starts as null, so a stage the bag has not reached has no time instead
 * of a default date.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class BagReconciliationReportItem
    {
        #region Private fields
        private BagOwnerType _bagOwnerType;
        private string _bagType;
        private string _bagTagNo;
        /// <summary>
        /// The weight is a decimal with no unit attached in this class.
        /// </summary>
        private decimal _bagWeight;
        private string _pnr;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _checkInTimestampUTC;
        private string _sortationLocation;
        private string _sortationSubLocation;
        private DateTime? _sortationTimestampUTC;
        private string _loadingLocation;
        private string _loadingSubLocation;
        private DateTime? _loadingTimestampUTC;
        private DateTime? _offloadTimestampUTC;
        private string _lastActivity;
        private string _lastLocation;
        private string _lastSubLocation;
        private DateTime? _lastActivityTimestampUTC;
        private bool _isDeletedBag;
        #endregion

        #region Constructors
        public BagReconciliationReportItem()
        {
            _bagOwnerType = BagOwnerType.NotSet;
            _bagType = string.Empty;
            _bagTagNo = string.Empty;
            _bagWeight = 0;
            _pnr = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _checkInTimestampUTC = null;
            _sortationLocation = string.Empty;
            _sortationSubLocation = string.Empty;
            _sortationTimestampUTC = null;
            _loadingLocation = string.Empty;
            _loadingSubLocation = string.Empty;
            _loadingTimestampUTC = null;
            _offloadTimestampUTC = null;
            _lastActivity = string.Empty;
            _lastLocation = string.Empty;
            _lastSubLocation = string.Empty;
            _lastActivityTimestampUTC = null;
            _isDeletedBag = false;
        }
        #endregion

        #region Properties
        public BagOwnerType BagOwnerType
        {
            get { return _bagOwnerType; }
            set { _bagOwnerType = value; }
        }

        public string BagCategory
        {
            // The text comes from the GetDescription extension applied to the owner type, so it
            // follows the enum's descriptions rather than anything stored in this item.
            get { return _bagOwnerType.GetDescription(); }
        }

        public BagOwnerCategory GroupByOwnerCategory
        {
            get {
                // Passenger and PassengerUnaccompanied group together, and Crew, Rush, Comat and
                // Comail form the second group. NotSet and any other owner type fall to NotSet.
                // Example: an unaccompanied bag gives PassengerOrUnaccompanied even though
                // IsPassengerBag is false for it.
                if ((_bagOwnerType == BagOwnerType.Passenger) ||
                    (_bagOwnerType == BagOwnerType.PassengerUnaccompanied))
                    return BagOwnerCategory.PassengerOrUnaccompanied;
                else if ((_bagOwnerType == BagOwnerType.Crew) ||
                    (_bagOwnerType == BagOwnerType.Rush) ||
                    (_bagOwnerType == BagOwnerType.Comat) ||
                    (_bagOwnerType == BagOwnerType.Comail))
                    return BagOwnerCategory.InvoluntaryOffloadOrRerouted;
                else
                    return BagOwnerCategory.NotSet;
            }
        }

        public bool IsPassengerBag
        {
            // True only for Passenger; PassengerUnaccompanied bags read false here.
            get { return (_bagOwnerType == BagOwnerType.Passenger); }
        }

        public bool IsCrewBag
        {
            get { return (_bagOwnerType == BagOwnerType.Crew); }
        }

        public bool IsRushBag
        {
            get { return (_bagOwnerType == BagOwnerType.Rush); }
        }

        public bool IsComatBag
        {
            get { return (_bagOwnerType == BagOwnerType.Comat); }
        }

        public bool IsComailBag
        {
            get { return (_bagOwnerType == BagOwnerType.Comail); }
        }

        public string BagType
        {
            get { return _bagType; }
            set { _bagType = value; }
        }

        public string BagTagNo
        {
            get { return _bagTagNo; }
            set { _bagTagNo = value; }
        }

        public decimal BagWeight
        {
            get { return _bagWeight; }
            set { _bagWeight = value; }
        }

        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        public string FullName
        {
            get
            {
                // Both names must be non-null and non-empty for the "Last / First" form; for
                // example, LastName X and FirstName Y give "X / Y". Otherwise LastName is returned
                // as it is, which may be empty or null. MiddleName never appears in the result.
                if ((!string.IsNullOrEmpty(LastName))
                    && (!string.IsNullOrEmpty(FirstName)))
                {
                    return string.Format("{0} / {1}", LastName, FirstName);
                }
                else
                {
                    return LastName;
                }
            }
        }

        public DateTime? CheckInTimestampUTC
        {
            get { return _checkInTimestampUTC; }
            set { _checkInTimestampUTC = value; }
        }
        
        /// <summary>
        /// The public names say Sorting while the backing fields and the timestamp property say
        /// Sortation; all of them belong to the same sorting stage.
        /// </summary>
        public string SortingLocation
        {
            get { return _sortationLocation; }
            set { _sortationLocation = value; }
        }

        public string SortingSubLocation
        {
            get { return _sortationSubLocation; }
            set { _sortationSubLocation = value; }
        }

        public DateTime? SortationTimestampUTC
        {
            get { return _sortationTimestampUTC; }
            set { _sortationTimestampUTC = value; }
        }

        public string LoadingLocation
        {
            get { return _loadingLocation; }
            set { _loadingLocation = value; }
        }

        public string LoadingSubLocation
        {
            get { return _loadingSubLocation; }
            set { _loadingSubLocation = value; }
        }

        public DateTime? LoadingTimestampUTC
        {
            get { return _loadingTimestampUTC; }
            set { _loadingTimestampUTC = value; }
        }
        
        /// <summary>
        /// The offload time sits beside the loading time rather than replacing it, so a bag loaded
        /// and later offloaded keeps both values.
        /// </summary>
        public DateTime? OffloadTimestampUTC
        {
            get { return _offloadTimestampUTC; }
            set { _offloadTimestampUTC = value; }
        }

        public string LastActivity
        {
            get { return _lastActivity; }
            set { _lastActivity = value; }
        }

        public string LastLocation
        {
            get { return _lastLocation; }
            set { _lastLocation = value; }
        }

        public string LastSubLocation
        {
            get { return _lastSubLocation; }
            set { _lastSubLocation = value; }
        }

        public DateTime? LastActivityTimestampUTC
        {
            get { return _lastActivityTimestampUTC; }
            set { _lastActivityTimestampUTC = value; }
        }

        /// <summary>
        /// Only stores the flag; nothing in this class or its list filters deleted bags out.
        /// </summary>
        public bool IsDeletedBag
        {
            get { return _isDeletedBag; }
            set { _isDeletedBag = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members beyond List&lt;T&gt;; any grouping by GroupByOwnerCategory or filtering by
    /// IsDeletedBag is done by the code that reads the list.
    /// </summary>
    public class BagReconciliationReportList : List<BagReconciliationReportItem>
    {
        public BagReconciliationReportList()
            : base()
        {
        }
    }
}
