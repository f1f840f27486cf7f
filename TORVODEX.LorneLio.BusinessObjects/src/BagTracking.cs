/*
 * Records bag tracking events and derives a bag's handling status from them. Each BagTracking
 * captures one activity for one bag at an airport and location, along with a snapshot of the
 * flight segment and bag owner taken at construction. BagTrackingList holds a bag's events and
 * answers status questions by sorting them newest first on TimestampUTC, then taking either the
 * latest event overall or the latest event of one activity. HasTrackingStatus turns a requested
 * status into an activity, plus an optional list of allowed last activities, writes these into the
 * filter it was given and delegates to HasTrackingActivity; some statuses call HasTrackingStatus
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BagTracking : BaseObject
    {
        #region Constants
        /// <summary>
        /// Fixed location texts used for bags that are in sortation, not yet sorted, loaded, not
        /// loaded or offloaded.
        /// </summary>
        public const string SORTATION_LOCATION = "Sortation Room";
        public const string UNASSIGNED_SORTATION_LOCATION = "*** NOT SORTED ***";
        public const string LOADED_LOADING_LOCATION = "*** LOADED ***";
        public const string UNASSIGNED_LOADING_LOCATION = "*** NOT LOADED ***";
        public const string OFFLOADED_LOADING_LOCATION = "*** OFFLOADED ***";
        #endregion

        #region Field Declarations
        private Guid _id;
        private Guid _flightSegmentID;
        private byte _flightSegmentNo;
        private string _carrierCode;
        private string _flightNo;
        private DateTime? _flightDate;
        private string _flightOriginIATA;
        private string _flightDestinationIATA;
        private Guid _bagOwnerID;
        private string _bagOwnerLastName;
        private string _bagOwnerFirstName;
        private Guid _bagID;
        private string _bagNo;
        private DateTime? _timestampUTC;
        private BagTrackingActivity _activity;
        private string _airport;
        private string _location;
        private string _subLocation;
        private string _remarks;
        private string _enteredBy;
        #endregion

        #region Constructors
        /// <summary>
        /// Gives every text field an empty string instead of null, so getters such as FlightDetails
        /// and Details can build strings without null checks, and stamps the event with the current
        /// UTC time.
        /// </summary>
        public BagTracking() : base()
        {
            _id = Guid.Empty;
            _flightSegmentID = Guid.Empty;
            _flightSegmentNo = 0;
            _carrierCode = String.Empty;
            _flightNo = String.Empty;
            _flightDate = null;
            _flightOriginIATA = string.Empty;
            _flightDestinationIATA = string.Empty;
            _bagOwnerID = Guid.Empty;
            _bagOwnerLastName = string.Empty;
            _bagOwnerFirstName = string.Empty;
            _bagID = Guid.Empty;
            _bagNo = string.Empty;
            _timestampUTC = DateTime.UtcNow;
            _activity = 0;
            _airport = string.Empty;
            _location = string.Empty;
            _subLocation = string.Empty;
            _remarks = String.Empty;
            _enteredBy = string.Empty;
        }

        /// <summary>
        /// A null flightSegment leaves all flight fields at the defaults set by this(). The bag is
        /// always dereferenced, so it must not be null. The timestamp is reset to the current UTC
        /// time, and EnteredBy comes from ContextHelper.ApplicationUsername rather than from a
        /// parameter.
        /// </summary>
        public BagTracking(FlightSegment flightSegment, Bag bag, BagTrackingActivity activity, string airport, string location, string subLocation) : this()
        {
            if (flightSegment != null)
            {
                _flightSegmentID = flightSegment.ID;
                _flightSegmentNo = flightSegment.SegmentNo;
                _carrierCode = flightSegment.CarrierCode;
                _flightNo = flightSegment.FlightNo;
                _flightDate = flightSegment.ScheduledDepartureTime;
                _flightOriginIATA = flightSegment.OriginIATA;
                _flightDestinationIATA = flightSegment.DestinationIATA;
            }
            _bagID = bag.ID;
            _bagOwnerID = bag.OwnerID;
            _bagNo = bag.BagNo;
            _bagOwnerLastName = bag.LastName;
            _bagOwnerFirstName = bag.FirstName;
            _timestampUTC = DateTime.UtcNow;
            _activity = activity;
            _airport = airport;
            _location = location;
            _subLocation = subLocation;
            _enteredBy = ContextHelper.ApplicationUsername;
        }

        #endregion

        #region ValidationRules
        /// <summary>
        /// Adds to the base rules only the bag and activity checks, so an event passes these rules
        /// with an empty airport or location.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("BagID", "Bag is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidBag)));
            rules.Add(new SimpleValidationRule("Activity", "Tracking Activity is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidActivity)));

            return rules;
        }

        /// <summary>
        /// A bag is required, which here means a non-empty bag ID; BagNo and the owner fields are
        /// not checked.
        /// </summary>
        public bool IsValidBag()
        {
            return (_bagID != Guid.Empty);
        }
        public bool IsValidActivity()
        {
            return (_activity != BagTrackingActivity.NotSet);
        }
        public bool IsValidAirport()
        {
            return (!string.IsNullOrEmpty(_airport));
        }
        public bool IsValidLocation()
        {
            return (!string.IsNullOrEmpty(_location));
        }
        #endregion

        #region Properties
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
        public byte FlightSegmentNo
        {
            get { return _flightSegmentNo; }
            set { ChangeProperty("FlightSegmentNo", ref _flightSegmentNo, value); }
        }
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty("CarrierCode", ref _carrierCode, value); }
        }
        public string FlightNo
        {
            get { return _flightNo; }
            set { ChangeProperty("FlightNo", ref _flightNo, value); }
        }
        public DateTime? FlightDate
        {
            get { return _flightDate; }
            set { ChangeProperty("FlightDate", ref _flightDate, value); }
        }
        public string FlightOriginIATA
        {
            get { return _flightOriginIATA; }
            set { ChangeProperty("FlightOriginIATA", ref _flightOriginIATA, value); }
        }
        public string FlightDestinationIATA
        {
            get { return _flightDestinationIATA; }
            set { ChangeProperty("FlightDestinationIATA", ref _flightDestinationIATA, value); }
        }
        /// <summary>
        /// Builds a one-line flight summary: carrier code, flight number, the origin and
        /// destination joined by a hyphen, and the flight date in brackets in dd-MMM-yyyy form.
        /// When the event has no flight segment, these parts are empty.
        /// </summary>
        public string FlightDetails
        {
            get { return $"{_carrierCode} {_flightNo} {_flightOriginIATA}-{_flightDestinationIATA} ({Formatting.FormatDate(_flightDate, DateFormat.custom, "dd-MMM-yyyy")})"; }
        }
        public Guid BagOwnerID
        {
            get { return _bagOwnerID; }
            set { ChangeProperty("BagOwnerID", ref _bagOwnerID, value); }
        }
        public string BagOwnerLastName
        {
            get { return _bagOwnerLastName; }
            set { ChangeProperty("BagOwnerLastName", ref _bagOwnerLastName, value); }
        }
        public string BagOwnerFirstName
        {
            get { return _bagOwnerFirstName; }
            set { ChangeProperty("BagOwnerFirstName", ref _bagOwnerFirstName, value); }
        }
        public Guid BagID
        {
            get { return _bagID; }
            set { ChangeProperty("BagID", ref _bagID, value); }
        }
        public string BagNo
        {
            get { return _bagNo; }
            set { ChangeProperty("BagNo", ref _bagNo, value); }
        }
        public DateTime? TimestampUTC
        {
            get { return _timestampUTC; }
            set { ChangeProperty("TimestampUTC", ref _timestampUTC, value); }
        }
        public BagTrackingActivity Activity
        {
            get { return _activity; }
            set { ChangeProperty("Activity", ref _activity, value); }
        }
        public string ActivityName
        {
            // Reads the description of the current Activity through the GetDescription extension,
            // so it always matches the Activity property.
            get { return Activity.GetDescription(); }
        }
        public string Airport
        {
            get { return _airport; }
            set { ChangeProperty("Airport", ref _airport, value); }
        }
        public string Location
        {
            get { return _location; }
            // Assigned values go through FormatString before ChangeProperty stores them, so the
            // stored text can differ from the value assigned; SubLocation and Remarks do the same
            // with their own limits.
            set { ChangeProperty("Location", ref _location, FormatString(value, false, 30)); }
        }
        public string SubLocation
        {
            get { return _subLocation; }
            set { ChangeProperty("SubLocation", ref _subLocation, FormatString(value, false, 30)); }
        }
        public string Details
        {
            get
            {
                // Non-empty remarks always win. Otherwise Physical events show the activity
                // description, a new line and FlightDetails. Transfer, Loaded and Unloaded events
                // also put the location after the description. Every other activity gives an empty
                // string.
                if (!String.IsNullOrEmpty(_remarks)) { return _remarks; }
                else if (_activity == BagTrackingActivity.Physical) { return $"{Activity.GetDescription()}{System.Environment.NewLine}{FlightDetails}"; }
                else if (_activity == BagTrackingActivity.Transfer || _activity == BagTrackingActivity.Loaded || _activity == BagTrackingActivity.Unloaded)
                {
                    return $"{Activity.GetDescription()} {Location}{System.Environment.NewLine}{FlightDetails}";
                }

                return String.Empty;
            }
        }
        public string Remarks
        {
            get { return _remarks; }
            set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 200)); }
        }
        public string EnteredBy
        {
            get { return _enteredBy; }
            set { ChangeProperty("EnteredBy", ref _enteredBy, value); }
        }
        #endregion

        #region Activity Lists
        /// <summary>
        /// Last activities that still count as loaded. Unloaded and DeliveredToClaim come after
        /// loading, so a bag in either state is not treated as not loaded.
        /// </summary>
        public static List<BagTrackingActivity> LoadedBagLastActivities = new List<BagTrackingActivity>()
        { BagTrackingActivity.Loaded,BagTrackingActivity.Unloaded,BagTrackingActivity.DeliveredToClaim };

        public static List<BagTrackingActivity> OffloadedBagLastActivities = new List<BagTrackingActivity>()
        { BagTrackingActivity.Offloaded };

        /// <summary>
        /// Used for the Unloaded status: the bag's newest event must be Unloaded or
        /// DeliveredToClaim.
        /// </summary>
        public static List<BagTrackingActivity> UnloadedBagLastActivities = new List<BagTrackingActivity>()
        { BagTrackingActivity.Unloaded,BagTrackingActivity.DeliveredToClaim };

        public static List<BagTrackingActivity> DeliveredToClaimBagLastActivities = new List<BagTrackingActivity>()
        { BagTrackingActivity.DeliveredToClaim };
        #endregion
    }
    [Serializable]
    public class BagTrackingList : BaseObjectList<BagTracking>
    {
        public BagTrackingList() : base() { }

        /// <summary>
        /// The default bagID is Guid.Empty, which means any bag: the newest event in the whole list
        /// is returned. Otherwise it returns the newest event for that bag. A nullable timestamp
        /// sorts nulls lowest, so events without a time come last. Returns null when nothing
        /// matches.
        /// </summary>
        public BagTracking GetLastTrackingActivity(Guid bagID = new Guid())
        {
            if (bagID == new Guid()) { return this.OrderByDescending(x => x.TimestampUTC).FirstOrDefault(); }
            return this.OrderByDescending(x => x.TimestampUTC).FirstOrDefault(x => x.BagID.Equals(bagID));
        }
        /// <summary>
        /// Newest event of the given activity, or null if the list has none of it. Other status
        /// checks rely on this for both presence and location.
        /// </summary>
        public BagTracking GetLastTrackingForActivity(BagTrackingActivity activity)
        {
            return this.OrderByDescending(x => x.TimestampUTC).FirstOrDefault(x => x.Activity.Equals(activity));
        }
        /// <summary>
        /// Looks only at the newest event of the whole list, ignoring bag IDs, and gives false on
        /// an empty list.
        /// </summary>
        public bool IsLastTrackingForActivity(BagTrackingActivity activity)
        {
            BagTracking lastTracking = GetLastTrackingActivity();
            if (lastTracking != null) { return lastTracking.Activity.Equals(activity); }
            return false;
        }
        /// <summary>
        /// Has two modes. With no LastTrackingActivities, it looks for events of the filter's
        /// activity. With LastTrackingActivities set, the bag's newest event of any kind must be
        /// one of those activities. A null filter or a filter without TrackingActivity always gives
        /// false.
        /// </summary>
        public bool HasTrackingActivity(BagFilter filter)
        {
            BagTracking lastTracking = null;
            BagTracking statusTracking = null;

            if (filter == null || !filter.TrackingActivity.HasValue) { return false; }
            if (filter.LastTrackingActivities == null)
            {
                // Any event of the activity is tested, but when Location or SubLocation is set,
                // the event must also match the location of the newest event of that activity. So
                // an older event at the filtered location does not count once a later event of the
                // same activity moved the bag elsewhere.
                statusTracking = GetLastTrackingForActivity(filter.TrackingActivity.Value);
                return (statusTracking != null && this.Any(x => x.Activity.Equals(filter.TrackingActivity) &&
                    (filter.AllowEmptyLocation.IsTrueOrOptionalNullableBool() || !String.IsNullOrEmpty(x.Location)) &&
                    (filter.Location == null || (x.Location.Equals(filter.Location, StringComparison.OrdinalIgnoreCase)) && x.Location.Equals(statusTracking.Location, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.SubLocation == null || (x.SubLocation.Equals(filter.SubLocation, StringComparison.OrdinalIgnoreCase)) && x.SubLocation.Equals(statusTracking.SubLocation, StringComparison.OrdinalIgnoreCase))));
            }
            else
            {
                // Example: the events are Loaded and then Unloaded, checked against
                // LoadedBagLastActivities. The newest event, Unloaded, is in the list and a Loaded
                // event exists, so the result is true. With Loaded and then Transfer, the result
                // is false, because Transfer is not in the list.
                lastTracking = GetLastTrackingActivity();
                if (lastTracking == null || !filter.LastTrackingActivities.Contains(lastTracking.Activity)) { return false; }
                statusTracking = GetLastTrackingForActivity(filter.TrackingActivity.Value);
                // In this mode the empty-location check uses the newest event of the filter's
                // activity, while the Location and SubLocation checks use the newest event
                // overall.
                return (statusTracking != null && (filter.AllowEmptyLocation.IsTrueOrOptionalNullableBool() || !String.IsNullOrEmpty(statusTracking.Location)) &&
                                                  (filter.Location == null || (lastTracking.Location.Equals(filter.Location, StringComparison.OrdinalIgnoreCase))) &&
                                                  (filter.SubLocation == null || (lastTracking.SubLocation.Equals(filter.SubLocation, StringComparison.OrdinalIgnoreCase))));
            }
        }
        /// <summary>
        /// Gives false for an empty list. HasAllTrackingActivities gives true for an empty list,
        /// because its loop finds nothing missing.
        /// </summary>
        public bool HasAnyTrackingActivities(List<BagTrackingActivity> activities)
        {
            return this.Any(x => activities.Contains(x.Activity));
        }
        public bool HasAllTrackingActivities(List<BagTrackingActivity> activities)
        {
            foreach (BagTrackingActivity activity in activities)
            {
                if (!this.Any(x => x.Activity.Equals(activity))) { return false; }
            }
            return true;
        }
        public bool HasTrackingActivity1PriorToTrackingActivity2(BagTrackingActivity activity1, BagTrackingActivity activity2)
        {
            BagTracking activity1Tracking = GetLastTrackingForActivity(activity1);
            BagTracking activity2Tracking = GetLastTrackingForActivity(activity2);
            if (activity1Tracking == null || activity2Tracking == null) { return false; }
            // Compares only the newest event of each activity. It is true only when both
            // timestamps are present and activity1's is strictly earlier, so equal times give
            // false.
            return (activity1Tracking.TimestampUTC.HasValue & activity2Tracking.TimestampUTC.HasValue ? activity1Tracking.TimestampUTC.Value < activity2Tracking.TimestampUTC.Value : false);
        }
        /// <summary>
        /// Gives true as soon as the newest event of any activity in activitiesToCheck is strictly
        /// later than the newest activity1 event. It gives false when activity1 never occurred, or
        /// when the list is null or empty.
        /// </summary>
        public bool HasAnyTrackingActivitiesAfterTrackingActivity(BagTrackingActivity activity1, List<BagTrackingActivity> activitiesToCheck)
        {
            bool hasAnyActivitiesAfter = false;
            BagTracking activity1Tracking = null;
            BagTracking activity2Tracking = null;

            activity1Tracking = GetLastTrackingForActivity(activity1);
            if (activity1Tracking != null && activitiesToCheck != null && activitiesToCheck.Count > 0)
            {
                foreach (BagTrackingActivity checkActivity in activitiesToCheck)
                {
                    activity2Tracking = GetLastTrackingForActivity(checkActivity);
                    if (activity2Tracking != null)
                    {
                        if (activity1Tracking.TimestampUTC.HasValue & activity2Tracking.TimestampUTC.HasValue ? activity1Tracking.TimestampUTC.Value < activity2Tracking.TimestampUTC.Value : false)
                        {
                            hasAnyActivitiesAfter = true;
                            break;
                        }
                    }
                }
            }

            return hasAnyActivitiesAfter;
        }
        /// <summary>
        /// Each case overwrites TrackingActivity, and sometimes LastTrackingActivities, on the
        /// filter passed in, so the caller sees these values after the call returns. Any Location
        /// and SubLocation set on the filter still narrow the activity checks. An unset status or
        /// an unlisted status gives false.
        /// </summary>
        public bool HasTrackingStatus(BagFilter filter)
        {
            if (filter == null || !filter.TrackingStatus.HasValue ) { return false; }
            switch (filter.TrackingStatus)
            {
                //Baggage Tracking Status check = Bag is In Transit/Not In Transit if it has a Physical tracking
                case BagTrackingStatus.InTransit:
                    filter.TrackingActivity = BagTrackingActivity.Physical;
                    return HasTrackingActivity(filter);
                case BagTrackingStatus.NotInTransit:
                    filter.TrackingActivity = BagTrackingActivity.Physical;
                    return !HasTrackingActivity(filter);
                //Baggage Tracking Status check = Bag is not loaded and either has no Transfer tracking or its Transfer tracking has no location
                case BagTrackingStatus.TransferredToSortation:
                    // The NotLoaded check needs its own filter because that branch overwrites
                    // TrackingActivity and LastTrackingActivities. Working on a copy keeps those
                    // changes apart from the Transfer activity set on the original filter just
                    // below. The copy still carries the caller's location settings.
                    BagFilter sortationFilter = filter.ShallowCopy();
                    sortationFilter.TrackingStatus = BagTrackingStatus.NotLoaded;
                    filter.TrackingActivity = BagTrackingActivity.Transfer;
                    // Example: with events Transfer (empty location) and no Loaded event,
                    // NotLoaded holds and the newest Transfer has no location, so the result is
                    // true.
                    return HasTrackingStatus(sortationFilter) && (!HasTrackingActivity(filter) || String.IsNullOrEmpty(GetLastTrackingForActivity(BagTrackingActivity.Transfer).Location));
                case BagTrackingStatus.TransferToSortation:
                    filter.TrackingActivity = BagTrackingActivity.Transfer;
                    // The newest Transfer event must pass the filter and must also have a
                    // non-empty location. This is the opposite side of the TransferredToSortation
                    // branch above.
                    return HasTrackingActivity(filter) && !String.IsNullOrEmpty(GetLastTrackingForActivity(BagTrackingActivity.Transfer).Location);
                //Baggage Tracking Status check = Bag is Not Loaded unless the last tracking is a loaded one (and to make sure that the Bag isn't in the Offloaded state)
                case BagTrackingStatus.NotLoaded:
                    // Uses LoadedBagLastActivities, so a bag whose newest event is Loaded,
                    // Unloaded or DeliveredToClaim counts as loaded. A newest Offloaded event also
                    // excludes the bag, even without any Loaded event.
                    filter.TrackingActivity = BagTrackingActivity.Loaded;
                    filter.LastTrackingActivities = BagTracking.LoadedBagLastActivities;
                    return (!IsLastTrackingForActivity(BagTrackingActivity.Offloaded) && !HasTrackingActivity(filter));
                //Baggage Tracking Status check = Bag is Loaded if it has a Loaded tracking with no Transfer or Offloaded tracking after it
                case BagTrackingStatus.Loaded:
                    filter.TrackingActivity = BagTrackingActivity.Loaded;
                    // The filter's existing LastTrackingActivities is left as the caller set it,
                    // so with a null list this checks Loaded events by location only. After that,
                    // no Transfer or Offloaded event may come later than the newest Loaded event.
                    return HasTrackingActivity(filter) && !HasAnyTrackingActivitiesAfterTrackingActivity(BagTrackingActivity.Loaded, new List<BagTrackingActivity>() { BagTrackingActivity.Transfer, BagTrackingActivity.Offloaded });
                //Baggage Tracking Status check = Bag is Offloaded if the last tracking is the Offloaded activity
                case BagTrackingStatus.Offloaded:
                    return IsLastTrackingForActivity(BagTrackingActivity.Offloaded);
                //Baggage Tracking Status check = Bag is Not Unloaded if it is loaded and has never been unloaded
                case BagTrackingStatus.NotUnloaded:
                    filter.TrackingActivity = BagTrackingActivity.Unloaded;
                    // The Loaded check uses a fresh filter that carries only the status, so the
                    // caller's location settings do not restrict it; only the Unloaded check below
                    // uses them.
                    return (HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Loaded }) && !HasTrackingActivity(filter));
                //Baggage Tracking Status check = Bag is Unloaded if the last tracking is Unloaded or Delivered To Claim
                case BagTrackingStatus.Unloaded:
                    filter.TrackingActivity = BagTrackingActivity.Unloaded;
                    filter.LastTrackingActivities = BagTracking.UnloadedBagLastActivities;
                    // True only when the newest event is Unloaded or DeliveredToClaim and an
                    // Unloaded event exists that passes the location filter.
                    return HasTrackingActivity(filter);
                //Baggage Tracking Status check = Delivered To Destination if the bag is loaded and not yet delivered to claim
                case BagTrackingStatus.DeliveredToDestination:
                    filter.TrackingActivity = BagTrackingActivity.DeliveredToClaim;
                    // As with NotUnloaded, the Loaded check ignores the caller's location, and the
                    // bag must have no DeliveredToClaim event that passes the filter.
                    return (HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Loaded }) && !HasTrackingActivity(filter));
                case BagTrackingStatus.Delivered:
                    filter.TrackingActivity = BagTrackingActivity.DeliveredToClaim;
                    // The newest event must be DeliveredToClaim, so a later event of another kind
                    // clears the Delivered status.
                    filter.LastTrackingActivities = BagTracking.DeliveredToClaimBagLastActivities;
                    return HasTrackingActivity(filter);
                default: return false;
            }
        }
    }
}
