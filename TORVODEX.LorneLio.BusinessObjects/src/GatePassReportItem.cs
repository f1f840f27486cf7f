/*
 * Holds one gate pass record for a report: carrier, airport and terminal, the traveler's identity
 * and travel document, the vetting result, escort details, request and print tracking, and barcode
 * data. Most members only store values. The rest derive display text from them: name layouts, age,
 * a one-letter vetting code, a combined document line, local-time stamps and an arrival window. A
 * set of visibility flags depends on the pass type and the carrier code. The two local-time
 * getters read the current user's time zone from DTOs.ContextHelper, so their output depends on
 * that shared context at the moment of reading. Several getters call Equals on CarrierCode or
 * TerminalName, so those two must be non-null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;


namespace TORVODEX.LorneLio.BusinessObjects
{
    public class GatePassReportItem
    {
        private string _carrierCode;
        private string _airportCode;
        private string _terminalName;
        private GatePassType _type;
        private string _uid;
        private string _recordLocator;
        private bool _isVerified;
        private string _redressNo;
        private string _travelerNo;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        /// <summary>
        /// Nullable, so a missing birth date is kept apart from any real date. Age reads it.
        /// </summary>
        private DateTime? _dob;
        private string _gender;
        private string _travelDocumentCode;
        private string _travelDocumentNo;
        private DateTime? _travelDocumentExpiry;
        private string _travelDocumentIssue;
        private VetResult _vettingStatus;
        private string _accessLocation;
        private string _escortCompany;
        private string _escortName;
        private string _escortBadgeNo;
        private bool _isOvernightWork;
        private string _requestedBy;
        /// <summary>
        /// Holds the request time in UTC. RequestedTimestampLocal converts it for display.
        /// </summary>
        private DateTime? _requestedTimestampUTC;
        private DateTime? _processingDate;
        private string _printedBy;
        private DateTime? _printedTimestampUTC;
        /// <summary>
        /// Number of times the pass has been printed. IsPrinted is true only when this is above
        /// zero.
        /// </summary>
        private int _printCount;
        private string _remarks;
        /// <summary>
        /// Raw barcode content. Barcode and BarcodeMobile hold image bytes and start null until
        /// set.
        /// </summary>
        private string _barcodeData;
        private Byte[] _barcode;
        private Byte[] _barcodeMobile;


        /// <summary>
        /// Strings start empty rather than null, so the getters that call Equals or IsNullOrEmpty
        /// work on a new instance. TravelerNo is not assigned here, so it starts null.
        /// </summary>
        public GatePassReportItem()
        {
            _carrierCode = string.Empty;
            _airportCode = string.Empty;
            _terminalName = string.Empty;
            // The default type is Courtesy, which is the type most visibility flags below test
            // for.
            _type = GatePassType.Courtesy;
            _uid = string.Empty;
            _recordLocator = string.Empty;
            _isVerified = false;
            _redressNo = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = null;
            _gender = string.Empty;
            _travelDocumentCode = string.Empty;
            _travelDocumentNo = string.Empty;
            _travelDocumentExpiry = null;
            _travelDocumentIssue = string.Empty;
            // NotSet matches none of the Is* checks, so VettingStatusCode gives an empty string
            // for a new item.
            _vettingStatus = VetResult.NotSet;
            _accessLocation = string.Empty;
            _escortCompany = string.Empty;
            _escortName = string.Empty;
            _escortBadgeNo = string.Empty;
            _isOvernightWork = false;
            _requestedBy = string.Empty;
            _requestedTimestampUTC = null;
            _processingDate = null;
            _printedBy = string.Empty;
            _printedTimestampUTC = null;
            _printCount = 0;
            _remarks = string.Empty;
            _barcodeData = string.Empty;
            _barcode = null;
            _barcodeMobile = null;
        }


        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }


        public string AirportCode
        {
            get { return _airportCode; }
            set { _airportCode = value; }
        }


        public string TerminalName
        {
            get { return _terminalName; }
            set { _terminalName = value; }
        }


        public GatePassType Type
        {
            get { return _type; }
            set { _type = value; }
        }


        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }


        public string RecordLocator
        {
            get { return _recordLocator; }
            set { _recordLocator = value; }
        }


        public bool IsVerified
        {
            get { return _isVerified; }
            set { _isVerified = value; }
        }


        public string RedressNo
        {
            get { return _redressNo; }
            set { _redressNo = value; }
        }


        public string TravelerNo
        {
            get { return _travelerNo; }
            set { _travelerNo = value; }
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


        /// <summary>
        /// Takes the first character of the middle name, for example "Anne" gives "A". A null or
        /// empty middle name gives an empty string.
        /// </summary>
        public string MiddleInitial
        {
            get
            {
                string middleInitial = string.Empty;
                if (!string.IsNullOrEmpty(_middleName))
                {
                    middleInitial = _middleName.Substring(0, 1);
                }

                return middleInitial;
            }
        }


        /// <summary>
        /// Gives "Last / First" (for example "Smith / John") only when both names are present.
        /// Otherwise it gives LastName alone, which is empty when only a first name is set.
        /// </summary>
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                {
                    return string.Format("{0} / {1}", LastName, FirstName);
                }
                return LastName;
            }
        }


        /// <summary>
        /// Same rule as FullName, but in "First Last" order without a slash. A missing first name
        /// falls back to LastName.
        /// </summary>
        public string FirstNameLastName
        {
            get
            {
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                {
                    return string.Format("{0} {1}", FirstName, LastName);
                }
                return LastName;
            }
        }


        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }


        /// <summary>
        /// -1 serves as a "no age" marker. It stays when DOB is null, and any negative result from
        /// YearsDifference is treated the same way. Both cases give an empty string instead of a
        /// number.
        /// </summary>
        public string Age
        {
            get
            {
                int years = -1;
                if (DOB.HasValue)
                {
                    years = Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }

                if (years > -1)
                {
                    return years.ToString();
                }
                return string.Empty;
            }
        }


        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }


        public string TravelDocumentCode
        {
            get { return _travelDocumentCode; }
            set { _travelDocumentCode = value; }
        }


        public string TravelDocumentNo
        {
            get { return _travelDocumentNo; }
            set { _travelDocumentNo = value; }
        }


        public DateTime? TravelDocumentExpiry
        {
            get { return _travelDocumentExpiry; }
            set { _travelDocumentExpiry = value; }
        }


        public string TravelDocumentIssue
        {
            get { return _travelDocumentIssue; }
            set { _travelDocumentIssue = value; }
        }


        /// <summary>
        /// Joins code, number, issuing value and expiry date with " / ". It is built only when a
        /// document code exists, and the expiry is formatted as ddMMMyyyy by the shared helper.
        /// </summary>
        public string TravelDocument
        {
            get
            {
                if (!string.IsNullOrEmpty(TravelDocumentCode))
                {
                    return string.Format("{0} / {1} / {2} / {3}", TravelDocumentCode, TravelDocumentNo, TravelDocumentIssue, Formatting.FormatDate(TravelDocumentExpiry, DateFormat.ddMMMyyyy));
                }
                return string.Empty;
            }
        }


        public VetResult VettingStatus
        {
            get { return _vettingStatus; }
            set { _vettingStatus = value; }
        }


        /// <summary>
        /// Maps the vetting result to one letter: Cleared C, TsaPreCheck K, Selectee S, Inhibited
        /// I, Invalid E. Each Is* property tests a single enum value, so at most one branch can
        /// match. NotSet and any other value give an empty string.
        /// </summary>
        public string VettingStatusCode
        {
            get
            {
                if (IsCleared)
                {
                    return "C";
                }
                else if (IsTsaPreCheck)
                {
                    return "K";
                }
                else if (IsSelectee)
                {
                    return "S";
                }
                else if (IsInhibited)
                {
                    return "I";
                }
                else if (IsInsufficientData)
                {
                    return "E";
                }
                return string.Empty;
            }
        }


        public bool IsCleared
        {
            get { return (VettingStatus == VetResult.Cleared); }
        }


        public bool IsTsaPreCheck
        {
            get { return (VettingStatus == VetResult.TsaPreCheck); }
        }


        public bool IsSelectee
        {
            get { return (VettingStatus == VetResult.Selectee); }
        }


        public bool IsInhibited
        {
            get { return (VettingStatus == VetResult.Inhibited); }
        }


        /// <summary>
        /// True for VetResult.Invalid. VettingStatusCode prints this case as "E".
        /// </summary>
        public bool IsInsufficientData
        {
            get { return (VettingStatus == VetResult.Invalid); }
        }


        /// <summary>
        /// Mirrors IsSelectee, so selectee status is printed exactly when the vetting result is
        /// Selectee.
        /// </summary>
        public bool PrintSelecteeStatus
        {
            get { return IsSelectee; }
        }


        public string AccessLocation
        {
            get { return _accessLocation; }
            set { _accessLocation = value; }
        }


        public string EscortCompany
        {
            get { return _escortCompany; }
            set { _escortCompany = value; }
        }


        public string EscortName
        {
            get { return _escortName; }
            set { _escortName = value; }
        }


        public string EscortBadgeNo
        {
            get { return _escortBadgeNo; }
            set { _escortBadgeNo = value; }
        }


        public bool IsOvernightWork
        {
            get { return _isOvernightWork; }
            set { _isOvernightWork = value; }
        }


        public string RequestedBy
        {
            get { return _requestedBy; }
            set { _requestedBy = value; }
        }


        public DateTime? RequestedTimestampUTC
        {
            get { return _requestedTimestampUTC; }
            set { _requestedTimestampUTC = value; }
        }


        /// <summary>
        /// Converts only when a timestamp exists and the current user has a time zone ID. In every
        /// other case it returns the stored UTC value unchanged.
        /// </summary>
        public DateTime? RequestedTimestampLocal
        {
            get
            {
                DateTime? localTimestamp = null;
                if (_requestedTimestampUTC.HasValue && DTOs.ContextHelper.User != null && !string.IsNullOrEmpty(DTOs.ContextHelper.User.TimeZoneID))
                {
                    // SpecifyKind marks the stored value as UTC, because ConvertTimeFromUtc
                    // rejects a value whose Kind is Local. FindSystemTimeZoneById throws if the ID
                    // is not a known system zone.
                    localTimestamp = TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(_requestedTimestampUTC.Value, DateTimeKind.Utc), TimeZoneInfo.FindSystemTimeZoneById(DTOs.ContextHelper.User.TimeZoneID));
                }
                else
                {
                    localTimestamp = _requestedTimestampUTC;
                }

                return localTimestamp;
            }
        }


        public DateTime? ProcessingDate
        {
            get { return _processingDate; }
            set { _processingDate = value; }
        }


        /// <summary>
        /// Uses ProcessingDate when set and otherwise the printed time. The fallback is the UTC
        /// value, not PrintedTimestampLocal.
        /// </summary>
        public DateTime? ValidOnDateTime
        {
            get
            {
                if (_processingDate.HasValue)
                {
                    return _processingDate;
                }
                else
                {
                    return _printedTimestampUTC;
                }
            }
        }


        public string PrintedBy
        {
            get { return _printedBy; }
            set { _printedBy = value; }
        }


        public DateTime? PrintedTimestampUTC
        {
            get { return _printedTimestampUTC; }
            set { _printedTimestampUTC = value; }
        }


        /// <summary>
        /// Follows the same rule as RequestedTimestampLocal: it converts to the user's zone only
        /// when a timestamp, a user and a zone ID all exist.
        /// </summary>
        public DateTime? PrintedTimestampLocal
        {
            get
            {
                DateTime? localTimestamp = null;
                if (_printedTimestampUTC.HasValue && DTOs.ContextHelper.User != null && !string.IsNullOrEmpty(DTOs.ContextHelper.User.TimeZoneID))
                {
                    localTimestamp = TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(_printedTimestampUTC.Value, DateTimeKind.Utc), TimeZoneInfo.FindSystemTimeZoneById(DTOs.ContextHelper.User.TimeZoneID));
                }
                else
                {
                    localTimestamp = _printedTimestampUTC;
                }

                return localTimestamp;
            }
        }


        public int PrintCount
        {
            get { return _printCount; }
            set { _printCount = value; }
        }


        public bool IsPrinted
        {
            get { return (_printCount > 0); }
        }


        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }


        public string BarcodeData
        {
            get { return _barcodeData; }
            set { _barcodeData = value; }
        }


        public Byte[] Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }


        public Byte[] BarcodeMobile
        {
            get { return _barcodeMobile; }
            set { _barcodeMobile = value; }
        }


        /// <summary>
        /// Returns a code only for carrier "TPA". Any non-Courtesy pass gets "001". A Courtesy pass
        /// gets "002" to "005" for terminals A, C, E and F, matched without regard to case. Any
        /// other terminal, or any other carrier, gives an empty string.
        /// </summary>
        public string AccessLocationFlightNo
        {
            get
            {
                if (CarrierCode.Equals("TPA", StringComparison.OrdinalIgnoreCase))
                {
                    if (Type != GatePassType.Courtesy)
                    {
                        return "001";
                    }
                    else
                    {
                        if (TerminalName.Equals("Terminal A", StringComparison.OrdinalIgnoreCase))
                        {
                            return "002";
                        }
                        else if (TerminalName.Equals("Terminal C", StringComparison.OrdinalIgnoreCase))
                        {
                            return "003";
                        }
                        else if (TerminalName.Equals("Terminal E", StringComparison.OrdinalIgnoreCase))
                        {
                            return "004";
                        }
                        else if (TerminalName.Equals("Terminal F", StringComparison.OrdinalIgnoreCase))
                        {
                            return "005";
                        }
                    }
                }
                return string.Empty;
            }
        }


        /// <summary>
        /// The record locator is shown only on Courtesy passes, whatever the carrier.
        /// </summary>
        public bool IsRecordLocatorVisible
        {
            get { return (Type == GatePassType.Courtesy); }
        }


        /// <summary>
        /// Courtesy passes show the access location only for the TORVODEX and TPA carriers.
        /// </summary>
        public bool IsAccessLocationVisible
        {
            get { return (Type == GatePassType.Courtesy && (CarrierCode.Equals("TORVODEX", StringComparison.OrdinalIgnoreCase) || CarrierCode.Equals("TPA", StringComparison.OrdinalIgnoreCase))); }
        }


        /// <summary>
        /// True only for a Courtesy pass whose carrier is not "TPA". The badge-number and signature
        /// flags below use exactly the same test.
        /// </summary>
        public bool IsEscortNameVisible
        {
            get { return (Type == GatePassType.Courtesy && (!CarrierCode.Equals("TPA", StringComparison.OrdinalIgnoreCase))); }
        }


        public bool IsBadgeNoVisible
        {
            get { return (Type == GatePassType.Courtesy && (!CarrierCode.Equals("TPA", StringComparison.OrdinalIgnoreCase))); }
        }


        public bool IsSignatureVisible
        {
            get { return (Type == GatePassType.Courtesy && (!CarrierCode.Equals("TPA", StringComparison.OrdinalIgnoreCase))); }
        }


        /// <summary>
        /// Depends only on the carrier code, which must match one of the three listed ignoring
        /// case. The pass type is not checked.
        /// </summary>
        public bool IsBarcodeVisible
        {
            get { return (CarrierCode.Equals("TORVODEX", StringComparison.OrdinalIgnoreCase) || CarrierCode.Equals("LGA", StringComparison.OrdinalIgnoreCase) || CarrierCode.Equals("TPA", StringComparison.OrdinalIgnoreCase)); }
        }


        /// <summary>
        /// Builds a one-hour window in 12-hour format, for example "09:30 AM - 10:30 AM".
        /// ProcessingDate must be set, since reading .Value on a null nullable throws
        /// InvalidOperationException.
        /// </summary>
        public string ProcessingDateArrivalWindow
        {
            get { return (ProcessingDate.Value.ToString("hh:mm tt") + " - " + ProcessingDate.Value.AddHours(1).ToString("hh:mm tt")); }
        }
    }
}
