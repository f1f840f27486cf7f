/*
 * Holds one passenger booking: references, personal and home-address details, up to two travel
 * documents, loyalty and status flags, and child lists of flight segments and payments. Most
 * string setters pass the value through the inherited FormatString with true and a per-field
 * number before ChangeProperty stores it. Other values reach ChangeProperty unchanged. PnrGroup,
 * FullName and Age are computed from stored fields on each read and have no setters. The two child
 * lists are assigned directly, outside ChangeProperty.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// This is a basic <see cref="Reservation" /> business object.
	/// </summary>
	[Serializable]
	public class Reservation : BaseObject
	{
		#region Private Vars

		private Guid _id = Guid.Empty;
		/// <summary>
		/// Together with _flightSegmentNo, ties the reservation to a flight and a segment number.
		/// As a byte, the segment number is limited to 0 to 255.
		/// </summary>
		private Guid _flightID = Guid.Empty;
        private byte _flightSegmentNo = 0;
        private string _referenceNo = string.Empty;
		private string _pnr = string.Empty;
        private string _groupCode = string.Empty;
        /// <summary>
        /// A byte, so the group count runs from 0 to 255; it appears as a number in PnrGroup.
        /// </summary>
        private byte _groupCount = 0;
        /// <summary>
        /// Nullable dates stay null until assigned; there is no default date.
        /// </summary>
        private DateTime? _bookingDate;
        private string _bookingLocation = string.Empty;
        private string _lastName = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private DateTime? _dob;
		private string _gender = string.Empty;
        private string _nationality = string.Empty;
        private string _residence = string.Empty;
        private string _homeStreet = string.Empty;
        private string _homeCity = string.Empty;
        private string _homeState = string.Empty;
        private string _homePostalCode = string.Empty;
        private string _homeCountry = string.Empty;
        /// <summary>
        /// Two parallel travel document slots, 1 and 2, each with a type ID, number, expiry and
        /// issue field. Both type IDs start at 0.
        /// </summary>
        private int _travelDocTypeID1 = 0;
        private string _travelDocNo1 = string.Empty;
        private DateTime? _travelDocExpiry1;
        private string _travelDocIssue1 = string.Empty;
        private int _travelDocTypeID2 = 0;
        private string _travelDocNo2 = string.Empty;
        private DateTime? _travelDocExpiry2;
        private string _travelDocIssue2 = string.Empty;
        private string _employeeTicketType = string.Empty;
        private bool _isFreqFlyer = false;
        private string _freqFlyerName = string.Empty;
        private string _freqFlyerLevel = string.Empty;
        private bool _isYoungPax = false;
        private bool _isUnaccompaniedMinor = false;
        private bool _isVIP = false;
        /// <summary>
        /// Both child lists start empty rather than null, but their setters accept any value,
        /// including null.
        /// </summary>
        private ReservationFlightSegments _flightSegments = new ReservationFlightSegments();
        private ReservationPayments _payments = new ReservationPayments();
        #endregion

        #region Constructor

        public Reservation()
        {
        }

        #endregion

        #region Public Properties
        
        public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

        public Guid FlightID
        {
            get { return _flightID; }
            set { ChangeProperty<Guid>("FlightID", ref _flightID, value); }
        }

        public byte FlightSegmentNo
        {
            get { return _flightSegmentNo; }
            set { ChangeProperty<byte>("FlightSegmentNo", ref _flightSegmentNo, value); }
        }

        public string ReferenceNo
        {
            get { return _referenceNo; }
            // The value handed to ChangeProperty is FormatString's result for true and 25, so the
            // getter need not return exactly what was assigned. The other formatted strings follow
            // the same pattern with their own numbers.
            set { ChangeProperty<string>("ReferenceNo", ref _referenceNo, FormatString(value, true, 25)); }
        }

        public string PNR
		{
			get { return _pnr; }
            set { ChangeProperty<string>("PNR", ref _pnr, FormatString(value, true, 6)); }
		}

        public string GroupCode
        {
            get { return _groupCode; }
            // Stored as given, without FormatString, unlike most other strings in this class.
            set { ChangeProperty<string>("GroupCode", ref _groupCode, value); }
        }

        public byte GroupCount
        {
            get { return _groupCount; }
            set { ChangeProperty<byte>("GroupCount", ref _groupCount, value); }
        }

        public string PnrGroup
	    {
            // Built as code, slash, count: GroupCode "ABC" with GroupCount 4 gives "ABC/4", and an
            // unset group gives "/0".
            get { return String.Format("{0}/{1}", GroupCode, GroupCount);  }
	    }

        public DateTime? BookingDate
        {
            get { return _bookingDate; }
            set { ChangeProperty<DateTime?>("BookingDate", ref _bookingDate, value); }
        }

        public string BookingLocation
        {
            get { return _bookingLocation; }
            set { ChangeProperty<string>("BookingLocation", ref _bookingLocation, FormatString(value, true, 3)); }
        }

        public string LastName
		{
			get { return _lastName; }
            set { ChangeProperty<string>("LastName", ref _lastName, FormatString(value, true, 35)); }
		}

        public string FirstName
		{
			get { return _firstName; }
            set { ChangeProperty<string>("FirstName", ref _firstName, FormatString(value, true, 35)); }
		}

        public string MiddleName
		{
			get { return _middleName; }
            set { ChangeProperty<string>("MiddleName", ref _middleName, FormatString(value, true, 35)); }
        }

        public string FullName
	    {
            // The "Last, First Middle" form is used only when both last and first names are
            // non-empty. Trim removes the trailing space left by an empty middle name, so "Smith",
            // "Anna", "" gives "Smith, Anna". Otherwise the result is LastName alone, which may be
            // empty even when FirstName is set.
            get { return !string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName) ? String.Format("{0}, {1} {2}", LastName, FirstName, MiddleName).Trim() : LastName; }
	    }

		public DateTime? DOB
		{
			get { return _dob; }
            set { ChangeProperty<DateTime?>("DOB", ref _dob, value); }
		}

        public string Age
	    {
	        get
	        {
	            // -1 marks "no age". With no DOB, or with any YearsDifference result below zero,
	            // the property returns an empty string instead of a number.
	            int age = -1;

                if (DOB.HasValue)
                {
                    // Measured against DateTime.Today, the local date at the moment of reading, so
                    // the value can change from one day to the next with no field changing.
                    age = Shared.Helpers.Conversion.YearsDifference(DOB.Value, DateTime.Today);
                }

	            return age > -1 ? age.ToString() : string.Empty;
	        }
	    }

	    public string Gender
		{
			get { return _gender; }
            // Same FormatString pattern with 1 as the number. Nationality, Residence, HomeCountry
            // and both document issue fields use 3.
            set { ChangeProperty<string>("Gender", ref _gender, FormatString(value, true, 1)); }
        }

        public string Nationality
        {
            get { return _nationality; }
            set { ChangeProperty<string>("Nationality", ref _nationality, FormatString(value, true, 3)); }
        }

        public string Residence
	    {
	        get { return _residence; }
            set { ChangeProperty<string>("Residence", ref _residence, FormatString(value, true, 3)); }
	    }

        public string HomeStreet
	    {
	        get { return _homeStreet; }
            set { ChangeProperty<string>("HomeStreet", ref _homeStreet, FormatString(value, true, 35)); }
	    }

        public string HomeCity
	    {
	        get { return _homeCity; }
            set { ChangeProperty<string>("HomeCity", ref _homeCity, FormatString(value, true, 35)); }
	    }

        public string HomeState
	    {
	        get { return _homeState; }
            set { ChangeProperty<string>("HomeState", ref _homeState, FormatString(value, true, 2)); }
	    }

        public string HomePostalCode
	    {
	        get { return _homePostalCode; }
            set { ChangeProperty<string>("HomePostalCode", ref _homePostalCode, FormatString(value, true, 17)); }
	    }

        public string HomeCountry
	    {
	        get { return _homeCountry; }
            set { ChangeProperty<string>("HomeCountry", ref _homeCountry, FormatString(value, true, 3)); }
	    }

        public int TravelDocTypeID1
	    {
	        get { return _travelDocTypeID1; }
            set { ChangeProperty<int>("TravelDocTypeID1", ref _travelDocTypeID1, value); }
	    }

        public string TravelDocNo1
	    {
	        get { return _travelDocNo1; }
            set { ChangeProperty<string>("TravelDocNo1", ref _travelDocNo1, FormatString(value, true, 35)); }
	    }

        public DateTime? TravelDocExpiry1
	    {
	        get { return _travelDocExpiry1; }
            set { ChangeProperty<DateTime?>("TravelDocExpiry1", ref _travelDocExpiry1, value); }
	    }

        public string TravelDocIssue1
	    {
	        get { return _travelDocIssue1; }
            set { ChangeProperty<string>("TravelDocIssue1", ref _travelDocIssue1, FormatString(value, true, 3)); }
	    }

        public int TravelDocTypeID2
	    {
	        get { return _travelDocTypeID2; }
            set { ChangeProperty<int>("TravelDocTypeID2", ref _travelDocTypeID2, value); }
	    }

        public string TravelDocNo2
	    {
	        get { return _travelDocNo2; }
            set { ChangeProperty<string>("TravelDocNo2", ref _travelDocNo2, FormatString(value, true, 35)); }
	    }

        public DateTime? TravelDocExpiry2
	    {
	        get { return _travelDocExpiry2; }
            set { ChangeProperty<DateTime?>("TravelDocExpiry2", ref _travelDocExpiry2, value); }
	    }

        public string TravelDocIssue2
	    {
	        get { return _travelDocIssue2; }
            set { ChangeProperty<string>("TravelDocIssue2", ref _travelDocIssue2, FormatString(value, true, 3)); }
	    }

        public string EmployeeTicketType
	    {
	        get { return _employeeTicketType; }
            set { ChangeProperty<string>("EmployeeTicketType", ref _employeeTicketType, FormatString(value, true, 5)); }
	    }

        public bool IsFreqFlyer
	    {
	        get { return _isFreqFlyer; }
            set { ChangeProperty<bool>("IsFreqFlyer", ref _isFreqFlyer, value); }
	    }

        public string FreqFlyerName
	    {
	        get { return _freqFlyerName; }
            set { ChangeProperty<string>("FreqFlyerName", ref _freqFlyerName, FormatString(value, true, 50)); }
	    }

        public string FreqFlyerLevel
	    {
	        get { return _freqFlyerLevel; }
            set { ChangeProperty<string>("FreqFlyerLevel", ref _freqFlyerLevel, FormatString(value, true, 10)); }
	    }

        public bool IsYoungPax
	    {
	        get { return _isYoungPax; }
            set { ChangeProperty<bool>("IsYoungPax", ref _isYoungPax, value); }
	    }

        public bool IsUnaccompaniedMinor
	    {
	        get { return _isUnaccompaniedMinor; }
            set { ChangeProperty<bool>("IsUnaccompaniedMinor", ref _isUnaccompaniedMinor, value); }
	    }

        public bool IsVIP
	    {
	        get { return _isVIP; }
            set { ChangeProperty<bool>("IsVIP", ref _isVIP, value); }
	    }

        public ReservationFlightSegments FlightSegments
        {
            get { return _flightSegments; }
            // Assigned directly, so unlike the other properties this does not go through
            // ChangeProperty. Payments works the same way.
            set { _flightSegments = value; }
        }

        public ReservationPayments Payments
        {
            get { return _payments; }
            set { _payments = value; }
        }

        #endregion
    }
}
