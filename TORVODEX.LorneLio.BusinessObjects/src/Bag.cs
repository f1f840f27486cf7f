/*
 * Models one bag: its tag number, weight and handling flags, owner, the flights it is loaded onto,
 * BSM send state, and tracking history. Most setters go through the base ChangeProperty, and
 * several normalise input first: text is passed through FormatString, and weights of 1000 or more
 * are stored as 0. CreateValidationRules adds bag-type and tag-number rules to the base rules, and
 * a deleted bag passes both. Tracking queries hand off to the attached BagTrackingList and give
 * false, empty or null when no tracking exists. Static helpers sort bags into standard, heavy or
 * valet groups for connecting airlines.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class Bag : BaseObject
    {
        #region static properties

        /// <summary>
        /// These masks are built with bitwise OR, so each one can hold several BagCategory flags.
        /// Static initializers run in textual order, which is why the combined mask on the
        /// following lines comes after the two masks it is built from.
        /// </summary>
        public static BagCategory CheckedBagCategoryTypes = Enums.BagCategory.Checked;
        public static BagCategory MiscellaneousBagTypes = Enums.BagCategory.MobilityDeviceBag | Enums.BagCategory.WheelchairBag | Enums.BagCategory.SkiBag;
        
        public static BagCategory CheckedAndMiscellaneousBagCategoryTypes = CheckedBagCategoryTypes | MiscellaneousBagTypes;
        public static BagCategory CarryOnBagCategoryTypes = Enums.BagCategory.CarryOn;

        #endregion
        #region private member variables

        private Guid _id;

        private BagOwnerType _ownerType;
        private Guid _ownerID;
        
        private string _issuedByCarrierCode;
        private string _issuedByAirportCode;

        private string _lastName;
        private string _firstName;

        private Guid _bagTypeID;
        private BagType _bagType;

        /// <summary>
        /// A byte, so the piece number can only range from 0 to 255.
        /// </summary>
        private byte _pieceNo;
        private int _activePieceNoIndex;
        private string _bagTagPrefix;
        private string _bagNo;
        private bool _isManualBagNo;
        private decimal _weight;
        private bool _isHeavy;
        private bool _isOversized;
        private bool _isExcess;
        private decimal _excessWeight;
        private bool _isPrePaid;
        private bool _isGateCheck;
        private bool _isPriority;

        /// <summary>
        /// The default constructor always gives both onward-flight slots a fresh, empty
        /// FlightItinerary, so they are not null on a newly built bag.
        /// </summary>
        private FlightItinerary _ontoFlight1;
        private FlightItinerary _ontoFlight2;

        private string _remarks;

        private byte _printCount;
        private bool _isActivated;

        private bool _isBsmRequired;
        private bool _isBsmSent;
        
        private Shared.Enums.OverrideStatus _overrideStatus;

        private bool _isDamaged;
        private bool _isDeleted;

        private string _bagCustomData;
        private Guid _intoConnectingBagID;

        private CheckInType _createdLocation;

        private string _createdBy;
        private DateTime? _createdTimestampUTC;

        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;

        /// <summary>
        /// Starts as an empty list. Its setter uses ChangeProperty and is applied to the list
        /// reference as a whole.
        /// </summary>
        private List<Guid> _flightSegmentIDs;

        /// <summary>
        /// Null until a caller assigns it. Every tracking helper below checks HasTrackingDetails
        /// first, so a null list reads as "no tracking".
        /// </summary>
        private BagTrackingList _trackingDetails;

        /// <summary>
        /// Read-only from outside. The values are set only through the internal SetSortationSeqNo
        /// and SetLoadingSeqNo methods, which bypass ChangeProperty.
        /// </summary>
        private int _sortationSeqNo;
        private int _loadingSeqNo;

        #endregion

        #region public constructor(s)

        public Bag() : base()
        {
            _id = Guid.Empty;

            _ownerType = BagOwnerType.NotSet;
            _ownerID = Guid.Empty;
            
            _issuedByCarrierCode = String.Empty;
            _issuedByAirportCode = String.Empty;

            _lastName = String.Empty;
            _firstName = String.Empty;

            _bagTypeID = Guid.Empty;
            _bagType = null;

            _pieceNo = 0;
            _activePieceNoIndex = 0;

            _bagTagPrefix = String.Empty;
            _bagNo = String.Empty;
            _isManualBagNo = false;
            _weight = 0;
            _isHeavy = false;
            _isOversized = false;
            _isExcess = false;
            _excessWeight = 0;
            _isPrePaid = false;
            _isGateCheck = false;
            _isPriority = false;

            _ontoFlight1 = new FlightItinerary();
            _ontoFlight2 = new FlightItinerary();

            _remarks = String.Empty;

            _printCount = 0;
            _isActivated = false;

            _isBsmRequired = false;
            _isBsmSent = false;

            _overrideStatus = Shared.Enums.OverrideStatus.NotSet;

            _isDamaged = false;
            _isDeleted = false;

            _bagCustomData = String.Empty;
            _intoConnectingBagID = Guid.Empty;

            _createdLocation = CheckInType.Agent;

            _createdBy = String.Empty;
            _createdTimestampUTC = null;

            _updatedBy = String.Empty;
            _updatedTimestampUTC = null;

            _flightSegmentIDs = new List<Guid>();

            _trackingDetails = null;

            _sortationSeqNo = 0;
            _loadingSeqNo = 0;
        }

        /// <summary>
        /// Chains to the default constructor first, so every field has its default before these
        /// assignments run. BagNo is assigned while _bagNo is still empty, so this first assignment
        /// never marks the number as manual. When bagType is null, BagTypeID stays Guid.Empty, and
        /// the bag then fails IsValidBagType unless it is deleted. IsOversized is copied from the
        /// bag type only here; it is not updated later if the type changes.
        /// </summary>
        public Bag(
               BagOwnerType ownerType,
               string issuedByCarrierCode,
               string issuedByAirportCode,
               BagType bagType = null,
               string bagNo = "")
            : this()
        {
            this.OwnerType = ownerType;
            this.IssuedByCarrierCode = issuedByCarrierCode;
            this.IssuedByAirportCode = issuedByAirportCode;

            this.BagNo = bagNo;

            //For valet bags, BagTypeAssignmentList will Not have Valet BagType...
            if (bagType != null)
            {
                this.BagTypeID = bagType.ID;
                this.BagType = bagType;

                this.IsOversized = bagType.IsOversized;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Starts from the base rules and appends the two bag rules, each tied to its property name
        /// and to the validator method below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("BagTypeID", "Bag Type is required", this.IsValidBagType));
            rules.Add(new SimpleValidationRule("BagNo", "Bag Tag No. is required", this.IsValidBagNo));
            return rules;
        }

        /// <summary>
        /// Valid once a bag type ID is set. A deleted bag passes even with Guid.Empty.
        /// </summary>
        public bool IsValidBagType()
        {
            return ((this._bagTypeID != Guid.Empty) || this._isDeleted);
        }

        public bool IsValidBagNo()
        {
            // A tag number is needed only when the bag type is known and its HasBagTagNo is true.
            // For example, a type with HasBagTagNo true and an empty _bagNo fails unless the bag
            // is deleted. With a null type the check always passes.
            return ((this._bagType == null || !this._bagType.HasBagTagNo || !string.IsNullOrEmpty(this._bagNo)) || this._isDeleted);
        }

        /// <summary>
        /// Excess may not be larger than the total weight. For example, weight 20 with excess 25
        /// fails, while 20 with 20 passes; a deleted bag always passes.
        /// </summary>
        public bool IsValidExcessWeight()
        {
            return (this._weight >= this._excessWeight || this._isDeleted);
        }

        #endregion
        #region properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty<Guid>("ID", ref _id, value); }
        }

        public BagOwnerType OwnerType
        {
            get { return _ownerType; }
            set { ChangeProperty<BagOwnerType>("OwnerType", ref _ownerType, value); }
        }

        /// <summary>
        /// Returns the description text of OwnerType, through GetDescription, rather than any
        /// BagCategory flag value.
        /// </summary>
        public string BagCategory
        {
            get { return _ownerType.GetDescription(); }
        }

        public Guid OwnerID
        {
            get { return _ownerID; }
            set { ChangeProperty<Guid>("OwnerID", ref _ownerID, value); }
        }

        /// <summary>
        /// Collapses owner types into two groups. CheckIn and Connecting form one group; Transfer,
        /// Mishandled, Valet and Miscellaneous form the other. Any other owner type, NotSet
        /// included, maps to NotSet.
        /// </summary>
        public BagOwnerCategory GroupByOwnerCategory
        {
            get
            {
                if (this.OwnerType == BagOwnerType.CheckIn || this.OwnerType == BagOwnerType.Connecting)
                    return BagOwnerCategory.CheckInAndConnecting;
                else if (this.OwnerType == BagOwnerType.Transfer || this.OwnerType == BagOwnerType.Mishandled || this.OwnerType == BagOwnerType.Valet || this.OwnerType == BagOwnerType.Miscellaneous)
                    return BagOwnerCategory.TransferAndMishandledAndValetAndMiscellaneous;
                else
                    return BagOwnerCategory.NotSet;
            }
        }

        /// <summary>
        /// Builds a grouping key from the owner type's enum name and the owner GUID, joined by a
        /// hyphen, in the form "CheckIn-&lt;guid&gt;". Bags that share both the type and the owner
        /// end up under the same key.
        /// </summary>
        public string GroupByOwnerID
        {
            get { return String.Format("{0}-{1}", this.OwnerType.ToString(), this.OwnerID.ToString()); }
        }

        public string IssuedByCarrierCode
        {
            get { return _issuedByCarrierCode; }
            set { ChangeProperty<string>("IssuedByCarrierCode", ref _issuedByCarrierCode, FormatString(value, true, 3)); }
        }

        public string IssuedByAirportCode
        {
            get { return _issuedByAirportCode; }
            set { ChangeProperty<string>("IssuedByAirportCode", ref _issuedByAirportCode, FormatString(value, true, 3)); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { ChangeProperty<string>("LastName", ref _lastName, FormatString(value, false, 35)); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { ChangeProperty<string>("FirstName", ref _firstName, FormatString(value, false, 35)); }
        }

        /// <summary>
        /// Gives "Last / First" only when both names are non-empty. Otherwise it returns LastName
        /// alone, which is empty if only a first name was set.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(this.LastName) && !string.IsNullOrEmpty(this.FirstName))
                {
                    return string.Format("{0} / {1}", this.LastName, this.FirstName).Trim();
                }
                return this.LastName;
            }
        }

        public Guid BagTypeID
        {
            get { return _bagTypeID; }
            set { ChangeProperty<Guid>("BagTypeID", ref _bagTypeID, value); }
        }

        /// <summary>
        /// The setter bypasses ChangeProperty and does not update BagTypeID, so callers must keep
        /// the ID and the object in step themselves.
        /// </summary>
        public BagType BagType
        {
            get { return _bagType; }
            set { _bagType = value; }
        }

        public string BagTypeName
        {
            get { return (_bagType == null ? string.Empty : _bagType.Name); }
        }

        public bool IsCheckedBagType
        {
            get { return (_bagType != null && _bagType.IsCheckedBag); }
        }

        /// <summary>
        /// Both IsCheckedBagType and IsCarryOnBagType return false when no BagType object is
        /// attached.
        /// </summary>
        public bool IsCarryOnBagType
        {
            get { return (_bagType != null && !_bagType.IsCheckedBag); }
        }

        public byte PieceNo
        {
            get { return _pieceNo; }
            set { ChangeProperty<byte>("PieceNo", ref _pieceNo, value); }
        }

        public int ActivePieceNoIndex
        {
            get { return _activePieceNoIndex; }
            set { _activePieceNoIndex = value; }
        }

        public string BagTagPrefix
        {
            get { return _bagTagPrefix; }
            set { ChangeProperty<string>("BagTagPrefix", ref _bagTagPrefix, value); }
        }

        /// <summary>
        /// Once a non-empty number exists, assigning any different value sets IsManualBagNo to true
        /// before the new value is stored. The first assignment from empty does not set it, and
        /// nothing here ever sets it back to false.
        /// </summary>
        [AuditTrail]
        public string BagNo
        {
            get { return _bagNo; }
            set
            {
                if (!string.IsNullOrEmpty(this._bagNo) && this._bagNo != value)
                {
                    this.IsManualBagNo = true;
                }
                base.ChangeProperty<string>("BagNo", ref this._bagNo, FormatString(value, false, 15));
            } 
        }

        /// <summary>
        /// Pads the prefix to 4 digits, or uses "0000" when the prefix is empty, then pads the bag
        /// number to 6 digits. For example, prefix "1" and bag number "2345" give "0001002345".
        /// PadLeft does not shorten values that are already longer.
        /// </summary>
        public string BagTagLicensePlateNo
        {
            get { return String.Format("{0}{1}", (!String.IsNullOrEmpty(_bagTagPrefix)? this._bagTagPrefix.PadLeft(4, '0') : "0000"), _bagNo.PadLeft(6, '0')); }
        }

        public bool IsManualBagNo
        {
            get { return _isManualBagNo; }
            set { ChangeProperty<bool>("IsManualBagNo", ref _isManualBagNo, value); }
        }

        /// <summary>
        /// Any value of 1000 or more is replaced with 0 before it is stored. For example, 1200
        /// becomes 0, while 999.9 is kept. Negative values are not changed here.
        /// </summary>
        [AuditTrail]
        public decimal Weight
        {
            get { return _weight; }
            set
            {
                if (value >= 1000) // NOT Allowed to Enter weight >= 1000!
                {
                    value = 0;
                }
                base.ChangeProperty<decimal>("Weight", ref this._weight, value);
            }
        }

        [AuditTrail]
        public bool IsHeavy
        {
            get { return _isHeavy; }
            set { ChangeProperty<bool>("IsHeavy", ref _isHeavy, value); }
        }

        [AuditTrail]
        public bool IsOversized
        {
            get { return _isOversized; }
            set { ChangeProperty<bool>("IsOversized", ref _isOversized, value); }
        }

        [AuditTrail]
        public bool IsExcess
        {
            get { return _isExcess; }
            set { ChangeProperty<bool>("IsExcess", ref _isExcess, value); }
        }

        /// <summary>
        /// Applies the same rule as Weight: values of 1000 or more are stored as 0.
        /// </summary>
        [AuditTrail]
        public decimal ExcessWeight
        {
            get { return _excessWeight; }
            set 
            {
                if (value >= 1000) // NOT Allowed to Enter weight >= 1000!
                {
                    value = 0;
                }
                base.ChangeProperty<decimal>("ExcessWeight", ref this._excessWeight, value); 
            }
        }

        [AuditTrail]
        public bool IsPrePaid
        {
            get { return _isPrePaid; }
            set { ChangeProperty<bool>("IsPrePaid", ref _isPrePaid, value); }
        }

        [AuditTrail]
        public bool IsGateCheck
        {
            get { return _isGateCheck; }
            set { ChangeProperty<bool>("IsGateCheck", ref _isGateCheck, value); }
        }

        [AuditTrail]
        public bool IsPriority
        {
            get { return _isPriority; }
            set { ChangeProperty<bool>("IsPriority", ref _isPriority, value); }
        }

        public FlightItinerary OntoFlight1
        {
            get { return _ontoFlight1; }
            set { ChangeProperty<FlightItinerary>("OntoFlight1", ref _ontoFlight1, value); }
        }

        public FlightItinerary OntoFlight2
        {
            get { return _ontoFlight2; }
            set { ChangeProperty<FlightItinerary>("OntoFlight2", ref _ontoFlight2, value); }
        }

        [AuditTrail]
        public string Remarks
        {
            get { return _remarks; }
            set { ChangeProperty<string>("Remarks", ref _remarks, FormatString(value, false, 500)); }
        }

        [AuditTrail]
        public byte PrintCount
        {
            get { return _printCount; }
            set { ChangeProperty<byte>("PrintCount", ref _printCount, value); }
        }

        /// <summary>
        /// True as soon as the bag has been printed at least once, that is, when PrintCount is
        /// above zero.
        /// </summary>
        public bool IsPrinted
        {
            get { return (_printCount > 0); }
        }

        [AuditTrail]
        public bool IsActivated
        {
            get { return _isActivated; }
            set { ChangeProperty<bool>("IsActivated", ref _isActivated, value); }
        }

        public bool IsBsmRequired
        {
            get { return _isBsmRequired; }
            set { ChangeProperty<bool>("IsBsmRequired", ref _isBsmRequired, value); }
        }

        public bool IsBsmSent
        {
            get { return _isBsmSent; }
            set { ChangeProperty<bool>("IsBsmSent", ref _isBsmSent, value); }
        }

        [AuditTrail]
        public Shared.Enums.OverrideStatus OverrideStatus
        {
            get { return _overrideStatus; }
            set { ChangeProperty<Shared.Enums.OverrideStatus>("OverrideStatus", ref _overrideStatus, value); }
        }


        [AuditTrail]
        public bool IsDamaged
        {
            get { return _isDamaged; }
            set { ChangeProperty<bool>("IsDamaged", ref _isDamaged, value); }
        }

        [AuditTrail]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { ChangeProperty<bool>("IsDeleted", ref _isDeleted, value); }
        }

        public string BagCustomData
        {
            get { return _bagCustomData; }
            set { ChangeProperty<string>("BagCustomData", ref _bagCustomData, value); }
        }

        /// <summary>
        /// True only when the custom data string is neither null nor empty.
        /// </summary>
        public bool HasCustomData
        {
            get { return (_bagCustomData != null && !string.IsNullOrEmpty(_bagCustomData)); }
        }

        public Guid IntoConnectingBagID
        {
            get { return _intoConnectingBagID; }
            set { ChangeProperty<Guid>("IntoConnectingBagID", ref _intoConnectingBagID, value); }
        }

        [AuditTrail]
        public CheckInType CreatedLocation
        {
            get { return _createdLocation; }
            set { ChangeProperty<CheckInType>("CreatedLocation", ref _createdLocation, value); }
        }

        public string CreatedLocationDescription
        {
            get { return _createdLocation.GetDescription(); }
        }

        /// <summary>
        /// A bag counts as created remotely only when it was created at the Web or Kiosk check-in
        /// locations.
        /// </summary>
        public bool IsRemoteCreatedLocation
        {
            get { return (_createdLocation == CheckInType.Web || _createdLocation == CheckInType.Kiosk); }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set { ChangeProperty<string>("CreatedBy", ref _createdBy, value); }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty<DateTime?>("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
        }

        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty<string>("UpdatedBy", ref _updatedBy, value); }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty<DateTime?>("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
        }

        public List<Guid> FlightSegmentIDs
        {
            get { return _flightSegmentIDs; }
            set { ChangeProperty<List<Guid>>("FlightSegmentIDs", ref _flightSegmentIDs, value); }
        }

        public BagTrackingList TrackingDetails
        {
            get { return _trackingDetails; }
            set { _trackingDetails = value; }
        }

        public bool HasTrackingDetails
        {
            get { return (_trackingDetails != null && _trackingDetails.Count > 0); }
        }
        
        /// <summary>
        /// Passes this bag's own ID to the tracking list to find its latest activity. It returns
        /// null when no tracking details are attached, and the properties that follow rely on that.
        /// </summary>
        public BagTracking LastTrackingActivity
        {
            get { return (HasTrackingDetails ? TrackingDetails.GetLastTrackingActivity(this._id) : null); }
        }

        public string LastTrackingActivityName
        {
            get
            {
                BagTracking lastTracking = LastTrackingActivity;
                return (lastTracking != null ? lastTracking.ActivityName : string.Empty);
            }
        }

        public string LastTrackingLocation
        {
            get
            {
                BagTracking lastTracking = LastTrackingActivity;
                return (lastTracking != null ? lastTracking.Location : string.Empty);
            }
        }

        public string LastTrackingSubLocation
        {
            get
            {
                BagTracking lastTracking = LastTrackingActivity;
                return (lastTracking != null ? lastTracking.SubLocation : string.Empty);
            }
        }

        public DateTime? LastTrackingTimestampUTC
        {
            get
            {
                BagTracking lastTracking = LastTrackingActivity;
                return (lastTracking != null ? lastTracking.TimestampUTC : null);
            }
        }

        /// <summary>
        /// Unlike the sibling properties above, which return an empty string, this one returns null
        /// when there is no tracking.
        /// </summary>
        public string LastTrackingEnteredBy
        {
            get
            {
                BagTracking lastTracking = LastTrackingActivity;
                return (lastTracking != null ? lastTracking.EnteredBy : null);
            }
        }

        public int SortationSeqNo
        {
            get { return _sortationSeqNo; }
        }

        public int LoadingSeqNo
        {
            get { return _loadingSeqNo; }
        }

        #endregion
        #region overriden methods

        public override string ToString()
        {
            return string.Format("Category: {0}, Bag Type: {1}, Piece No: {2}, Bag Tag No: {3}", this.BagCategory, this.BagTypeName, this.PieceNo, this.BagNo);
        }

        /// <summary>
        /// Builds a multi-line block with one "Label: value" per line. Both weights use the "##0.0"
        /// format, so 7 prints as "7.0" and 0 prints as "0.0". BagType is formatted through its own
        /// ToString, and a null BagType shows as empty text.
        /// </summary>
        public string ToAuditTrailString
        {
            get
            {
                return String.Format("Piece No: {0}" + Environment.NewLine +
                                  "Bag Tag No: {1}" + Environment.NewLine +
                                  "Type: {2}" + Environment.NewLine +
                                  "Weight: {3}" + Environment.NewLine +
                                  "Excess Weight: {4}" + Environment.NewLine +
                                  "Heavy: {5}" + Environment.NewLine +
                                  "Oversized: {6}" + Environment.NewLine +
                                  "Gate Check: {7}" + Environment.NewLine +
                                  "Priority: {8}" + Environment.NewLine +
                                  "Remarks: {9}" + Environment.NewLine +
                                  "Damaged: {10}" + Environment.NewLine +
                                  "Deleted: {11}",
                                  this.PieceNo.ToString(), this.BagNo, this.BagType, this.Weight.ToString("##0.0"), this.ExcessWeight.ToString("##0.0"),
                                  this.IsHeavy.ToString(), this.IsOversized.ToString(), this.IsGateCheck.ToString(), this.IsPriority.ToString(),
                                  this.Remarks.ToString(), this.IsDamaged.ToString(), this.IsDeleted.ToString());
            }
        }
        #endregion
        #region public methods

        /// <summary>
        /// Copies the values editable on mobile from another bag through the public setters, so
        /// their rules still apply. A different BagNo sets IsManualBagNo, and weights of 1000 or
        /// more become 0. The BagType object, ID, print count, BSM flags and audit fields are not
        /// copied, so BagType may no longer match the new BagTypeID.
        /// </summary>
        public void MobileUpdate(Bag mobileBag)
        {
            this.BagTypeID = mobileBag.BagTypeID;

            this.OwnerID = mobileBag.OwnerID;
            this.OwnerType = mobileBag.OwnerType;

            this.PieceNo = mobileBag.PieceNo;
            this.BagNo = mobileBag.BagNo;
            this.Weight = mobileBag.Weight;
            this.IsHeavy = mobileBag.IsHeavy;
            this.IsOversized = mobileBag.IsOversized;
            this.IsExcess = mobileBag.IsExcess;
            this.ExcessWeight = mobileBag.ExcessWeight;
            this.IsGateCheck = mobileBag.IsGateCheck;
            this.IsPriority = mobileBag.IsPriority;
            this.Remarks = mobileBag.Remarks;
            this.LastName = mobileBag.LastName;
            this.FirstName = mobileBag.FirstName;
            this.IsDamaged = mobileBag.IsDamaged;
            this.IsDeleted = mobileBag.IsDeleted;
        }
        #endregion

        /// <summary>
        /// Goes through the property getter and setter, so the change passes through
        /// ChangeProperty. PrintCount is a byte, so in the default unchecked context an increment
        /// from 255 wraps to 0 and IsPrinted becomes false.
        /// </summary>
        public void SetPrintedStatus()
        {
            this.PrintCount++;
        }

        public void SetDeletedStatus(bool isDeleted)
        {
            this.IsDeleted = isDeleted;
        }
        #region BSM methods
        /// <summary>
        /// Pending means required, not yet sent and not deleted. Sent means required, sent and not
        /// deleted. Deleted means required and deleted, whether or not it was sent. Any other
        /// indicator returns false.
        /// </summary>
        public bool HasBsmRequirement(BagStatusIndicator bagStatus)
        {
            bool result = false;

            if (bagStatus == BagStatusIndicator.BsmPending)
            {
                result = this.IsBsmRequired && !this.IsBsmSent && !this.IsDeleted; // BSM-Required --> Not BSM-Sent --> Not Deleted
            }
            else if (bagStatus == BagStatusIndicator.BsmSent)
            {
                result = this.IsBsmRequired && this.IsBsmSent && !this.IsDeleted; // BSM-Required --> BSM-Sent --> Not Deleted
            }
            else if (bagStatus == BagStatusIndicator.BsmDeleted)
            {
                result = this.IsBsmRequired && this.IsDeleted; // BSM-Required --> Delete 
            }
            return result;
        }

        /// <summary>
        /// A null argument leaves that flag unchanged. For example, (true, null) marks the bag as
        /// BSM-required and keeps the current sent flag.
        /// </summary>
        public void SetBsmStatus(bool? isBsmRequired, bool? isBsmSent)
        {
            if (isBsmRequired.HasValue)
            {
                this.IsBsmRequired = (isBsmRequired == true);
            }

            if (isBsmSent.HasValue)
            {
                this.IsBsmSent = (isBsmSent == true);
            }
        }
        #endregion

        #region tracking helper methods
        /// <summary>
        /// Returns false when the filter is null or has no TrackingStatus, even if tracking exists.
        /// Otherwise the match is decided by the tracking list.
        /// </summary>
        public bool HasTrackingStatus(BagFilter filter)
        {
            if (filter == null || !filter.TrackingStatus.HasValue)
                return false;
            else
                return (this.HasTrackingDetails && this.TrackingDetails.HasTrackingStatus(filter));
        }

        /// <summary>
        /// Looks only at the bag's overall latest activity, which must equal the filter's activity.
        /// A null Location or SubLocation in the filter matches any value, and the other
        /// comparisons ignore case.
        /// </summary>
        public bool IsLastTrackingActivity(BagFilter filter)
        {
            BagTracking lastTracking = null;
            if (filter == null || !filter.TrackingActivity.HasValue)
                return false;

            lastTracking = this.LastTrackingActivity;
            return (lastTracking != null &&
                    lastTracking.Activity.Equals(filter.TrackingActivity) &&
                    (filter.Location == null || lastTracking.Location.Equals(filter.Location, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.SubLocation == null || lastTracking.SubLocation.Equals(filter.SubLocation, StringComparison.OrdinalIgnoreCase)));
        }

        public BagTracking GetLastTrackingForActivity(BagTrackingActivity activity)
        {
            return (this.HasTrackingDetails ? this.TrackingDetails.GetLastTrackingForActivity(activity) : null);
        }

        /// <summary>
        /// Unlike IsLastTrackingActivity, this finds the latest entry of the filter's activity
        /// type, even when other activities were recorded after it, and then checks location and
        /// sub-location the same way.
        /// </summary>
        public bool IsLastTrackingForActivity(BagFilter filter)
        {
            BagTracking lastTracking = null;
            if (filter == null || !filter.TrackingActivity.HasValue)
                return false;

            lastTracking = this.GetLastTrackingForActivity(filter.TrackingActivity.Value);
            return (lastTracking != null &&
                    (filter.Location == null || lastTracking.Location.Equals(filter.Location, StringComparison.OrdinalIgnoreCase)) &&
                    (filter.SubLocation == null || lastTracking.SubLocation.Equals(filter.SubLocation, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Returns an empty string when the bag has no entry for that activity.
        /// </summary>
        public string GetLastTrackingLocationForActivity(BagTrackingActivity activity)
        {
            BagTracking lastTracking = this.GetLastTrackingForActivity(activity);
            return (lastTracking == null ? string.Empty : lastTracking.Location);
        }

        public string GetLastTrackingSubLocationForActivity(BagTrackingActivity activity)
        {
            BagTracking lastTracking = this.GetLastTrackingForActivity(activity);
            return (lastTracking == null ? string.Empty : lastTracking.SubLocation);
        }

        public bool HasAnyTrackingActivities(List<BagTrackingActivity> activities)
        {
            return (this.HasTrackingDetails && this.TrackingDetails.HasAnyTrackingActivities(activities));
        }

        public bool HasAnyTrackingActivitiesAfterTrackingActivity(BagTrackingActivity activity1, List<BagTrackingActivity> activitiesToCheck)
        {
            return (this.HasTrackingDetails && this.TrackingDetails.HasAnyTrackingActivitiesAfterTrackingActivity(activity1, activitiesToCheck));
        }

        /// <summary>
        /// Each status check builds a filter that sets only TrackingStatus, so location and
        /// activity play no part in the match.
        /// </summary>
        public bool IsSorted()
        {
            // Check "Bag.TrackingStatus" against given "BagTrackingStatus" && "Sorted" flag-on...
            return (this.HasTrackingDetails && this.TrackingDetails.HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Sorted }));
        }

        public bool IsLoaded()
        {
            // Check "Bag.TrackingStatus" against given "BagTrackingStatus" && "Loaded" flag-on...
            return (this.HasTrackingDetails && this.TrackingDetails.HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Loaded }));
        }

        public bool IsOffloaded()
        {
            // Check "Bag.TrackingStatus" against given "BagTrackingStatus" && "Offloaded" flag-on...
            return (this.HasTrackingDetails && this.TrackingDetails.HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Offloaded }));
        }

        public bool IsUnloaded()
        {
            // Check "Bag.TrackingStatus" against given "BagTrackingStatus" && "Unloaded" flag-on...
            return (this.HasTrackingDetails && this.TrackingDetails.HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Unloaded }));
        }

        public bool IsDeliveredToClaim()
        {
            // Check "Bag.TrackingStatus" against given "BagTrackingStatus" && "Delivered" flag-on...
            return (this.HasTrackingDetails && this.TrackingDetails.HasTrackingStatus(new BagFilter() { TrackingStatus = BagTrackingStatus.Delivered }));
        }
        #endregion

        /// <summary>
        /// Both sequence setters write the field directly, with no ChangeProperty call and no range
        /// check.
        /// </summary>
        internal void SetSortationSeqNo(int seqNo)
        {
            this._sortationSeqNo = seqNo;
        }

        internal void SetLoadingSeqNo(int seqNo)
        {
            this._loadingSeqNo = seqNo;
        }

        #region barcode methods
        /// <summary>
        /// Joins the prefix, carrier code and bag number with single spaces, for example "0 XX
        /// 123456". An empty prefix leaves a leading space.
        /// </summary>
        public string BarcodeAlphaNumericTag(string carrierCode)
        {
            return string.Format("{0} {1} {2}", _bagTagPrefix, carrierCode, _bagNo);
        }
        #endregion
        #region connecting bags helper methods

        /// <summary>
        /// For a non-null checked bag, exactly one of these three helpers returns true. Standard
        /// means neither heavy nor oversized and not named "Valet". Heavy means heavy or oversized
        /// and not "Valet". Valet means the type name equals "Valet" exactly, compared
        /// case-sensitively. Null bags and non-checked bags return false from all three.
        /// </summary>
        public static bool IsStandardBagForConnectAirlines(Bag bag)
        {
            return (bag != null && bag.IsCheckedBagType && !bag.IsHeavy && !bag.IsOversized && !bag.BagTypeName.Equals("Valet"));
        }

        public static bool IsHeavyBagForConnectAirlines(Bag bag)
        {
            if (bag != null && bag.IsCheckedBagType && (bag.IsHeavy || bag.IsOversized))
            {
                return (!bag.BagTypeName.Equals("Valet"));
            }
            return false;
        }


        public static bool IsValetBagForConnectAirlines(Bag bag)
        {
            if (bag != null && bag.IsCheckedBagType)
            {
                return (bag.BagTypeName.Equals("Valet"));
            }
            return false;
        }
        #endregion
    }
}
