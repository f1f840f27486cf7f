/*
 * Holds one bag's row for a bag report: who owns it, its tag and barcode images, its weight in
 * several units, handling and status flags, and the to-flight plus up to two via-flight legs, each
 * with an origin and destination IATA code, airport name and city. Most members are stored fields
 * behind plain get/set pairs, and the constructor starts them as empty strings, zero, false,
 * None/NotSet or null. The rest are read-only values worked out on every read: the padded tag
 * number, the two barcode texts, the display name, the owner grouping and the four checked-bag
 * size classes. BagReportList filters and totals lists of these items through IsDeleted,
 * OwnerType, the checked-bag classes and the per-unit weights. Nothing here validates input or
 * converts units.
 */
using System;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;


namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// BagReportItem
    /// </summary>
    public class BagReportItem
    {
        #region Private Variables

        private Guid _id;
        private string _operatingCarrierCode;
        private string _marketingCarrierCode;
        private BagOwnerType _ownerType;
        private Guid _ownerID;
        private string _lastName;
        private string _firstName;
        private string _bagType;
        private Boolean _isCheckedBag;
        /// <summary>
        /// The constructor does not assign this, so a new item starts at piece 0; as a byte it
        /// holds values from 0 to 255.
        /// </summary>
        private Byte _pieceNo;
        private string _bagTagPrefix;
        private String _bagNo;
        /// <summary>
        /// Both barcode image arrays are left null by the constructor and stay null until a caller
        /// assigns them; the barcode text members below do not read them.
        /// </summary>
        private byte[] _barcodeVertical;
        private byte[] _barcodeHorizontal;
        /// <summary>
        /// Weight together with WeightUnits records one reading in its own unit, while _weightLbs
        /// and _weightKgs are stored separately; no member here converts between them, and
        /// BagReportList totals only the Lbs and Kgs values, never this one.
        /// </summary>
        private Decimal _weight;
        private WeightUnit _weightUnits;
        private Decimal _weightLbs;
        private Decimal _weightKgs;
        private Boolean _isHeavy;
        private Boolean _isOversized;
        private Boolean _isExcess;
        private Decimal _excessWeight;
        private Decimal _excessWeightLbs;
        private Decimal _excessWeightKgs;
        private Boolean _isPrePaid;
        private Boolean _isGateCheck;
        private Boolean _isPriority;
        private Boolean _canPrint;
        /// <summary>
        /// Holds the print count as a byte, so its range is 0 to 255; IsPrinted is derived from it
        /// rather than stored.
        /// </summary>
        private Byte _printCount;
        private Boolean _isActivated;
        private Boolean _isDamaged;
        private Boolean _isDeleted;
        private string _remarks;
        private string _toFlightNo;
        private DateTime? _toFlightDate;
        private string _toOriginIATA;
        private string _toOriginAirportName;
        private string _toOriginCity;
        private string _toDestinationIATA;
        private string _toDestinationAirportName;
        private string _toDestinationCity;
        private string _viaFlightNo1;
        private DateTime? _viaFlightDate1;
        private string _viaFlightOriginIATA1;
        private string _viaFlightOriginAirportName1;
        private string _viaFlightOriginCity1;
        private string _viaFlightDestinationIATA1;
        private string _viaFlightDestinationAirportName1;
        private string _viaFlightDestinationCity1;
        private string _viaFlightNo2;
        private DateTime? _viaFlightDate2;
        private string _viaFlightOriginIATA2;
        private string _viaFlightOriginAirportName2;
        private string _viaFlightOriginCity2;
        private string _viaFlightDestinationIATA2;
        private string _viaFlightDestinationAirportName2;
        private string _viaFlightDestinationCity2;

        #endregion Private Variables


        #region Constructors

        /// <summary>
        /// Every string starts as empty rather than null, so computed members such as BagTagNo and
        /// FullName work on a fresh item; the exceptions are _pieceNo and the two barcode arrays,
        /// which keep their defaults of 0 and null.
        /// </summary>
        public BagReportItem()
        {
            _id = Guid.Empty;
            _operatingCarrierCode = string.Empty;
            _marketingCarrierCode = string.Empty;
            _ownerType = BagOwnerType.NotSet;
            _ownerID = Guid.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _bagType = string.Empty;
            _isCheckedBag = false;
            _bagTagPrefix = string.Empty;
            _bagNo = string.Empty;
            _weight = 0;
            _weightUnits = WeightUnit.None;
            _weightLbs = 0;
            _weightKgs = 0;
            _isHeavy = false;
            _isOversized = false;
            _isExcess = false;
            _excessWeight = 0;
            _excessWeightLbs = 0;
            _excessWeightKgs = 0;
            _isPrePaid = false;
            _isGateCheck = false;
            _isPriority = false;
            _canPrint = false;
            _printCount = 0;
            _isActivated = false;
            _isDamaged = false;
            _isDeleted = false;
            _remarks = string.Empty;
            _toFlightNo = string.Empty;
            _toFlightDate = null;
            _toOriginIATA = string.Empty;
            _toOriginAirportName = string.Empty;
            _toOriginCity = string.Empty;
            _toDestinationIATA = string.Empty;
            _toDestinationAirportName = string.Empty;
            _toDestinationCity = string.Empty;
            _viaFlightNo1 = string.Empty;
            _viaFlightDate1 = null;
            _viaFlightOriginIATA1 = string.Empty;
            _viaFlightOriginAirportName1 = string.Empty;
            _viaFlightOriginCity1 = string.Empty;
            _viaFlightDestinationIATA1 = string.Empty;
            _viaFlightDestinationAirportName1 = string.Empty;
            _viaFlightDestinationCity1 = string.Empty;
            _viaFlightNo2 = string.Empty;
            _viaFlightDate2 = null;
            _viaFlightOriginIATA2 = string.Empty;
            _viaFlightOriginAirportName2 = string.Empty;
            _viaFlightOriginCity2 = string.Empty;
            _viaFlightDestinationIATA2 = string.Empty;
            _viaFlightDestinationAirportName2 = string.Empty;
            _viaFlightDestinationCity2 = string.Empty;
        }
        #endregion Constructors


        #region Public Members

        /// <summary>
        /// BagBaggageItem.ID
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// BagBaggageItem.OperatingCarrierCode
        /// </summary>
        public string OperatingCarrierCode
        {
            get { return _operatingCarrierCode; }
            set { _operatingCarrierCode = value; }
        }

        /// <summary>
        /// BagBaggageItem.MarketingCarrierCode
        /// </summary>
        public string MarketingCarrierCode
        {
            get { return _marketingCarrierCode; }
            set { _marketingCarrierCode = value; }
        }

        /// <summary>
        /// BagBaggageItem.OwnerType
        /// </summary>
        public BagOwnerType OwnerType
        {
            get { return _ownerType; }
            set { _ownerType = value; }
        }

        /// <summary>
        /// BagBaggageItem.OwnerID
        /// </summary>
        public Guid OwnerID
        {
            get { return _ownerID; }
            set { _ownerID = value; }
        }

        /// <summary>
        /// BagReport Bag Category
        /// </summary>
        public string BagCategory
        {
            // Not stored: returns whatever the GetDescription extension yields for the current
            // OwnerType, so it changes whenever OwnerType is set.
            get { return _ownerType.GetDescription(); }
        }

        /// <summary>
        /// BagReport grouping
        /// </summary>
        public BagOwnerCategory GroupByOwnerCategory
        {
            get
            {
                // Reservation and Passenger both map to the Passenger group; IsPassengerBag and
                // BagReportList.PassengerBags test Passenger alone, so a Reservation-owned bag is
                // grouped here as Passenger but left out of those two.
                if (OwnerType == BagOwnerType.Reservation || OwnerType == BagOwnerType.Passenger)
                {
                    return BagOwnerCategory.Passenger;                
                }
                else if (OwnerType == BagOwnerType.Staff || OwnerType == BagOwnerType.Rush || OwnerType == BagOwnerType.Comat || OwnerType == BagOwnerType.Comail)
                {
                    // Staff, Rush, Comat and Comail form the Miscellaneous group, the same four
                    // types that BagReportList.MiscellaneousBags selects.
                    return BagOwnerCategory.Miscellaneous;
                }
                else
                {
                    // Any other value, including the constructor's NotSet, falls through to
                    // NotSet.
                    return BagOwnerCategory.NotSet;
                }
            }
        }

        /// <summary>
        /// Each Is...Bag flag compares OwnerType with exactly one value, so at most one of them is
        /// true for an item, and Reservation or NotSet makes all of them false.
        /// </summary>
        public bool IsPassengerBag
        {
            get
            {
                return OwnerType == BagOwnerType.Passenger;
            }
        }

        /// <summary>
        /// Crew here means OwnerType Staff; BagReportList.TotalCrewBags uses the same test.
        /// </summary>
        public bool IsCrewBag
        {
            get
            {
                return OwnerType == BagOwnerType.Staff;
            }
        }

        public bool IsRushBag
        {
            get
            {
                return OwnerType == BagOwnerType.Rush;
            }
        }

        public bool IsComatBag
        {
            get
            {
                return OwnerType == BagOwnerType.Comat;
            }
        }

        public bool IsComailBag
        {
            get
            {
                return OwnerType == BagOwnerType.Comail;
            }
        }

        /// <summary>
        /// BagBaggageItem.LastName
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// BagBaggageItem.FirstName
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// BagBaggageItem.FullName
        /// </summary>
        public string FullName
        {
            // Returns "LAST / FIRST" only when both names are non-empty; otherwise it returns
            // LastName unchanged, so an empty last name gives an empty result even when FirstName
            // is set.
            get { return (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName)) ? string.Format("{0} / {1}", LastName, FirstName) : LastName; }
        }

        /// <summary>
        /// BagBaggageItem.BagType
        /// </summary>
        public string BagType
        {
            get { return _bagType; }
            set { _bagType = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsCheckedBag
        /// </summary>
        public Boolean IsCheckedBag
        {
            get { return _isCheckedBag; }
            set { _isCheckedBag = value; }
        }

        /// <summary>
        /// BagBaggageItem.PieceNo
        /// </summary>
        public Byte PieceNo
        {
            get { return _pieceNo; }
            set { _pieceNo = value; }
        }

        /// <summary>
        /// BagBaggageItem.BagTagPrefix
        /// </summary>
        public string BagTagPrefix
        {
            get { return _bagTagPrefix; }
            set { _bagTagPrefix = value; }
        }

        /// <summary>
        /// BagBaggageItem.BagNo
        /// </summary>
        public String BagNo
        {
            get { return _bagNo; }
            set { _bagNo = value; }
        }

        /// <summary>
        /// BagBaggageItem.BagTagNo
        /// </summary>
        public string BagTagNo
        {
            // Left-pads the stored number with zeros to six characters, e.g. "4711" becomes
            // "004711"; a value six or more characters long comes back unchanged, and a null BagNo
            // throws here because PadLeft is called on it.
            get { return _bagNo.PadLeft(6, '0'); }
        }

        /// <summary>
        /// BagBaggageItem.BarcodeNumericTag
        /// </summary>
        public string BarcodeNumericTag
        {
            // Joins the prefix and the padded number with no separator, e.g. prefix "1" and BagNo
            // "4711" give "1004711"; a null prefix formats as nothing.
            get { return string.Format("{0}{1}", BagTagPrefix, BagTagNo); }
        }

        /// <summary>
        /// BagBaggageItem.BarcodeAlphaNumericTag
        /// </summary>
        public string BarcodeAlphaNumericTag
        {
            // Uses the same parts as BarcodeNumericTag with the operating carrier code between
            // them and spaces as separators, e.g. "1 XX 004711" for carrier "XX"; it reads the
            // operating carrier, not the marketing carrier.
            get { return string.Format("{0} {1} {2}", BagTagPrefix, OperatingCarrierCode, BagTagNo); }
        }

        /// <summary>
        /// BagBaggageItem.BarcodeVertical
        /// </summary>
        public byte[] BarcodeVertical
        {
            get { return _barcodeVertical; }
            set { _barcodeVertical = value; }
        }

        /// <summary>
        /// BagBaggageItem.BarcodeHorizontal
        /// </summary>
        public byte[] BarcodeHorizontal
        {
            get { return _barcodeHorizontal; }
            set { _barcodeHorizontal = value; }
        }

        /// <summary>
        /// BagBaggageItem.Weight
        /// </summary>
        public Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// BagBaggageItem.WeightUnits
        /// </summary>
        public WeightUnit WeightUnits
        {
            get { return _weightUnits; }
            set { _weightUnits = value; }
        }

        /// <summary>
        /// BagBaggageItem.WeightLbs
        /// </summary>
        public Decimal WeightLbs
        {
            // Set independently of Weight and WeightKgs; the list's pound totals sum this field.
            get { return _weightLbs; }
            set { _weightLbs = value; }
        }

        /// <summary>
        /// BagBaggageItem.WeightKgs
        /// </summary>
        public Decimal WeightKgs
        {
            get { return _weightKgs; }
            set { _weightKgs = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsHeavy
        /// </summary>
        public Boolean IsHeavy
        {
            get { return _isHeavy; }
            set { _isHeavy = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsOversized
        /// </summary>
        public Boolean IsOversized
        {
            get { return _isOversized; }
            set { _isOversized = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsExcess
        /// </summary>
        public Boolean IsExcess
        {
            get { return _isExcess; }
            set { _isExcess = value; }
        }

        /// <summary>
        /// BagBaggageItem.ExcessWeight
        /// </summary>
        public Decimal ExcessWeight
        {
            get { return _excessWeight; }
            set { _excessWeight = value; }
        }

        /// <summary>
        /// BagBaggageItem.ExcessWeightLbs
        /// </summary>
        public Decimal ExcessWeightLbs
        {
            get { return _excessWeightLbs; }
            set { _excessWeightLbs = value; }
        }

        /// <summary>
        /// BagBaggageItem.ExcessWeightKgs
        /// </summary>
        public Decimal ExcessWeightKgs
        {
            get { return _excessWeightKgs; }
            set { _excessWeightKgs = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsPrePaid
        /// </summary>
        public Boolean IsPrePaid
        {
            get { return _isPrePaid; }
            set { _isPrePaid = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsGateCheck
        /// </summary>
        public Boolean IsGateCheck
        {
            get { return _isGateCheck; }
            set { _isGateCheck = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsPriority
        /// </summary>
        public Boolean IsPriority
        {
            get { return _isPriority; }
            set { _isPriority = value; }
        }

        /// <summary>
        /// BagBaggageItem.CanPrint
        /// </summary>
        public Boolean CanPrint
        {
            get { return _canPrint; }
            set { _canPrint = value; }
        }

        /// <summary>
        /// BagBaggageItem.PrintCount
        /// </summary>
        public Byte PrintCount
        {
            get { return _printCount; }
            set { _printCount = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsPrinted
        /// </summary>
        public Boolean IsPrinted
        {
            // True once PrintCount is above zero; setting PrintCount back to 0 makes it false
            // again.
            get { return _printCount > 0; }
        }

        /// <summary>
        /// BagBaggageItem.IsActivated
        /// </summary>
        public Boolean IsActivated
        {
            get { return _isActivated; }
            set { _isActivated = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsDamaged
        /// </summary>
        public Boolean IsDamaged
        {
            get { return _isDamaged; }
            set { _isDamaged = value; }
        }

        /// <summary>
        /// BagBaggageItem.IsDeleted
        /// </summary>
        public Boolean IsDeleted
        {
            // None of the item's own computed members read this flag; BagReportList skips deleted
            // items in all its filters and totals.
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// BagBaggageItem.Remarks
        /// </summary>
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        #endregion Public Members


        #region Public Bag Report Members

        /// <summary>
        /// BagReportList.IsCheckedNonHeavyOversized
        /// </summary>
        public bool IsCheckedNonHeavyOversized
        {
            // The four IsChecked... classes split checked bags by the IsHeavy and IsOversized
            // pair, so exactly one of them is true for a checked bag (heavy but not oversized
            // selects only IsCheckedHeavy), and all four are false for a bag that is not checked.
            get { return IsCheckedBag && !IsHeavy && !IsOversized; }
        }

        /// <summary>
        /// BagReportList.IsCheckedHeavy
        /// </summary>
        public bool IsCheckedHeavy
        {
            // Heavy-only class: a bag that is also oversized falls into IsCheckedHeavyOversized
            // instead.
            get { return IsCheckedBag && IsHeavy && !IsOversized; }
        }

        /// <summary>
        /// BagReportList.IsCheckedOversized
        /// </summary>
        public bool IsCheckedOversized
        {
            // Oversized-only class; BagReportList.TotalCheckedOversizedBags does not use it and
            // tests IsOversized directly.
            get { return IsCheckedBag && !IsHeavy && IsOversized; }
        }

        /// <summary>
        /// BagReportList.IsCheckedHeavyOversized
        /// </summary>
        public bool IsCheckedHeavyOversized
        {
            get { return IsCheckedBag && IsHeavy && IsOversized; }
        }

        /// <summary>
        /// BagBaggageItem.ToFlightNo
        /// </summary>
        public string ToFlightNo
        {
            // The To... fields describe the bag's main flight leg; its strings start empty and its
            // date null, so an unset leg reads as blanks rather than nulls.
            get { return _toFlightNo; }
            set { _toFlightNo = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToFlightDate
        /// </summary>
        public DateTime? ToFlightDate
        {
            // Nullable, so a leg without a known date stays null and any code that formats it has
            // to handle that case.
            get { return _toFlightDate; }
            set { _toFlightDate = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToOriginIATA
        /// </summary>
        public string ToOriginIATA
        {
            get { return _toOriginIATA; }
            set { _toOriginIATA = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToOriginAirportName
        /// </summary>
        public string ToOriginAirportName
        {
            get { return _toOriginAirportName; }
            set { _toOriginAirportName = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToOriginCity
        /// </summary>
        public string ToOriginCity
        {
            get { return _toOriginCity; }
            set { _toOriginCity = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToDestinationIATA
        /// </summary>
        public string ToDestinationIATA
        {
            get { return _toDestinationIATA; }
            set { _toDestinationIATA = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToDestinationAirportName
        /// </summary>
        public string ToDestinationAirportName
        {
            get { return _toDestinationAirportName; }
            set { _toDestinationAirportName = value; }
        }

        /// <summary>
        /// BagBaggageItem.ToDestinationCity
        /// </summary>
        public string ToDestinationCity
        {
            get { return _toDestinationCity; }
            set { _toDestinationCity = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightNo1
        /// </summary>
        public string ViaFlightNo1
        {
            // Via leg 1 mirrors the To... set field for field; a leg that was never filled has
            // empty strings and a null date, and that is the only way this class marks a leg as
            // absent.
            get { return _viaFlightNo1; }
            set { _viaFlightNo1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDate1
        /// </summary>
        public DateTime? ViaFlightDate1
        {
            get { return _viaFlightDate1; }
            set { _viaFlightDate1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightOriginIATA1
        /// </summary>
        public string ViaFlightOriginIATA1
        {
            get { return _viaFlightOriginIATA1; }
            set { _viaFlightOriginIATA1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightOriginAirportName1
        /// </summary>
        public string ViaFlightOriginAirportName1
        {
            get { return _viaFlightOriginAirportName1; }
            set { _viaFlightOriginAirportName1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightOriginCity1
        /// </summary>
        public string ViaFlightOriginCity1
        {
            get { return _viaFlightOriginCity1; }
            set { _viaFlightOriginCity1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDestinationIATA1
        /// </summary>
        public string ViaFlightDestinationIATA1
        {
            get { return _viaFlightDestinationIATA1; }
            set { _viaFlightDestinationIATA1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDestinationAirportName1
        /// </summary>
        public string ViaFlightDestinationAirportName1
        {
            get { return _viaFlightDestinationAirportName1; }
            set { _viaFlightDestinationAirportName1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDestinationCity1
        /// </summary>
        public string ViaFlightDestinationCity1
        {
            get { return _viaFlightDestinationCity1; }
            set { _viaFlightDestinationCity1 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightNo2
        /// </summary>
        public string ViaFlightNo2
        {
            // Via leg 2 has the same layout and defaults as leg 1; there is no third via leg, so
            // one item cannot hold a longer routing.
            get { return _viaFlightNo2; }
            set { _viaFlightNo2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDate2
        /// </summary>
        public DateTime? ViaFlightDate2
        {
            get { return _viaFlightDate2; }
            set { _viaFlightDate2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightOriginIATA2
        /// </summary>
        public string ViaFlightOriginIATA2
        {
            get { return _viaFlightOriginIATA2; }
            set { _viaFlightOriginIATA2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightOriginAirportName2
        /// </summary>
        public string ViaFlightOriginAirportName2
        {
            get { return _viaFlightOriginAirportName2; }
            set { _viaFlightOriginAirportName2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightOriginCity2
        /// </summary>
        public string ViaFlightOriginCity2
        {
            get { return _viaFlightOriginCity2; }
            set { _viaFlightOriginCity2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDestinationIATA2
        /// </summary>
        public string ViaFlightDestinationIATA2
        {
            get { return _viaFlightDestinationIATA2; }
            set { _viaFlightDestinationIATA2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDestinationAirportName2
        /// </summary>
        public string ViaFlightDestinationAirportName2
        {
            get { return _viaFlightDestinationAirportName2; }
            set { _viaFlightDestinationAirportName2 = value; }
        }

        /// <summary>
        /// BagBaggageItem.ViaFlightDestinationCity2
        /// </summary>
        public string ViaFlightDestinationCity2
        {
            get { return _viaFlightDestinationCity2; }
            set { _viaFlightDestinationCity2 = value; }
        }
        #endregion Public Bag Report Members
    }
}
