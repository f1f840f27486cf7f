using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.PCM;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable()]
	public class Carrier : BaseObject
	{
		#region Constants

		/// <summary>
		/// Sentinel display values, not real carrier codes; the asterisks keep them from passing
		/// the 2-3 character code rule in IsValidCode.
		/// </summary>
		public const String ALL_CARRIERS = "*** ALL CARRIERS ***";
		public const String DOMESTIC_CARRIERS = "*** DOMESTIC CARRIERS ***";
		public const String FOREIGN_CARRIERS = "*** FOREIGN CARRIERS ***";

		#endregion

		#region Member Variables

		private Guid _id;
		private String _code;
		private String _name;
		private String _iata;
		private String _icao;
		private String _apisCarrierCode;
		private String _iataMessagingCode;
		private String _accountingCode;
		private Address _address;
		private String _email;
		private String _website;
		private Byte[] _logo;
		private Byte[] _icon;
		private String _apisSenderID;
		private String _apisContactName;
		private String _apisTelephone;
		private String _apisFax;
		private String _apisEmail;
		private String _emailSenderAddress;
		private String _teletypeSenderAddress;
		private String _mqCommServiceUsername;
		private String _mqCommServicePassword;
		private String _timaticUsername;
		private String _timaticSubUsername;
		private String _timaticPassword;
		private Int32 _startBagTagNo;
		private Int32 _endBagTagNo;
		private Int32 _nextBagTagNo;
		private String _bcbpEncryptionCertificate;
		private Notifications _notifications; //for storing notifications settings
		private Settings _settings; //for storing other settings

		#endregion

		#region Constructors

		public Carrier()
		{
			//initializations
			_id = Guid.Empty;
			_code = String.Empty;
			_name = String.Empty;
			_iata = String.Empty;
			_icao = String.Empty;
			_apisCarrierCode = String.Empty;
			_iataMessagingCode = String.Empty;
			_accountingCode = String.Empty;
			_address = new Address();
			_email = String.Empty;
			_website = String.Empty;
			_logo = null;
			_icon = null;
			_apisSenderID = String.Empty;
			_apisContactName = String.Empty;
			_apisTelephone = String.Empty;
			_apisFax = String.Empty;
			_apisEmail = String.Empty;
			_emailSenderAddress = String.Empty;
			_teletypeSenderAddress = String.Empty;
			_mqCommServiceUsername = String.Empty;
			_mqCommServicePassword = String.Empty;
			_timaticUsername = String.Empty;
			_timaticSubUsername = String.Empty;
			_timaticPassword = String.Empty;
			// The default range 1..999999 already satisfies IsValidBagTagNoRange, so a new carrier
			// validates on bag tags without any edits.
			_startBagTagNo = 1;
			_endBagTagNo = 999999;
			// NextBagTagNo starts at the first number of the default range, but no validation rule
			// here ties it to the start or end value.
			_nextBagTagNo = 1;
			_bcbpEncryptionCertificate = String.Empty;

			//initialize to null so it will populate
			_notifications = null;

			//default settings (will be overwritten by persisted settings)
			_settings = new Settings();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Adds this carrier's field rules to the base rules, and each rule pairs a property name
		/// with its message and predicate.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			//create a list of validation rules
			var brokenRules = base.CreateValidationRules();
			
			//add validation rules
			brokenRules.Add(new SimpleValidationRule("Name", "Name is required", IsValidName));
			brokenRules.Add(new SimpleValidationRule("Code", "Primary Carrier Code is not set", IsValidCode));
			brokenRules.Add(new SimpleValidationRule("IATA", "IATA Code is invalid", IsValidIATA));
			brokenRules.Add(new SimpleValidationRule("ICAO", "ICAO Code is invalid", IsValidICAO));
			brokenRules.Add(new SimpleValidationRule("ApisCarrierCode", "Carrier APIS Code is invalid", IsValidApisCarrierCode));
			brokenRules.Add(new SimpleValidationRule("IataMessagingCode", "IATA Messaging Code is invalid", IsValidIataMessagingCode));
			brokenRules.Add(new SimpleValidationRule("AccountingCode", "Accounting Code is invalid. Must be 3 digits.", IsValidAccountingCode));
			brokenRules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", IsValidEmail));
			brokenRules.Add(new SimpleValidationRule("ApisSenderID", "APIS Sender ID is invalid", IsValidApisSenderID));
			brokenRules.Add(new SimpleValidationRule("ApisContactName", "APIS Contact Name is invalid", IsValidApisContactName));
			brokenRules.Add(new SimpleValidationRule("ApisTelephone", "APIS Contact Telephone is invalid", IsValidApisTelephone));
			brokenRules.Add(new SimpleValidationRule("ApisFax", "APIS Contact Fax is invalid", IsValidApisFax));
			brokenRules.Add(new SimpleValidationRule("ApisEmail", "APIS Contact Email is invalid", IsValidApisEmail));
			// The same range predicate is registered under both StartBagTagNo and EndBagTagNo, so
			// a bad range flags both fields at once.
			brokenRules.Add(new SimpleValidationRule("StartBagTagNo", "Starting Bag Tag No. must be less than Ending Bag Tag No.", IsValidBagTagNoRange));
			brokenRules.Add(new SimpleValidationRule("EndBagTagNo", "Ending Bag Tag No. must be greater than Starting Bag Tag No.", IsValidBagTagNoRange));

			//return refreshed list of validation rules
			return brokenRules;
		}

		#endregion

		#region Validation

		public bool IsValidName()
		{
            // Name must be 1 to 35 letters, digits or whitespace, so an empty name or any
            // punctuation fails.
            return Regex.IsMatch(_name, @"^([\sa-zA-Z0-9]{1,35})$");
		}

		public bool IsValidCode()
		{
			// Code is only valid when it equals IATA or ICAO (ignoring case) and is 2-3 uppercase
			// letters or digits. Setting Code alone, without a matching IATA or ICAO value, always
			// fails this rule.
			return (IsActiveIATA || IsActiveICAO) && Regex.IsMatch(Code, @"^([A-Z0-9]{2,3})$");
		}

		public bool IsValidIATA()
		{
			// The optional group lets an empty IATA pass; otherwise it must be exactly 2 uppercase
			// letters or digits.
			return Regex.IsMatch(_iata, @"^([A-Z0-9]{2})?$");
		}

		public bool IsValidICAO()
		{
			// Empty passes; otherwise ICAO must be exactly 3 uppercase letters or digits.
			return Regex.IsMatch(_icao, @"^([A-Z0-9]{3})?$");
		}

		public bool IsValidApisCarrierCode()
		{
			// Empty passes, and ActiveApisCarrierCode then falls back to Code.
			return Regex.IsMatch(_apisCarrierCode, @"^([A-Z0-9]{2,3})?$");
		}

		public bool IsValidIataMessagingCode()
		{
			// Empty passes, and ActiveIataMessagingCode then falls back to Code.
			return Regex.IsMatch(_iataMessagingCode, @"^([A-Z0-9]{2,3})?$");
		}

		public bool IsValidAccountingCode()
		{
			// Either empty or exactly three digits, for example "123"; letters fail.
			return Regex.IsMatch(_accountingCode, @"^([0-9]{3})?$");
		}

		public bool IsValidCountryCode()
		{
			return _address.IsValidCountryCode();
		}

		public bool IsValidEmail()
		{
			return Regex.IsMatch(_email, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*$");
		}

		public bool IsValidApisSenderID()
		{
			// Up to 35 letters, digits, '*' or whitespace, and empty passes; '*' is accepted here
			// but not in the contact name.
			return Regex.IsMatch(_apisSenderID, @"^([a-zA-Z0-9\*\s]{0,35})$");
		}

		public bool IsValidApisContactName()
		{
			return Regex.IsMatch(_apisContactName, @"^([a-zA-Z0-9\s]{0,35})$");
		}

		public bool IsValidApisTelephone()
		{
			// Only uppercase letters, digits and whitespace, up to 20 characters, so separators
			// such as '-', '+' or '(' fail.
			return Regex.IsMatch(_apisTelephone, @"^([A-Z0-9\s]{0,20})$");
		}

		public bool IsValidApisFax()
		{
			return Regex.IsMatch(_apisFax, @"^([A-Z0-9\s]{0,20})$");
		}

		public bool IsValidApisEmail()
		{
			// Empty passes. Multiple addresses may be separated by ';', ',' or a space, which is
			// broader than the Email rule.
			return Regex.IsMatch(_apisEmail, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;, ]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$");
		}

		public bool IsValidBagTagNoRange()
		{
			// Strict comparison, so a range whose start equals its end is rejected.
			return _startBagTagNo < _endBagTagNo;
		}

		#endregion

		#region Public Properties

		public Guid ID
		{
			get
			{
				return _id;
			}
			set
			{
				ChangeProperty("ID", ref _id, value);
			}
		}

		/// <summary>
		/// This carrier's primary airline code
		/// </summary>
        [AuditTrailAttribute]
		public String Code
		{
			get
			{
				return _code;
			}
			set
			{
				// Code is the key passed as the owner to every SetSettingValueByName call below,
				// so changing it affects which code later setting writes carry.
				ChangeProperty("Code", ref _code, FormatString(value, false));
			}
		}		

        [AuditTrailAttribute]
		public String Name
		{
			get
			{
				return _name;
			}
			set
			{
				ChangeProperty("Name", ref _name, FormatString(value, true, 50));
			}
		}

		/// <summary>
		/// This carrier's IATA code
		/// </summary>
        [AuditTrailAttribute]
		public String IATA
		{
			get
			{
				return _iata;
			}
			set
			{
				ChangeProperty("IATA", ref _iata, FormatString(value, true, 2));
			}
		}

		/// <summary>
		/// Iitial startup logic will automatically set Code to IATA and set related settings
		/// </summary>
		public Boolean IsActiveIATA
		{
			get
			{
				// A case-insensitive ordinal match, so a Code of "ab" and an IATA of "AB" count as
				// active.
				return (!String.IsNullOrEmpty(Code) && !String.IsNullOrEmpty(IATA) && Code.Equals(IATA, StringComparison.OrdinalIgnoreCase));
			}
		}

		/// <summary>
		/// This carrier's ICAO code
		/// </summary>
        [AuditTrailAttribute]
		public String ICAO
		{
			get
			{
				return _icao;
			}
			set
			{
				ChangeProperty("ICAO", ref _icao, FormatString(value, true, 3));
			}
		}

		public Boolean IsActiveICAO
		{
			get
			{
				return (!String.IsNullOrEmpty(Code) && !String.IsNullOrEmpty(ICAO) && Code.Equals(ICAO, StringComparison.OrdinalIgnoreCase));
			}
		}

		/// <summary>
		/// This carrier's APIS carrier code
		/// </summary>
        [AuditTrailAttribute]
		public String ApisCarrierCode
		{
			get
			{
				return _apisCarrierCode;
			}
			set
			{
				ChangeProperty("ApisCarrierCode", ref _apisCarrierCode, FormatString(value, true, 3));
			}
		}

		/// <summary>
		/// Convenience property which prioritises override ApisCarrierCode field first and 
		/// funnels back to the generic Carrier Code if no value available
		/// </summary>
		public String ActiveApisCarrierCode
		{
			get
			{
				// Null or empty overrides fall back to the primary Code.
				if (String.IsNullOrEmpty(ApisCarrierCode))
				{
					return Code;
				}

				return ApisCarrierCode;
			}
		}

		/// <summary>
		/// This carrier's IATA messaging carrier code (IIC2 Transaction Labels)
		/// </summary>
        [AuditTrailAttribute]
		public String IataMessagingCode
		{
			get
			{
				return _iataMessagingCode;
			}
			set
			{
				ChangeProperty("IataMessagingCode", ref _iataMessagingCode, FormatString(value, true, 3));
			}
		}

		/// <summary>
		/// Convenience property which prioritises override IataMessagingCode field first and 
		/// funnels back to the generic Carrier Code if no value available
		/// </summary>
		public String ActiveIataMessagingCode
		{
			get
			{
				if (String.IsNullOrEmpty(IataMessagingCode))
				{
					return Code;
				}

				return IataMessagingCode;
			}
		}

		/// <summary>
		/// This carrier's accounting code
		/// </summary>
        [AuditTrailAttribute]
		public String AccountingCode
		{
			get
			{ 
				return _accountingCode; 
			}
			set
			{
				ChangeProperty("AccountingCode", ref _accountingCode, FormatString(value, true, 3)); 
			}
		}

		/// <summary>
		/// Address information for this carrier
		/// </summary>
		public Address Address
		{
			get
			{
				return _address;
			}
			set
			{
				ChangeProperty("Address", ref _address, value); 
			}
		}

		/// <summary>
		/// This carrier's top-level e-mail address
		/// </summary>
        [AuditTrailAttribute]
		public String Email
		{
			get
			{
				return _email; 
			}
			set
			{
				ChangeProperty("Email", ref _email, FormatString(value, false, 500)); 
			}
		}

		/// <summary>
		/// This carrier's public website URL
		/// </summary>
        [AuditTrailAttribute]
		public String Website
		{
			get
			{
				return _website; 
			}
			set
			{
				ChangeProperty("Website", ref _website, FormatString(value, false, 200)); 
			}
		}

		/// <summary>
		/// Banner for this carrier
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Byte[] Logo
		{
			get
			{
				return _logo;
			}
			set
			{
				ChangeProperty("Logo", ref _logo, value); 
			}
		}

		/// <summary>
		/// Tab icon for this carrier
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Byte[] Icon
		{
			get
			{
				return _icon;
			}
			set
			{
				ChangeProperty("Icon", ref _icon, value); 
			}
		}

		/// <summary>
		/// If assigned, this is the senter ID registered with CBP to send through APIS messages
		/// </summary>
        [AuditTrailAttribute]
		public String ApisSenderID
		{
			get
			{
				return _apisSenderID;
			}
			set
			{
				ChangeProperty("ApisSenderID", ref _apisSenderID, FormatString(value, true, 35));
			}
		}

		/// <summary>
		/// If assigned, this is the name of the contact to any APIS queries
		/// </summary>
        [AuditTrailAttribute]
		public String ApisContactName
		{
			get
			{ 
				return _apisContactName; 
			}
			set
			{ 
				ChangeProperty("ApisContactName", ref _apisContactName, FormatString(value, true, 35)); 
			}
		}

		/// <summary>
		/// If assigned, this is the telephone number to CBP to submit any APIS queries
		/// </summary>
        [AuditTrailAttribute]
		public String ApisTelephone
		{
			get
			{
				return _apisTelephone; 
			}
			set
			{
				ChangeProperty("ApisTelephone", ref _apisTelephone, FormatString(value, true, 20)); 
			}
		}

		/// <summary>
		/// If assigned, this is the fax number to CBP to submit any APIS queries
		/// </summary>
        [AuditTrailAttribute]
		public String ApisFax
		{
			get
			{
				return _apisFax; 
			}
			set
			{
				ChangeProperty("ApisFax", ref _apisFax, FormatString(value, true, 20)); 
			}
		}
		
		/// <summary>
		/// If assigned, this is the e-mail address to CBP to submit any APIS queries for this carrier
		/// </summary>
        [AuditTrailAttribute]
		public String ApisEmail
		{
			get
			{
				return _apisEmail; 
			}
			set
			{
				ChangeProperty("ApisEmail", ref _apisEmail, FormatString(value, false, 35));
			}
		}

		/// <summary>
		/// Email sender notification address
		/// </summary>
        [AuditTrailAttribute]
		public String EmailSenderAddress
		{
			get
			{
				return _emailSenderAddress; 
			}
			set
			{
				ChangeProperty("EmailSenderAddress", ref _emailSenderAddress, FormatString(value, false, 50));
			}
		}

		/// <summary>
		/// Teletype sender address
		/// </summary>
        [AuditTrailAttribute]
		public String TeletypeSenderAddress
		{
			get
			{
				return _teletypeSenderAddress; 
			}
			set
			{
				ChangeProperty("TeletypeSenderAddress", ref _teletypeSenderAddress, FormatString(value, true, 7));
			}
		}

		/// <summary>
		/// MQCommService username
		/// </summary>
        [AuditTrailAttribute]
		public String MqCommServiceUsername
		{
			get { return _mqCommServiceUsername; }
			set { ChangeProperty("MqCommServiceUsername", ref _mqCommServiceUsername, FormatString(value, false)); }
		}

		/// <summary>
		/// MQCommService password
		/// </summary>
        [AuditTrailAttribute]
		public String MqCommServicePassword
		{
			get { return _mqCommServicePassword; }
			set { ChangeProperty("MqCommServicePassword", ref _mqCommServicePassword, FormatString(value, false)); }
		}

		public Boolean HasMqCommServiceAuthenticationToken
		{
			// Both username and password must be non-empty; either one alone does not count.
			get { return (!String.IsNullOrEmpty(MqCommServiceUsername) && !String.IsNullOrEmpty(MqCommServicePassword)); }
		}

        /// <summary>
        /// Timatic username
        /// </summary>
        [AuditTrailAttribute]
        public String TimaticUsername
        {
            get { return _timaticUsername; }
            set { ChangeProperty("TimaticUsername", ref _timaticUsername, FormatString(value, false, 30)); }
        }

        /// <summary>
        /// Timatic sub username
        /// </summary>
        [AuditTrailAttribute]
        public String TimaticSubUsername
        {
            get { return _timaticSubUsername; }
            set { ChangeProperty("TimaticSubUsername", ref _timaticSubUsername, FormatString(value, false, 30)); }
        }

        /// <summary>
        /// Timatic password
        /// </summary>
        [AuditTrailAttribute]
        public String TimaticPassword
        {
            get { return _timaticPassword; }
            set { ChangeProperty("TimaticPassword", ref _timaticPassword, FormatString(value, false, 50)); }
        }

        public Boolean HasTimaticWebSvcDefinition
        {
            // All three Timatic values must be non-empty for a definition to exist.
            get { return (!String.IsNullOrEmpty(TimaticUsername) && !String.IsNullOrEmpty(TimaticSubUsername) && !String.IsNullOrEmpty(TimaticPassword)); }
        }

		/// <summary>
		/// Starting bag tag number range
		/// </summary>
        [AuditTrailAttribute]
		public Int32 StartBagTagNo
		{
			get
			{
				return _startBagTagNo;
			}
			set
			{
				ChangeProperty("StartBagTagNo", ref _startBagTagNo, value);
			}
		}

		/// <summary>
		/// Ending bag tag number range
		/// </summary>
        [AuditTrailAttribute]
		public Int32 EndBagTagNo
		{
			get
			{
				return _endBagTagNo;
			}
			set
			{
				ChangeProperty("EndBagTagNo", ref _endBagTagNo, value);
			}
		}

		/// <summary>
		/// Next available bag tag number
		/// </summary>
        [AuditTrailAttribute]
		public Int32 NextBagTagNo
		{
			get
			{
				return _nextBagTagNo;
			}
			set
			{
				ChangeProperty("NextBagTagNo", ref _nextBagTagNo, value);
			}
		}
		
		public String BcbpEncryptionCertificate
		{
			get
			{
				return _bcbpEncryptionCertificate;
			}
			set
			{
				ChangeProperty("BcbpEncryptionCertificate", ref _bcbpEncryptionCertificate, value);
			}
		}

		public Settings Settings
		{
			get
			{
				return _settings;
			}
			set
			{
				// A plain assignment that bypasses ChangeProperty, so replacing the object does
				// not mark the carrier dirty by itself; IsDirty only sees the new object's own
				// IsDirty flag.
				_settings = value;
			}
		}

		#region Setting Accessors

		#region Carrier > General

		/// <summary>
		/// The default flight type of carriers when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public FlightType DefaultFlightType
		{
			get 
			{ 
				// Enum-typed settings are stored as their integer value and converted back by the
				// typed getter.
				return Settings.GetSettingValueByName<FlightType>("DefaultFlightType");
			}

			set 
			{
				// Each write stamps the setting with the current _code, so Code should be assigned
				// before settings are written for a carrier.
				Settings.SetSettingValueByName("DefaultFlightType", _code, ((Int32)value).ToNullSafeString());
			}
		}

		/// <summary>
		/// The default progressive flight check mark when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean DefaultIsProgressiveFlight
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("DefaultIsProgressiveFlight");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultIsProgressiveFlight", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The default through check-in ability when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean DefaultEnableThroughCheckIn
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("DefaultEnableThroughCheckIn");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultEnableThroughCheckIn", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The default IATCI/IATCI check-in ability when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean DefaultEnableIatciCheckIn
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("DefaultEnableIatciCheckIn");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultEnableIatciCheckIn", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The default open seating ability when creating a new flight.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean DefaultIsOpenSeating
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("DefaultIsOpenSeating");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultIsOpenSeating", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The default IsEnableBSMs when creating a new flight.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean DefaultIsEnableBSMs
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("DefaultIsEnableBSMs");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultIsEnableBSMs", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The default domestic boarding time that will be applied when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public Int16 DefaultDomesticBoardingTime
		{
			get
			{
				return Settings.GetSettingValueByName<Int16>("DefaultDomesticBoardingTime");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultDomesticBoardingTime", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The default international boarding time that will be applied when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public Int16 DefaultInternationalBoardingTime
		{
			get
			{
				return Settings.GetSettingValueByName<Int16>("DefaultInternationalBoardingTime");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultInternationalBoardingTime", _code, value.ToNullSafeString());
			}
		}
		#endregion

		#region Carrier > Seating

		/// <summary>
		/// The default measurement of weight to use when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public WeightUnit DefaultWeightUnits
		{
			get
			{
				return Settings.GetSettingValueByName<WeightUnit>("DefaultWeightUnits");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultWeightUnits", _code, ((Int32)value).ToNullSafeString());
			}
		}

		/// <summary>
		/// The default measurement of adult passenger weight to use when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public WeightType DefaultPassengerWeightType
		{
			get
			{
				return Settings.GetSettingValueByName<WeightType>("DefaultPassengerWeightType");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultPassengerWeightType", _code, ((Int32)value).ToNullSafeString());
			}
		}

		/// <summary>
		/// The default measurement of heavy bag weight to use when creating a new flight.
		/// </summary>
        [AuditTrailAttribute]
		public WeightType DefaultBagWeightType
		{
			get
			{
				return Settings.GetSettingValueByName<WeightType>("DefaultBagWeightType");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultBagWeightType", _code, ((Int32)value).ToNullSafeString());
			}
		}

		/// <summary>
		/// The default adult age threshold for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Byte DefaultAdultAge
		{
			get { return Settings.GetSettingValueByName<Byte>("DefaultAdultAge"); }
			set { Settings.SetSettingValueByName("DefaultAdultAge", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The default adult male weight for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Int16 DefaultAverageAdultMaleWeight
		{
			get { return Settings.GetSettingValueByName<Int16>("DefaultAverageAdultMaleWeight"); }
			set { Settings.SetSettingValueByName("DefaultAverageAdultMaleWeight", _code, value.ToNullSafeString()); }
		}

		public Int16 DefaultAverageAdultMaleWeightLbs
		{
			get 
			{
				// A conversion happens only when the stored unit differs from the requested one.
				// If DefaultWeightUnits is Kgs, the stored value is multiplied by
				// Constants.LbsToKgsCoefficient; if it is Lbs, the stored value is returned
				// unchanged. The result is narrowed back to Int16 by ToNullSafeShort.
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(DefaultAverageAdultMaleWeight * Constants.LbsToKgsCoefficient) : DefaultAverageAdultMaleWeight).ToNullSafeShort(); 
			}
		}

		public Int16 DefaultAverageAdultMaleWeightKgs
		{
			get 
			{
				// The inverse of the Lbs property: divide only when the stored unit is Lbs, and
				// pass Kgs values through unchanged.
				return (DefaultWeightUnits == WeightUnit.Lbs ? 
					(DefaultAverageAdultMaleWeight / Constants.LbsToKgsCoefficient) : DefaultAverageAdultMaleWeight).ToNullSafeShort(); 
			}
		}

		/// <summary>
		/// The default adult female weight for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Int16 DefaultAverageAdultFemaleWeight
		{
			get { return Settings.GetSettingValueByName<Int16>("DefaultAverageAdultFemaleWeight"); }
			set { Settings.SetSettingValueByName("DefaultAverageAdultFemaleWeight", _code, value.ToNullSafeString()); }
		}

		public Int16 DefaultAverageAdultFemaleWeightLbs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(DefaultAverageAdultFemaleWeight * Constants.LbsToKgsCoefficient) : DefaultAverageAdultFemaleWeight).ToNullSafeShort(); 
			}
		}

		public Int16 DefaultAverageAdultFemaleWeightKgs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ? 
					(DefaultAverageAdultFemaleWeight / Constants.LbsToKgsCoefficient) : DefaultAverageAdultFemaleWeight).ToNullSafeShort(); 
			}
		}

		/// <summary>
		/// The default child age threshold for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Byte DefaultChildAge
		{
			get { return Settings.GetSettingValueByName<Byte>("DefaultChildAge"); }
			set { Settings.SetSettingValueByName("DefaultChildAge", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The default child weight for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Int16 DefaultAverageChildWeight
		{
			get { return Settings.GetSettingValueByName<Int16>("DefaultAverageChildWeight"); }
			set { Settings.SetSettingValueByName("DefaultAverageChildWeight", _code, value.ToNullSafeString()); }
		}

		public Int16 DefaultAverageChildWeightLbs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(DefaultAverageChildWeight * Constants.LbsToKgsCoefficient) : DefaultAverageChildWeight).ToNullSafeShort(); 
			}
		}

		public Int16 DefaultAverageChildWeightKgs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ? 
					(DefaultAverageChildWeight / Constants.LbsToKgsCoefficient) : DefaultAverageChildWeight).ToNullSafeShort(); 
			}
		}

		/// <summary>
		/// The default passenger padded weight for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Int16 DefaultPassengerPaddedWeight
		{
			get { return Settings.GetSettingValueByName<Int16>("DefaultPassengerPaddedWeight"); }
			set { Settings.SetSettingValueByName("DefaultPassengerPaddedWeight", _code, value.ToNullSafeString()); }
		}

		public Int16 DefaultPassengerPaddedWeightLbs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(DefaultPassengerPaddedWeight * Constants.LbsToKgsCoefficient) : DefaultPassengerPaddedWeight).ToNullSafeShort(); 
			}
		}

		public Int16 DefaultPassengerPaddedWeightKgs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ? 
					(DefaultPassengerPaddedWeight / Constants.LbsToKgsCoefficient) : DefaultPassengerPaddedWeight).ToNullSafeShort(); 
			}
		}

		/// <summary>
		/// The default heavy bag weight for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Int16 HeavyBagAverageWeight
		{
			// The stored setting is read as a Byte and widened to Int16, so the persisted value is
			// limited to the 0-255 range.
			get { return Settings.GetSettingValueByName<Byte>("HeavyBagAverageWeight"); }
			set { Settings.SetSettingValueByName("HeavyBagAverageWeight", _code, value.ToNullSafeString()); }
		}

		public Int16 HeavyBagAverageWeightLbs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(HeavyBagAverageWeight * Constants.LbsToKgsCoefficient) : HeavyBagAverageWeight).ToNullSafeShort(); 
			}
		}

		public Int16 HeavyBagAverageWeightKgs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ? 
					(HeavyBagAverageWeight / Constants.LbsToKgsCoefficient) : HeavyBagAverageWeight).ToNullSafeShort(); 
			}
		}

		/// <summary>
		/// The default heavy bag threshold for a carrier's flights
		/// </summary>
        [AuditTrailAttribute]
		public Int16 HeavyBagThresholdWeight
		{
			// Read as a Byte like HeavyBagAverageWeight, so the stored threshold is limited to
			// 0-255.
			get { return Settings.GetSettingValueByName<Byte>("HeavyBagThresholdWeight"); }
			set { Settings.SetSettingValueByName("HeavyBagThresholdWeight", _code, value.ToNullSafeString()); }
		}

		public Int16 HeavyBagThresholdWeightLbs
		{
			get 
			{
				// The threshold is rounded up after conversion, so the converted limit is never
				// below the exact converted value, unlike the average weights, which are not
				// rounded up.
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					Math.Ceiling(HeavyBagThresholdWeight * Constants.LbsToKgsCoefficient) : HeavyBagThresholdWeight).ToNullSafeShort(); 
			}
		}

		public Int16 HeavyBagThresholdWeightKgs
		{
			get 
			{
				// The branches are ordered the other way round from the Lbs property, but the
				// effect is the same: pass the value through in Kgs, otherwise divide and round
				// up.
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					HeavyBagThresholdWeight : Math.Ceiling(HeavyBagThresholdWeight / Constants.LbsToKgsCoefficient)).ToNullSafeShort(); 
			}
		}

		/// <summary>
		/// The default LIF bag weight coefficient calculation type to use.
		/// </summary>
        [AuditTrailAttribute]
		public LifBagWeightCoefficientType LifBagWeightCoefficientType
		{
			get { return Settings.GetSettingValueByName<LifBagWeightCoefficientType>("LifBagWeightCoefficientType"); }
			set { Settings.SetSettingValueByName("LifBagWeightCoefficientType", _code, ((Int32)value).ToNullSafeString()); }
		}

		/// <summary>
		/// The manually specified LIF bag weight coefficient calculation type when
		/// the DefaultBagWeightCoefficientCalcType is set to Manual.
		/// </summary>
        [AuditTrailAttribute]
		public Decimal LifBagAverageWeight
		{
			get { return Settings.GetSettingValueByName<Decimal>("LifBagAverageWeight"); }
			set { Settings.SetSettingValueByName("LifBagAverageWeight", _code, value.ToNullSafeString()); }
		}

		public Decimal LifBagAverageWeightLbs
		{
			get 
			{
				// The decimal result is kept without narrowing, so fractional weights such as
				// averages survive the conversion.
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(LifBagAverageWeight * Constants.LbsToKgsCoefficient) : LifBagAverageWeight).ToNullSafeDecimal(); 
			}
		}

		public Decimal LifBagAverageWeightKgs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ?
					(LifBagAverageWeight / Constants.LbsToKgsCoefficient) : LifBagAverageWeight).ToNullSafeDecimal(); 
			}
		}

		/// <summary>
		/// The seat map icon image for infants.
		/// </summary>
        [AuditTrailAttribute]
		public Byte[] DefaultInfantSeatMapIcon
		{
			get
			{
				return Settings.GetSettingValueByName<Byte[]>("DefaultInfantSeatMapIcon");
			}
			set
			{
				// Byte arrays are persisted as Base64 text through the string-valued settings
				// store.
				Settings.SetSettingValueByName("DefaultInfantSeatMapIcon", _code, value.ToNullSafeBase64String());
			}
		}

        [AuditTrailAttribute]
		public Byte SeatMapChildAge
		{
			get
			{
				return Settings.GetSettingValueByName<Byte>("SeatMapChildAge");
			}
			set
			{
				Settings.SetSettingValueByName("SeatMapChildAge", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The seat map icon image for children.
		/// </summary>
        [AuditTrailAttribute]
		public Byte[] DefaultChildSeatMapIcon
		{
			get
			{
				return Settings.GetSettingValueByName<Byte[]>("DefaultChildSeatMapIcon");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultChildSeatMapIcon", _code, value.ToNullSafeBase64String());
			}
		}

		/// <summary>
		/// The seat map icon image for parents.
		/// </summary>
        [AuditTrailAttribute]
		public Byte[] DefaultParentSeatMapIcon
		{
			get
			{
				return Settings.GetSettingValueByName<Byte[]>("DefaultParentSeatMapIcon");
			}
			set
			{
				Settings.SetSettingValueByName("DefaultParentSeatMapIcon", _code, value.ToNullSafeBase64String());
			}
		}

		/// <summary>
		/// The default currency code to display on the cashier screen.
		/// </summary>
        [AuditTrailAttribute]
		public String DefaultCurrencyCode
		{
			get { return Settings.GetSettingValueByName<String>("DefaultCurrencyCode"); }
			set { Settings.SetSettingValueByName("DefaultCurrencyCode", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// If a multiple currency is allowed to be used when processing ancillary payments, show the conversion carrier.
		/// </summary>
        [AuditTrailAttribute]
		public RoundingMethod CurrencyConversionRounding
		{
			get { return Settings.GetSettingValueByName<RoundingMethod>("CurrencyConversionRounding"); }
			set { Settings.SetSettingValueByName("CurrencyConversionRounding", _code, ((Int32)value).ToNullSafeString()); }
		}

		/// <summary>
		/// Carrier setting flag to include on batch vet email summary
		/// </summary>
        [AuditTrailAttribute]
		public Boolean BatchVetAutoNotify
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("BatchVetAutoNotify");
			}
			set
			{
				Settings.SetSettingValueByName("BatchVetAutoNotify", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// Email address to include on batch vet email summary
		/// </summary>
        [AuditTrailAttribute]
		public String BatchVetNotifyEmail
		{
			get
			{
				return Settings.GetSettingValueByName<String>("BatchVetNotifyEmail");
			}
			set
			{
				Settings.SetSettingValueByName("BatchVetNotifyEmail", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// Carrier setting flag to identify if the airline utilizes TSA Pre-✓™ 
		/// (reference: http://www.tsa.gov/tsapre )
		/// </summary>
        [AuditTrailAttribute]
		public Boolean TsaPreCheck
		{
			get
			{
				return Settings.GetSettingValueByName<Boolean>("TsaPreCheck");
			}
			set
			{
				Settings.SetSettingValueByName("TsaPreCheck", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The number of minutes prior to departure that the system will automatically close the PNL import portal.
		/// </summary>
        [AuditTrailAttribute]
		public Int16 PnlImportCloseTime
		{
			get
			{
				return Settings.GetSettingValueByName<Int16>("PnlImportCloseTime");
			}
			set
			{
				Settings.SetSettingValueByName("PnlImportCloseTime", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// The number of minutes prior to departure that the system will automatically close the ADL import portal.
		/// </summary>
        [AuditTrailAttribute]
		public Int16 AdlImportCloseTime
		{
			get
			{
				return Settings.GetSettingValueByName<Int16>("AdlImportCloseTime");
			}
			set
			{
				Settings.SetSettingValueByName("AdlImportCloseTime", _code, value.ToNullSafeString());
			}
		}

		/// <summary>
		/// Specifies whether or not multiple IATA PNLs can be impored for the same flight/leg on the same day.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean IsMultipleIataPnlImportAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsMultipleIataPnlImportAllowed"); }
			set { Settings.SetSettingValueByName("IsMultipleIataPnlImportAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Specifies whether or not multiple IATA ADLs can be impored for the same flight/leg on the same day when
		/// at least one PNL has been imported prior.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean IsIataAdlImportPriorToPnlAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsIataAdlImportPriorToPnlAllowed"); }
			set { Settings.SetSettingValueByName("IsIataAdlImportPriorToPnlAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Specifies whether or not manifest import updates are allowed for normally-protected passengers that have already checked in.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean IsAdlUpdateForCheckedInPassengersAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsAdlUpdateForCheckedInPassengersAllowed"); }
			set { Settings.SetSettingValueByName("IsAdlUpdateForCheckedInPassengersAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Specifies whether or not cancelled reservations are permanently deleted during manifest import.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean PermanentlyDeleteCancelledReservationsOnManifestImport
		{
			get { return Settings.GetSettingValueByName<Boolean>("PermanentlyDeleteCancelledReservationsOnManifestImport"); }
			set { Settings.SetSettingValueByName("PermanentlyDeleteCancelledReservationsOnManifestImport", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Specifies whether or not we (deed-fully) expect a passenger identifier element to be present on the IATA messages and
		/// therefore include the element during export calls.  Might need to change this to a datatype with sub-options for
		/// providing different combinations of elements to send back.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean IncludePassengerIdElementOnIataMessages
		{
			get { return Settings.GetSettingValueByName<Boolean>("IncludePassengerIdElementOnIataMessages"); }
			set { Settings.SetSettingValueByName("IncludePassengerIdElementOnIataMessages", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should use the passenger's residence country (we know resi is valid because import has validation) as their 
		/// nationality element since 99% of use-cases represent someone traveling with a passport matching their current residence. 
		/// This setting will be part of the border control setup that determines the services that will be 
		/// available (e.g. protection, eAPIS, CBP pre-clearance, inspections, etc.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean DefaultResidenceToNationalityOnManifestImport
		{
			get { return Settings.GetSettingValueByName<Boolean>("DefaultResidenceToNationalityOnManifestImport"); }
			set { Settings.SetSettingValueByName("DefaultResidenceToNationalityOnManifestImport", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the flight message element on the boarding pass.  This data is provided from the IATA flight
		/// message.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintFlightMessageOnBP
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintFlightMessageOnBP"); }
			set { Settings.SetSettingValueByName("PrintFlightMessageOnBP", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the operated by element on the boarding pass.  This data is provided from an IATA share group
		/// membership message.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintOperatedByOnBP
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintOperatedByOnBP"); }
			set { Settings.SetSettingValueByName("PrintOperatedByOnBP", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the special services element on the boarding pass.  This data is provided from an IATA
		/// special services request message.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintSSRsOnBP
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintSSRsOnBP"); }
			set { Settings.SetSettingValueByName("PrintSSRsOnBP", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the DOCSOK symbol when a passenger is verified.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintDocsOkForVerifiedPassengersOnBP
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintDocsOkForVerifiedPassengersOnBP"); }
			set { Settings.SetSettingValueByName("PrintDocsOkForVerifiedPassengersOnBP", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the return connecting flight number, times and seat on the boarding pass.
		/// The flight will only be printed if a series of conditions are met.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintReturnConnectingFlightBP
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintReturnConnectingFlightBP"); }
			set { Settings.SetSettingValueByName("PrintReturnConnectingFlightBP", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the bag weight on the bag tag.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintBagWeightOnBT
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintBagWeightOnBT"); }
			set { Settings.SetSettingValueByName("PrintBagWeightOnBT", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should be able to allow the printing of a bag tag 
		/// before a passenger checks in. The flight will only be printed if a series 
		/// of conditions are met.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean IsPrintingBagTagWithoutCheckInAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsPrintingBagTagWithoutCheckInAllowed"); }
			set { Settings.SetSettingValueByName("IsPrintingBagTagWithoutCheckInAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if bags are allowed to have zero kgs or lbs. Depending on the
		/// airlines policy, some airlines do not weigh checked in bags.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean AllowBagsWithNoWeight
		{
			get { return Settings.GetSettingValueByName<Boolean>("AllowBagsWithNoWeight"); }
			set { Settings.SetSettingValueByName("AllowBagsWithNoWeight", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if bags that have not been printed may be permanently deleted.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean AllowPermanentDeleteNonPrintedBags
		{
			get { return Settings.GetSettingValueByName<Boolean>("AllowPermanentDeleteNonPrintedBags"); }
			set { Settings.SetSettingValueByName("AllowPermanentDeleteNonPrintedBags", _code, value.ToNullSafeString()); }
		}
		
		/// <summary>
		/// Determines the maximum number of bags a passenger is allowed to check in
		/// </summary>
        [AuditTrailAttribute]
		public Byte MaximumPassengerBags
		{
			get { return Settings.GetSettingValueByName<Byte>("MaximumPassengerBags"); }
			set { Settings.SetSettingValueByName("MaximumPassengerBags", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines the default travel category to apply to new Public Charter Travel Documents created on the website.
		/// </summary>
		[AuditTrailAttribute]
		public String DefaultUsaCubaTravelPaxCategoryCode
		{
			get { return Settings.GetSettingValueByName<String>("DefaultUsaCubaTravelPaxCategoryCode"); }
			set { Settings.SetSettingValueByName("DefaultUsaCubaTravelPaxCategoryCode", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines the default OFAC License category to apply to new Public Charter Travel Documents created on the website.
		/// </summary>
		[AuditTrailAttribute]
		public String DefaultUsaCubaTravelOfacCode
		{
			get { return Settings.GetSettingValueByName<String>("DefaultUsaCubaTravelOfacCode"); }
			set { Settings.SetSettingValueByName("DefaultUsaCubaTravelOfacCode", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		///  Determines whether or not a passenger is required to sign their Public Charter Travel Documents before being allowed to check-in.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsSignatureForUsaCubaCheckInRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsSignatureForUsaCubaCheckInRequired"); }
			set { Settings.SetSettingValueByName("IsSignatureForUsaCubaCheckInRequired", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should print the return US-Cuba flight number, times and seat on the boarding pass.
		/// The flight will only be printed if a series of conditions are met.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean PrintReturnUsaCubaFlightBP
		{
			get { return Settings.GetSettingValueByName<Boolean>("PrintReturnUsaCubaFlightBP"); }
			set { Settings.SetSettingValueByName("PrintReturnUsaCubaFlightBP", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if batch import should automatically adjust estimated times to match the scheduled time.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsAutoUpdateEstimatedTimesWithScheduled
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsAutoUpdateEstimatedTimesWithScheduled"); }
			set { Settings.SetSettingValueByName("IsAutoUpdateEstimatedTimesWithScheduled", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if whether or not to show the workflow actions window when
		/// the flight status is adjusted from the Flight Status Monitoring screen.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsShowWorkflowActionsOnFlightStatusChange
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsShowWorkflowActionsOnFlightStatusChange"); }
			set { Settings.SetSettingValueByName("IsShowWorkflowActionsOnFlightStatusChange", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not the Flight Exceptions Report will be generated on the FSM screen.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsGenerateFlightExceptionsReport
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsGenerateFlightExceptionsReport"); }
			set { Settings.SetSettingValueByName("IsGenerateFlightExceptionsReport", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if unpaid ancillaries are to be shown when loading a passenger.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsShowUnpaidAncillariesForPNR
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsShowUnpaidAncillariesForPNR"); }
			set { Settings.SetSettingValueByName("IsShowUnpaidAncillariesForPNR", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, allows for passengers with unpaid ancillaries to exist on printed boarding passes
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBoardingPassPrintWithUnpaidAncillariesAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBoardingPassPrintWithUnpaidAncillariesAllowed"); }
			set { Settings.SetSettingValueByName("IsBoardingPassPrintWithUnpaidAncillariesAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, allows for passengers with unpaid ancillaries to be boarded
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBoardingWithUnpaidAncillariesAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBoardingWithUnpaidAncillariesAllowed"); }
			set { Settings.SetSettingValueByName("IsBoardingWithUnpaidAncillariesAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Enable multiple currency support for ancillary payments
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsMultiCurrencyAncillaryPaymentsAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsMultiCurrencyAncillaryPaymentsAllowed"); }
			set { Settings.SetSettingValueByName("IsMultiCurrencyAncillaryPaymentsAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, allows for passenger records to exist and be opened without a seat assignment.
		/// If enabled, the passenger will not be able to be loaded until the seat is assigned.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsOpeningPassengerRecordWithNoSeatAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsOpeningPassengerRecordWithNoSeatAllowed"); }
			set { Settings.SetSettingValueByName("IsOpeningPassengerRecordWithNoSeatAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Allow seat assignments for seats blocked by the Airport
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsSeatAssignmentForBlockedSeatsByAirportAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsSeatAssignmentForBlockedSeatsByAirportAllowed"); }
			set { Settings.SetSettingValueByName("IsSeatAssignmentForBlockedSeatsByAirportAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Ignore ADL based seat changes during the duration before the flights departure
		/// </summary>
		[AuditTrailAttribute]
		public Int32 IgnoreAdlSeatChangePriorToDepartureInMinutes
		{
			get { return Settings.GetSettingValueByName<Int32>("IgnoreAdlSeatChangePriorToDepartureInMinutes"); }
			set { Settings.SetSettingValueByName("IgnoreAdlSeatChangePriorToDepartureInMinutes", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Allow seat assignments for infant passengers
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsInfantSeatAssignmentAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsInfantSeatAssignmentAllowed"); }
			set { Settings.SetSettingValueByName("IsInfantSeatAssignmentAllowed", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Allow infant passengers to have ancillaries and bags
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsInfantBagsAndAncillariesAllowed
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsInfantBagsAndAncillariesAllowed"); }
			set { Settings.SetSettingValueByName("IsInfantBagsAndAncillariesAllowed", _code, value.ToNullSafeString()); }
		}

        /// <summary>
        /// Requires remarks to be entered when security screening status is adjusted for a passenger
        /// </summary>
        [AuditTrailAttribute]
		public Boolean IsRequireRemarksForScreeningStatusChange
        {
			get { return Settings.GetSettingValueByName<Boolean>("IsRequireRemarksForScreeningStatusChange"); }
			set { Settings.SetSettingValueByName("IsRequireRemarksForScreeningStatusChange", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if the seat map should include a child icon in the passengers cell.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsShowChildIndicatorOnSeatMap
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsShowChildIndicatorOnSeatMap"); }
			set { Settings.SetSettingValueByName("IsShowChildIndicatorOnSeatMap", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, the infant needs to be linked to an adult to be protected
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsInfantLinkToParentRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsInfantLinkToParentRequired"); }
			set { Settings.SetSettingValueByName("IsInfantLinkToParentRequired", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, the child needs to be linked to an adult to be protected
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsChildLinkToParentRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsChildLinkToParentRequired"); }
			set { Settings.SetSettingValueByName("IsChildLinkToParentRequired", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, the ticketless passengers checking in remotely need to provide a ticket number.
		/// If this validation fails there are two steps to resolve it.
		/// 1. Use the Passenger Lookup screen to change the passengers ticket number
		/// 2. Use the Booking Retrieval screen to import a PNR periodically refreshing the passengers ticket number
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsRemoteCheckInTicketNoRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsRemoteCheckInTicketNoRequired"); }
			set { Settings.SetSettingValueByName("IsRemoteCheckInTicketNoRequired", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, the passenger (or import data source) must provide at least
		/// one special service request (SSR) code before submitting a remote check-in request.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsRemoteCheckInNoSsrRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsRemoteCheckInNoSsrRequired"); }
			set { Settings.SetSettingValueByName("IsRemoteCheckInNoSsrRequired", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, the passenger (or import data source) must provide at least
		/// one remark code before submitting a remote check-in request.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsRemoteCheckInNoRemarksRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsRemoteCheckInNoRemarksRequired"); }
			set { Settings.SetSettingValueByName("IsRemoteCheckInNoRemarksRequired", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// When enabled, the passenger must not be a selectee.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsRemoteCheckInNoSelecteeRequired
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsRemoteCheckInNoSelecteeRequired"); }
			set { Settings.SetSettingValueByName("IsRemoteCheckInNoSelecteeRequired", _code, value.ToNullSafeString()); }
		}

		[AuditTrailAttribute]
		public Int16 WebCheckInOpenTime
		{
			get { return Settings.GetSettingValueByName<Int16>("WebCheckInOpenTime"); }
			set { Settings.SetSettingValueByName("WebCheckInOpenTime", _code, value.ToNullSafeString()); }
		}

		[AuditTrailAttribute]
		public Int16 WebCheckInCloseTime
		{
			get { return Settings.GetSettingValueByName<Int16>("WebCheckInCloseTime"); }
			set { Settings.SetSettingValueByName("WebCheckInCloseTime", _code, value.ToNullSafeString()); }
		}

		[AuditTrailAttribute]
		public String WebCheckInBoardingPassFormat
		{
			get { return Settings.GetSettingValueByName<String>("WebCheckInBoardingPassFormat"); }
			set { Settings.SetSettingValueByName("WebCheckInBoardingPassFormat", _code, value.ToNullSafeString()); }
		}

		[AuditTrailAttribute]
		public Int16 MobileCheckInOpenTime
		{
			get { return Settings.GetSettingValueByName<Int16>("MobileCheckInOpenTime"); }
			set { Settings.SetSettingValueByName("MobileCheckInOpenTime", _code, value.ToNullSafeString()); }
		}

		[AuditTrailAttribute]
		public Int16 MobileCheckInCloseTime
		{
			get { return Settings.GetSettingValueByName<Int16>("MobileCheckInCloseTime"); }
			set { Settings.SetSettingValueByName("MobileCheckInCloseTime", _code, value.ToNullSafeString()); }
		}

		[AuditTrailAttribute]
		public String MobileCheckInBoardingPassFormat
		{
			get { return Settings.GetSettingValueByName<String>("MobileCheckInBoardingPassFormat"); }
			set { Settings.SetSettingValueByName("MobileCheckInBoardingPassFormat", _code, value.ToNullSafeString()); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public Byte[] RemoteCheckInImageOnBP
		{
			get
			{
				return Settings.GetSettingValueByName<Byte[]>("RemoteCheckInImageOnBP");
			}
			set
			{
				Settings.SetSettingValueByName("RemoteCheckInImageOnBP", _code, value.ToNullSafeBase64String());
			}
		}

		#endregion

		#region Carrier > Bag Management

		/// <summary>
		/// If true, then bag drop will only support processing bags matching active bag tag ranges.  Otherwise, it will attempt to locate
		/// the appropriate leg tag for passenger's non-active ranges.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBagDropActiveBagTagSupport
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBagDropActiveBagTagSupport"); }
			set { Settings.SetSettingValueByName("IsBagDropActiveBagTagSupport", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// If true, allow the agent to update an existing bag weight.  Otherwise, only add bag weights.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBagDropAllowBagWeightUpdate
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBagDropAllowBagWeightUpdate"); }
			set { Settings.SetSettingValueByName("IsBagDropAllowBagWeightUpdate", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// If true, allow the agent to update the remaining read-only data on a bag.  Otherwise, allow only bag weight updates.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBagDropAllowBagInfoUpdate
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBagDropAllowBagInfoUpdate"); }
			set { Settings.SetSettingValueByName("IsBagDropAllowBagInfoUpdate", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// If true, allow the agent to add or update passenger documents or ito add a passenger  with documents when the passenger
		/// doesn't already (if we allow passengers to be added on the fly).
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBagDropAllowPassengerDocUpdate
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBagDropAllowPassengerDocUpdate"); }
			set { Settings.SetSettingValueByName("IsBagDropAllowPassengerDocUpdate", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// If true, reject the passenger and remove them if they are not checked in.  Otherwise, we still allow the bags to be
		/// processed (well, at least we warn the agent that the passenger is not checked in).
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBagDropRejectPassengerIsNotCheckedIn
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBagDropRejectPassengerIsNotCheckedIn"); }
			set { Settings.SetSettingValueByName("IsBagDropRejectPassengerIsNotCheckedIn", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// If true, reject the passenger and remove them if they have unpaid ancillaries.  Otherwise, we still allow the bags to be
		/// processed (well, at least we warn the agent that the passenger has unpaid ancillaries).
		/// </summary>
		[AuditTrailAttribute]
		public Boolean IsBagDropRejectPassengerHasUnpaidAncillaries
		{
			get { return Settings.GetSettingValueByName<Boolean>("IsBagDropRejectPassengerHasUnpaidAncillaries"); }
			set { Settings.SetSettingValueByName("IsBagDropRejectPassengerHasUnpaidAncillaries", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Allowance to evaluate against non-heavy bag weights.  If a bag is within this allowance, it will be accepted (otherwise
		/// rejected).
		/// </summary>
		[AuditTrailAttribute]
		public Decimal BagDropNonHeavyBagWeightAllowance
		{
			get { return Settings.GetSettingValueByName<Decimal>("BagDropNonHeavyBagWeightAllowance"); }
			set { Settings.SetSettingValueByName("BagDropNonHeavyBagWeightAllowance", _code, value.ToNullSafeString()); }
		}

		public Decimal BagDropNonHeavyBagWeightAllowanceLbs
		{
			get 
			{
				// These allowances are returned as raw decimals with no rounding, unlike the Int16
				// weight properties.
				return (DefaultWeightUnits == WeightUnit.Kgs ? 
					(BagDropNonHeavyBagWeightAllowance * Constants.LbsToKgsCoefficient) : BagDropNonHeavyBagWeightAllowance); 
			}
		}

		public Decimal BagDropNonHeavyBagWeightAllowanceKgs
		{
			get 
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ? 
					(BagDropNonHeavyBagWeightAllowance / Constants.LbsToKgsCoefficient) : BagDropNonHeavyBagWeightAllowance); 
			}
		}

		/// <summary>
		/// Allowance to evaluate against heavy bag weights.  If a bag is within this allowance, it will be accepted (otherwise rejected).
		/// </summary>
		[AuditTrailAttribute]
		public Decimal BagDropHeavyBagWeightAllowance
		{
			get { return Settings.GetSettingValueByName<Decimal>("BagDropHeavyBagWeightAllowance"); }
			set { Settings.SetSettingValueByName("BagDropHeavyBagWeightAllowance", _code, value.ToNullSafeString()); }
		}

		public Decimal BagDropHeavyBagWeightAllowanceLbs
		{
			get
			{
				return (DefaultWeightUnits == WeightUnit.Kgs ?
					(BagDropHeavyBagWeightAllowance * Constants.LbsToKgsCoefficient) : BagDropHeavyBagWeightAllowance);
			}
		}

		public Decimal BagDropHeavyBagWeightAllowanceKgs
		{
			get
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ?
					(BagDropHeavyBagWeightAllowance / Constants.LbsToKgsCoefficient) : BagDropHeavyBagWeightAllowance);
			}
		}

		/// <summary>
		/// Maximum allowance to evaluate against bag weights.  If a bag is within this allowance, it will be accepted (otherwise rejected).
		/// </summary>
		[AuditTrailAttribute]
		public Decimal BagDropMaximumBagWeightAllowance
		{
			get { return Settings.GetSettingValueByName<Decimal>("BagDropMaximumBagWeightAllowance"); }
			set { Settings.SetSettingValueByName("BagDropMaximumBagWeightAllowance", _code, value.ToNullSafeString()); }
		}

		public Decimal BagDropMaximumBagWeightAllowanceLbs
		{
			get
			{
				return (DefaultWeightUnits == WeightUnit.Kgs ?
					(BagDropMaximumBagWeightAllowance * Constants.LbsToKgsCoefficient) : BagDropMaximumBagWeightAllowance);
			}
		}

		public Decimal BagDropMaximumBagWeightAllowanceKgs
		{
			get
			{
				return (DefaultWeightUnits == WeightUnit.Lbs ?
					(BagDropMaximumBagWeightAllowance / Constants.LbsToKgsCoefficient) : BagDropMaximumBagWeightAllowance);
			}
		}

		/// <summary>
		/// Time in military time (e.g. 1600) to define the bag drop acceptance start time on a flight.
		/// bag drop process.
		/// </summary>
		[AuditTrailAttribute]
		public Int16 BagDropAcceptanceStartTime
		{
			// Stored as an Int16 in the hhmm form described above, for example 1600.
			get { return Settings.GetSettingValueByName<Int16>("BagDropAcceptanceStartTime"); }
			set { Settings.SetSettingValueByName("BagDropAcceptanceStartTime", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Time in military time (e.g. 1600) to define the bag drop cutoff time on a flight.  And reject
		/// future bag drop processing requests after this passed time. This specifically includes the
		/// bag drop process.
		/// </summary>
		[AuditTrailAttribute]
		public Int16 BagDropCutoffTime
		{
			get { return Settings.GetSettingValueByName<Int16>("BagDropCutoffTime"); }
			set { Settings.SetSettingValueByName("BagDropCutoffTime", _code, value.ToNullSafeString()); }
		}

		#endregion

		#region Carrier > Kiosk

		/// <summary>
		/// Earliest that a mobile, Web or kiosk passenger can check-in. Measured as the number of minutes prior to departure 
		/// </summary>
		[AuditTrailAttribute]
		public Int16 KioskCheckInOpenTime
		{
			get { return Settings.GetSettingValueByName<Int16>("KioskCheckInOpenTime"); }
			set { Settings.SetSettingValueByName("KioskCheckInOpenTime", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Last possible minute that a mobile, Web or kiosk passenger can check-in. Measured as the number of minutes prior to departure 
		/// </summary>
		[AuditTrailAttribute]
		public Int16 KioskCheckInCloseTime
		{
			get { return Settings.GetSettingValueByName<Int16>("KioskCheckInCloseTime"); }
			set { Settings.SetSettingValueByName("KioskCheckInCloseTime", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Two character country codes representing countries that DOCS OK will be automatically applied to at the kiosk.
		/// Comma separate them for multiple countries.
		/// </summary>
		[AuditTrailAttribute]
		public String KioskDocsOkApprovedCountries
		{
			get { return Settings.GetSettingValueByName<String>("KioskDocsOkApprovedCountries"); }
			set { Settings.SetSettingValueByName("KioskDocsOkApprovedCountries", _code, value.ToNullSafeString()); }
		}
		#endregion

		#region Carrier > Gate Management

		/// <summary>
		/// Determines the maximum number of individual gate pass requests within the
		/// configured day span.
		/// </summary>
		[AuditTrailAttribute]
		public Int16 AllowedIndividualGatePassRequests
		{
			get { return Settings.GetSettingValueByName<Int16>("AllowedIndividualGatePassRequests"); }
			set { Settings.SetSettingValueByName("AllowedIndividualGatePassRequests", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines the maximum number of days to measure individual gate pass 
		/// requests back from the transit date.
		/// </summary>
		[AuditTrailAttribute]
		public Int16 AllowedIndividualGatePassRequestsDays
		{
			get { return Settings.GetSettingValueByName<Int16>("AllowedIndividualGatePassRequestsDays"); }
			set { Settings.SetSettingValueByName("AllowedIndividualGatePassRequestsDays", _code, value.ToNullSafeString()); }
		}

		#endregion

		#region Carrier > Baggage Reconciliation System (BRS)

		/// <summary>
		/// Determines whether or not to show the breakdown page in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowBreakdownPageInBrs
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowBreakdownPageInBrs"); }
			set { Settings.SetSettingValueByName("ShowBreakdownPageInBrs", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show the sortation page in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowSortationPageInBrs
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowSortationPageInBrs"); }
			set { Settings.SetSettingValueByName("ShowSortationPageInBrs", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show the loading page in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowLoadingPageInBrs
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowLoadingPageInBrs"); }
			set { Settings.SetSettingValueByName("ShowLoadingPageInBrs", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show the positive bag match page in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowPositiveBagMatchPageInBrs
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowPositiveBagMatchPageInBrs"); }
			set { Settings.SetSettingValueByName("ShowPositiveBagMatchPageInBrs", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show the inactive bag status page in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowInactiveBagsPageInBrs
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowInactiveBagsPageInBrs"); }
			set { Settings.SetSettingValueByName("ShowInactiveBagsPageInBrs", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show bags in brs that were placed in an airlines bag cart at the gate.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowGateCheckBagsInBrsSortation
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowGateCheckBagsInBrsSortation"); }
			set { Settings.SetSettingValueByName("ShowGateCheckBagsInBrsSortation", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to validate the cart id scanned during priority bag sortation in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ValidatePriorityBagCartInBrsSortation
		{
			get { return Settings.GetSettingValueByName<Boolean>("ValidatePriorityBagCartInBrsSortation"); }
			set { Settings.SetSettingValueByName("ValidatePriorityBagCartInBrsSortation", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show bags that belong to no-show passengers on the inactive page in brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowNoShowBagsInBrsInactive
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowNoShowBagsInBrsInactive"); }
			set { Settings.SetSettingValueByName("ShowNoShowBagsInBrsInactive", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show NotSorted bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowNotSortedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowNotSortedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowNotSortedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show Sorted bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowSortedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowSortedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowSortedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show NotLoaded bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowNotLoadedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowNotLoadedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowNotLoadedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show Loaded bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowLoadedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowLoadedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowLoadedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show Offloaded bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowOffloadedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowOffloadedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowOffloadedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show NotUnloaded bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowNotUnloadedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowNotUnloadedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowNotUnloadedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show Unloaded bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowUnloadedBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowUnloadedBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowUnloadedBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show NotDelivered bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowNotDeliveredBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowNotDeliveredBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowNotDeliveredBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to show Delivered bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowDeliveredBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowDeliveredBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowDeliveredBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}
     
		/// <summary>
		/// Determines whether or not to show Inactive bag counts on the dashboard of brs.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowInactiveBagCountsInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowInactiveBagCountsInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowInactiveBagCountsInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Returns a list of bag tracking statuses to display on the dashboard of brs.
		/// </summary>
		public List<BagTrackingStatus> BrsDashboardBagTrackingStatuses
		{
			get
			{
				// Statuses are added in a fixed dashboard order regardless of how the flags were
				// set. With no flags set, the list is empty rather than null.
				var bagTrackingStatuses = new List<BagTrackingStatus>();

				if (ShowNotSortedBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.NotSorted); 
				}

				if (ShowSortedBagCountsInBrsDashboard) 
				{
					bagTrackingStatuses.Add(BagTrackingStatus.Sorted);
				}

				if (ShowNotLoadedBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.NotLoaded); 
				}

				if (ShowLoadedBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.Loaded); 
				}

				if (ShowOffloadedBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.Offloaded); 
				}

				if (ShowNotUnloadedBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.NotUnloaded); 
				}

				if (ShowUnloadedBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.Unloaded); 
				}

				if (ShowNotDeliveredBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.NotDelivered); 
				}

				if (ShowDeliveredBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.Delivered); 
				}

				if (ShowInactiveBagCountsInBrsDashboard) 
				{ 
					bagTrackingStatuses.Add(BagTrackingStatus.Inactive); 
				}

				return bagTrackingStatuses;
			}
		}

		/// <summary>
		/// Determines whether or not to include Crew bag type in brs dashboard and therefore display it in the dashboard.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowCrewBagsCountInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowCrewBagsCountInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowCrewBagsCountInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to include Rush bag type in brs dashboard and therefore display it in the dashboard.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowRushBagsCountInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowRushBagsCountInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowRushBagsCountInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to include Comat bag type in brs dashboard and therefore display it in the dashboard.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowComatBagsCountInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowComatBagsCountInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowComatBagsCountInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to include Comail bag type in brs dashboard and therefore display it in the dashboard.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowComailBagsCountInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowComailBagsCountInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowComailBagsCountInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to include Priority bag type in brs dashboard and therefore display it in the dashboard.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowPriorityBagsCountInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowPriorityBagsCountInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowPriorityBagsCountInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines whether or not to include Gate bag type in brs dashboard and therefore display it in the dashboard.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean ShowGateBagsCountInBrsDashboard
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowGateBagsCountInBrsDashboard"); }
			set { Settings.SetSettingValueByName("ShowGateBagsCountInBrsDashboard", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Returns a list of bag categories to display on the dashboard of brs.
		/// </summary>
		public List<BagCategory> BrsDashboardBagCategories
		{
			get
			{
				// The first entry is the combined checked-bag flag value, so ordinary checked bags
				// always appear on the dashboard whatever the toggles say.
				var bagCategories = new List<BagCategory> { Bag.CheckedBagCategoryTypes };

				if (ShowCrewBagsCountInBrsDashboard)
				{
					bagCategories.Add(BagCategory.Crew);
				}

				if (ShowRushBagsCountInBrsDashboard)
				{
					bagCategories.Add(BagCategory.Rush);
				}

				if (ShowComatBagsCountInBrsDashboard)
				{
					bagCategories.Add(BagCategory.Comat);
				}

				if (ShowComailBagsCountInBrsDashboard)
				{
					bagCategories.Add(BagCategory.Comail);
				}

				if (ShowPriorityBagsCountInBrsDashboard)
				{
					// Priority is added as checked plus priority combined, not as Priority alone,
					// so it groups with the checked-bag types.
					bagCategories.Add(Bag.CheckedBagCategoryTypes | BagCategory.Priority);
				}
				
				if (ShowGateBagsCountInBrsDashboard)
				{
					bagCategories.Add(BagCategory.GateChecked);
				}

				return bagCategories;
			}
		}

		#endregion

		#region Watchlist Management

		/// <summary>
		/// Emergency seat instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String EmergencySeatInstructions
		{
			get { return Settings.GetSettingValueByName<String>("EmergencySeatInstructions"); }
			set { Settings.SetSettingValueByName("EmergencySeatInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Premium seat instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String PremiumSeatInstructions
		{
			get { return Settings.GetSettingValueByName<String>("PremiumSeatInstructions"); }
			set { Settings.SetSettingValueByName("PremiumSeatInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Emergency seat gate stop instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String EmergencySeatGateStopInstructions
		{
			get { return Settings.GetSettingValueByName<String>("EmergencySeatGateStopInstructions"); }
			set { Settings.SetSettingValueByName("EmergencySeatGateStopInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Selectee gate stop instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String SelecteeGateStopInstructions
		{
			get { return Settings.GetSettingValueByName<String>("SelecteeGateStopInstructions"); }
			set { Settings.SetSettingValueByName("SelecteeGateStopInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Unverified documents gate stop instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String UnverifiedDocumentsGateStopInstructions
		{
			get { return Settings.GetSettingValueByName<String>("UnverifiedDocumentsGateStopInstructions"); }
			set { Settings.SetSettingValueByName("UnverifiedDocumentsGateStopInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// NoFly passengers do not board instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String WatchlistNoFlyMatchInstructions
		{
			get { return Settings.GetSettingValueByName<String>("WatchlistNoFlyMatchInstructions"); }
			set { Settings.SetSettingValueByName("WatchlistNoFlyMatchInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Returns the default NoFly passengers do not board instructions that are provided to the airline.
		/// </summary>
		public static String DefaultWatchlistNoFlyMatchInstructions
		{
			get
			{
				// A static fixed text, not a stored setting, so it is available when a carrier has
				// no instructions configured.
				return "Tentative NoFly Match!" + Environment.NewLine +
						"You must follow this Air Carriers guidelines based on the current " + Environment.NewLine +
						"TSA Security Directive (SD) Threat to Air Carriers - No Fly List Procedures." + Environment.NewLine +
						Environment.NewLine + "Do not issue a boarding pass!";
			}
		}

		/// <summary>
		/// NoFlyPreventBoarding passengers do not board instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String WatchlistPreventMatchInstructions
		{
			get { return Settings.GetSettingValueByName<String>("WatchlistPreventMatchInstructions"); }
			set { Settings.SetSettingValueByName("WatchlistPreventMatchInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Selectee passengers do not board instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public String WatchlistSelecteeMatchInstructions
		{
			get { return Settings.GetSettingValueByName<String>("WatchlistSelecteeMatchInstructions"); }
			set { Settings.SetSettingValueByName("WatchlistSelecteeMatchInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Returns the default Selectee passengers do not board instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public static String DefaultWatchlistSelecteeMatchInstructions
		{
			get
			{
				return "Tentative Selectee Match!" + Environment.NewLine +
						"You must follow this Air Carriers guidelines based on the current " + Environment.NewLine +
						"TSA Security Directive (SD) Threat to Air Carriers - Selectee List Procedures.";
			}
		}
		#endregion

		#region Blacklist
        /// <summary>
        /// Blacklist do not board instructions that are provided to the airline.
        /// </summary>
        [AuditTrailAttribute]
		public String BlacklistMatchInstructions
		{
			get { return Settings.GetSettingValueByName<String>("BlacklistMatchInstructions"); }
			set { Settings.SetSettingValueByName("BlacklistMatchInstructions", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Returns the default Blacklist passengers do not board instructions that are provided to the airline.
		/// </summary>
		[AuditTrailAttribute]
		public static String DefaultBlacklistMatchInstructions
		{
			get
			{
				return "Blacklist Match!" + Environment.NewLine +
						"You must follow this Air Carriers guidelines based on the current Blacklist Procedures.";
			}
		}
		#endregion

		#region Auto Watchlist Vetting

		/// <summary>
		/// Determines what manifest import format should be read by watchlist import.
		/// </summary>
		[AuditTrailAttribute]
		public WatchlistManifestImportType AutoWatchlistVetManifestFormat
		{
			get { return Settings.GetSettingValueByName<WatchlistManifestImportType>("AutoWatchlistVetManifestFormat"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetManifestFormat", _code, ((Int32)value).ToNullSafeString()); }
		}

		/// <summary>
		/// Auto Watchlist import directory.
		/// </summary>
		[AuditTrailAttribute]
		public String AutoWatchlistVetImportDirectory
		{
			get { return Settings.GetSettingValueByName<String>("AutoWatchlistVetImportDirectory"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetImportDirectory", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Auto Watchlist potential matches directory.
		/// </summary>
		[AuditTrailAttribute]
		public String AutoWatchlistVetPotentialMatchesReportsDirectory
		{
			get { return Settings.GetSettingValueByName<String>("AutoWatchlistVetPotentialMatchesReportsDirectory"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetPotentialMatchesReportsDirectory", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Email notification recipients for Auto Watchlist.
		/// </summary>
		[AuditTrailAttribute]
		public String AutoWatchlistVetNotifyEmailRecipients
		{
			get { return Settings.GetSettingValueByName<String>("AutoWatchlistVetNotifyEmailRecipients"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetNotifyEmailRecipients", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Save potential matches during auto vetting for the watchlist.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean AutoWatchlistVetSavePotentialMatches
		{
			get { return Settings.GetSettingValueByName<Boolean>("AutoWatchlistVetSavePotentialMatches"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetSavePotentialMatches", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Include the report in the auto watchlist vetting notification.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean AutoWatchlistVetNotifyIncludeReport
		{
			get { return Settings.GetSettingValueByName<Boolean>("AutoWatchlistVetNotifyIncludeReport"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetNotifyIncludeReport", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// After watchlist vetting, delete the imported manifest.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean AutoWatchlistVetDeleteAfterVet
		{
			get { return Settings.GetSettingValueByName<Boolean>("AutoWatchlistVetDeleteAfterVet"); }
			set { Settings.SetSettingValueByName("AutoWatchlistVetDeleteAfterVet", _code, value.ToNullSafeString()); }
		}

		#endregion

		#region Reports

		/// <summary>
		/// Determines if the seq no column should be shown on some reports.
		/// This column is helpful when clients compare our reports to their
		/// own auxiliary data in Microsoft Excel.
		/// </summary>
        [AuditTrailAttribute]
		public Boolean ShowSeqNoColumnOnReports
		{
			get { return Settings.GetSettingValueByName<Boolean>("ShowSeqNoColumnOnReports"); }
			set { Settings.SetSettingValueByName("ShowSeqNoColumnOnReports", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The preferred passenger manifest report format.
		/// </summary>
        [AuditTrailAttribute]
		public String PassengerManifestReportFormat
		{
			get { return Settings.GetSettingValueByName<String>("PassengerManifestReportFormat"); }
			set { Settings.SetSettingValueByName("PassengerManifestReportFormat", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The preferred watchlist passengers report format.
		/// </summary>
        [AuditTrailAttribute]
		public String WatchlistPassengersReportFormat
		{
			get { return Settings.GetSettingValueByName<String>("WatchlistPassengersReportFormat"); }
			set { Settings.SetSettingValueByName("WatchlistPassengersReportFormat", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The default watchlist passengers report format.
		/// </summary>
		public static String DefaultWatchlistPassengersReportFormat
		{
			get
			{
				// Only a database named "AC_CLT" (compared ignoring case) defaults to the "With
				// Remarks" format; every other database gets "Default".
				if (ContextHelper.DatabaseName.Equals("AC_CLT", StringComparison.OrdinalIgnoreCase))
				{
					return "With Remarks";
				}

				return "Default";
			}
		}

		/// <summary>
		/// The preferred watchlist match report format.
		/// </summary>
		public String WatchlistMatchesReportFormat
		{
			// This report format is fixed and not read from settings, so there is nothing to
			// configure or audit for it.
			get { return "Default"; }
		}

		/// <summary>
		/// The default watchlist match report format.
		/// </summary>
		public static String DefaultWatchlistMatchesReportFormat
		{
			get
			{
				return "Default";
			}
		}

		/// <summary>
		/// The preferred load manifest report format.
		/// </summary>
        [AuditTrailAttribute]
		public String LoadManifestReportFormat
		{
			get { return Settings.GetSettingValueByName<String>("LoadManifestReportFormat"); }
			set { Settings.SetSettingValueByName("LoadManifestReportFormat", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The preferred combined manifest report format.
		/// </summary>
        [AuditTrailAttribute]
		public String CombinedManifestReportFormat
		{
			get { return Settings.GetSettingValueByName<String>("CombinedManifestReportFormat"); }
			set { Settings.SetSettingValueByName("CombinedManifestReportFormat", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The preferred general declaration report format.
		/// </summary>
        [AuditTrailAttribute]
		public String GendecReportFormat
		{
			get { return Settings.GetSettingValueByName<String>("GendecReportFormat"); }
			set { Settings.SetSettingValueByName("GendecReportFormat", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The preferred weight distribution report format.
		/// </summary>
        [AuditTrailAttribute]
		public String WeightDistributionReportFormat
		{
			get { return Settings.GetSettingValueByName<String>("WeightDistributionReportFormat"); }
			set { Settings.SetSettingValueByName("WeightDistributionReportFormat", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// The preferred apis distribution report format.
		/// </summary>
		public String ApisReportFormat
		{
			// This and the report formats below are hard-coded to "Default" and have no setters or
			// persisted settings.
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred special service requests report format.
		/// </summary>
		public String SpecialServiceRequestsReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred transfer passengers report format.
		/// </summary>
		public String TransferPassengersReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred go-show passengers report format.
		/// </summary>
		public String GoShowPassengersReportFormat
		{
			get { return "Default"; }
		}
		
		/// <summary>
		/// The preferred no-show passengers report format.
		/// </summary>
		public String NoShowPassengersReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred selectee passengers report format.
		/// </summary>
		public String SelecteePassengersReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred seat allocation report format.
		/// </summary>
		public String SeatAllocationReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred graphical seat allocation report format.
		/// </summary>
		public String SeatAllocationGraphicalReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred empty seats report format.
		/// </summary>
		public String EmptySeatsReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred bag summary report format.
		/// </summary>
		public String BaggageSummaryReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred voucher list report format.
		/// </summary>
		public String VoucherListReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred ancillary transaction report format.
		/// </summary>
		public String PassengerAncillaryTransactionReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred ancillary transaction report format.
		/// </summary>
		public String PassengerAncillaryRefundedTransactionReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred unpaid ancillary report format.
		/// </summary>
		public String PassengerUnpaidAncillaryReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred agent collection report format.
		/// </summary>
		public String AgentCollectionsReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred agent collection report format.
		/// </summary>
		public String WaivedAncillaryChargesReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred crew manifest report format.
		/// </summary>
		public String CrewManifestReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred gate pass manifest report format.
		/// </summary>
		public String GatePassManifestReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred operations report format.
		/// </summary>
		public String OperationsReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred flight log report format.
		/// </summary>
		public String FlightLogReportFormat
		{
			get { return "Default"; }
		}

		/// <summary>
		/// The preferred receipt report format.
		/// </summary>
		public String ReceiptReportFormat
		{
			get { return "Default"; }
		}

		#endregion

		#region Interfaces

		#region IATA Messaging

		/// <summary>
		/// Determines what teletype transport mechanism to use in the IATA messaging module.
		/// </summary>
		[AuditTrailAttribute]
		public TeletypeMessagingInterface IataMessagingInterface
		{
			get { return Settings.GetSettingValueByName<TeletypeMessagingInterface>("IataMessagingInterface"); }
			set { Settings.SetSettingValueByName("IataMessagingInterface", _code, ((Int32)value).ToNullSafeString()); }
		}

		#endregion

		#region Timatic/APIS
        /// <summary>
        /// Determines if we should load Timatic on the return route in the APIS module.
        /// The TimaticSingleSignOnService must be enabled if this is enabled.
        /// </summary>
        [AuditTrailAttribute]
		public Boolean EnableTimaticOnReturnRoute
		{
			get { return Settings.GetSettingValueByName<Boolean>("EnableTimaticOnReturnRoute"); }
			set { Settings.SetSettingValueByName("EnableTimaticOnReturnRoute", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines if we should attempt to automatically process a passenger through
		/// the Timatic service.
		/// </summary>
		[AuditTrailAttribute]
		public Boolean EnableAutoTimatic
		{
			get { return Settings.GetSettingValueByName<Boolean>("EnableAutoTimatic"); }
			set { Settings.SetSettingValueByName("EnableAutoTimatic", _code, value.ToNullSafeString()); }
		}

		/// <summary>
		/// Determines what nationalities should be excluded from auto timatic processing.
		/// Use comma delimted two character country codes.
        /// </summary>
        [AuditTrailAttribute]
		public String AutoTimaticExcludedNationalities
		{
			get { return Settings.GetSettingValueByName<String>("AutoTimaticExcludedNationalities"); }
			set { Settings.SetSettingValueByName("AutoTimaticExcludedNationalities", _code, value.ToNullSafeString()); }
		}

        [AuditTrailAttribute]
		public String AutoTimaticExcludedDestinationCountries
		{
			get { return Settings.GetSettingValueByName<String>("AutoTimaticExcludedDestinationCountries"); }
			set { Settings.SetSettingValueByName("AutoTimaticExcludedDestinationCountries", _code, value.ToNullSafeString()); }
		}

		public TimaticTravelPurpose DefaultTimaticPurposeOfTravel
		{
			get { return Settings.GetSettingValueByName<TimaticTravelPurpose>("DefaultTimaticPurposeOfTravel"); }
			set { Settings.SetSettingValueByName("DefaultTimaticPurposeOfTravel", _code, value.ToNullSafeString()); }
		}

		public TimaticReturnTicketType DefaultTimaticReturnTicket
		{
			get { return Settings.GetSettingValueByName<TimaticReturnTicketType>("DefaultTimaticReturnTicket"); }
			set { Settings.SetSettingValueByName("DefaultTimaticReturnTicket", _code, value.ToNullSafeString()); }
		}

		public Int16 DefaultTimaticDurationOfStayDays
		{
			get { return Settings.GetSettingValueByName<Int16>("DefaultTimaticDurationOfStayDays"); }
			set { Settings.SetSettingValueByName("DefaultTimaticDurationOfStayDays", _code, value.ToNullSafeString()); }
		}
		#endregion

		#region Backend Services
		/// <summary>
		/// Comma delimitted list of IDs specified by a table that defines what outbound backend services
		/// we are connecting to (first item).
        /// </summary>
        [AuditTrailAttribute]
		public String ApiInterfaceIDs
		{
			get { return Settings.GetSettingValueByName<String>("ApiInterfaceIDs"); }
			set { Settings.SetSettingValueByName("ApiInterfaceIDs", _code, value.ToNullSafeString()); }
		}
		#endregion

		#endregion

		#region Notification Settings

		public Notifications Notifications
		{
			get
			{
				return _notifications;
			}
			set
			{
				_notifications = value;
			}
		}

		#endregion

		#endregion
		
		#endregion

		#region Overrides

		public override String ToString()
		{
			return String.Format("Code: {0}, Name: {1}", Code, Name);
		}

		public override Boolean IsDirty
		{
			// Address, Settings and Notifications track their own dirty state, so the carrier
			// counts as dirty if any of them is, even when base.IsDirty is false.
			get
			{
				//the addresss and settings objects are untracked objects
				//they are not BaseObject implementations, so we check their
				//localized isDirty property
				return (base.IsDirty || (null != Address && Address.IsDirty) || 
					(null != Settings && Settings.IsDirty) || (null != Notifications && Notifications.IsDirty));
			}
			// Only clearing cascades. Setting true marks the carrier itself but leaves the child
			// objects' flags as they are.
			set
			{
				//cascade not dirty
				if (!value)
				{
					//the addresss and settings objects are untracked objects
					//they are not BaseObject implementations, so we check their
					//localized isDirty property
					if (null != Address)
					{
						Address.IsDirty = false;
					}

					if (null != Settings)
					{
						Settings.IsDirty = false;
					}

					if (null != Notifications)
					{
						Notifications.IsDirty = false;
					}
				}

				// Children are cleared first, then the base flag, so after a false assignment the
				// getter reports clean on every branch.
				base.IsDirty = value;
			}
		}

		#endregion

		#region Public Helper Functions

		/// <summary>
		/// Only "F" (ignoring case) selects the female weights; any other gender, including empty,
		/// gets the male weights. A null gender throws on Equals.
		/// </summary>
		public Int16 GetAverageAdultWeight(String gender, WeightUnit weightUnits)
		{
			if (gender.Equals("F", StringComparison.OrdinalIgnoreCase))
			{
				// Only Kgs selects the kilogram figure; every other WeightUnit value gets pounds.
				return (weightUnits == WeightUnit.Kgs ? DefaultAverageAdultFemaleWeightKgs : DefaultAverageAdultFemaleWeightLbs);
			}

			return (weightUnits == WeightUnit.Kgs ? DefaultAverageAdultMaleWeightKgs : DefaultAverageAdultMaleWeightLbs);
		}

		/// <summary>
		/// Determines if the specified country code has been specified to be DOCS OK approved during
		/// automatic check-in.
		/// <param name="countryCode">
		/// ISO 2 digit country code.
		/// </param>
		/// </summary>
		public Boolean IsCountryKioskDocsOkApproved(String countryCode)
		{
			// An empty or missing list approves every country. Otherwise this is a plain substring
			// test on the comma-separated text, not a per-code comparison, and a null countryCode
			// throws from String.Contains.
			return (String.IsNullOrEmpty(KioskDocsOkApprovedCountries) || KioskDocsOkApprovedCountries.Contains(countryCode));
		}

		#region Remote Check-In

		/// <summary>
		/// Gets the configured remote check-in open time by internal check-in location.
		/// </summary>
		/// <param name="checkInLocation">
		/// Internal check-in location.
		/// </param>
		public Int16 GetRemoteCheckInOpenTime(CheckInType checkInLocation)
		{
			switch (checkInLocation)
			{
				case CheckInType.Web: return WebCheckInOpenTime;
				case CheckInType.Mobile: return MobileCheckInOpenTime;
				case CheckInType.Kiosk: return KioskCheckInOpenTime;
				// Check-in types other than Web, Mobile and Kiosk have no remote window and get 0
				// minutes.
				default: return 0;
			}
		}

		/// <summary>
		/// Gets the configured remote check-in close time by internal check-in location.
		/// </summary>
		/// <param name="checkInLocation">
		/// Internal check-in location.
		/// </param>
		public Int16 GetRemoteCheckInCloseTime(CheckInType checkInLocation)
		{
			switch (checkInLocation)
			{
				case CheckInType.Web: return WebCheckInCloseTime;
				case CheckInType.Mobile: return MobileCheckInCloseTime;
				case CheckInType.Kiosk: return KioskCheckInCloseTime;
				// Like the open time, unlisted check-in types get a close time of 0.
				default: return 0;
			}
		}

		#endregion
		#endregion

	}
}
