/*
 * Holds one airport's codes, name, city, country, time zone and e-mail as a validated business
 * object, and converts times between the airport's local zone and UTC. Audited setters pass values
 * to ChangeProperty, most of them first through FormatString with a length cap.
 * CreateValidationRules pairs each property name with an IsValid method that reads the stored
 * field. The two time conversions resolve TimeZoneID through the TimeZone property and return null
 * whenever that lookup or the conversion fails.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class Airport : BaseObject
	{
		private string _airportName;
		private string _iata;
		private string _icao;
		private string _city;
		private string _countryCode;
		/// <summary>
		/// Loaded country object that sits beside _countryCode; the CountryCode setter never
		/// updates it, so it stays null until assigned directly.
		/// </summary>
		private Country _country;
		private string _timeZoneID;
		private string _email;
		private Terminals _terminals;

		public Airport()
			: base()
		{
			_airportName = string.Empty;
			_iata = string.Empty;
			_icao = string.Empty;
			_city = string.Empty;
			_countryCode = string.Empty;
			_country = null;
			_timeZoneID = string.Empty;
			_email = string.Empty;
			// Starts as an empty collection rather than null, so Terminals can be used at once;
			// only the Terminals setter can make it null, which HasTerminals allows for.
			_terminals = new Terminals();
		}

		/// <summary>
		/// Extends the base rule list; each rule calls its IsValid method, which reads the field as
		/// stored, so values are checked after their setters have formatted them.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
			rules.Add(new SimpleValidationRule("AirportName", "Airport Name is required", IsValidAirportName));
			rules.Add(new SimpleValidationRule("IATA", "IATA Code is invalid", IsValidIATA));
			rules.Add(new SimpleValidationRule("ICAO", "ICAO Code is invalid", IsValidICAO));
			rules.Add(new SimpleValidationRule("City", "City is required", IsValidCity));
			rules.Add(new SimpleValidationRule("CountryCode", "Country is required", IsValidCountryCode));
			rules.Add(new SimpleValidationRule("TimeZoneID", "Time Zone is required", IsValidTimeZone));
			rules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", IsValidEmail));

			return rules;
		}

		public bool IsValidAirportName()
		{
			// Upper-case letters, digits, spaces and ( ) / - & ' . only, 1 to 50 characters; the
			// empty default fails, and so does any lower-case letter.
			return Regex.IsMatch(_airportName, @"^([A-Z0-9\(\)\/\-\&'\.\s]{1,50})$");
		}
		public bool IsValidIATA()
		{
			// Exactly three letters A to Z: XYZ passes, while XY1 and xyz fail.
			return Regex.IsMatch(_iata, @"^([A-Z]{3})$");
		}
		public bool IsValidICAO()
		{
			// Four upper-case letters or digits; the empty default fails, so ICAO is in effect
			// required.
			return Regex.IsMatch(_icao, @"^([A-Z0-9]{4})$");
		}
		public bool IsValidCity()
		{
			// Same character set as the airport name but without digits, and capped at 30
			// characters.
			return Regex.IsMatch(_city, @"^([A-Z\(\)\/\-\&'\.\s]{1,30})$");
		}
		/// <summary>
		/// Country and time zone are checked only for presence, so a non-empty but unknown ID still
		/// passes while TimeZone returns null for it.
		/// </summary>
		public bool IsValidCountryCode()
		{
			return !string.IsNullOrEmpty(_countryCode);
		}
		public bool IsValidTimeZone()
		{
			return !string.IsNullOrEmpty(_timeZoneID);
		}
		public bool IsValidEmail()
		{
			return Regex.IsMatch(_email, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;, ]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$");
		}

		[AuditTrail()]
		public string AirportName
		{
			get { return _airportName; }
			// The cap given to FormatString matches the validation limit: 50 here, and 3, 4 and 30
			// for IATA, ICAO and City.
			set { ChangeProperty<string>("AirportName", ref _airportName, FormatString(value, true, 50)); }
		}

		[AuditTrail()]
		public string IATA
		{
			get { return _iata; }
			set { ChangeProperty<string>("IATA", ref _iata, FormatString(value, true, 3)); }
		}

		[AuditTrail()]
		public string ICAO
		{
			get { return _icao; }
			set { ChangeProperty<string>("ICAO", ref _icao, FormatString(value, true, 4)); }
		}

		[AuditTrail()]
		public string City
		{
			get { return _city; }
			set { ChangeProperty<string>("City", ref _city, FormatString(value, true, 30)); }
		}

		[AuditTrail()]
		public string CountryCode
		{
			get { return _countryCode; }
			set { ChangeProperty<string>("CountryCode", ref _countryCode, FormatString(value, true, 3)); }
		}

		/// <summary>
		/// Set directly, without ChangeProperty or an audit attribute, unlike the code properties.
		/// </summary>
		public Country Country
		{
			get { return _country; }
			set { _country = value; }
		}

		[AuditTrail()]
		public string TimeZoneID
		{
			get { return _timeZoneID; }
			// Stored as given, with no FormatString call; it must name a system time-zone ID for
			// TimeZone to resolve.
			set { ChangeProperty<string>("TimeZoneID", ref _timeZoneID, value); }
		}

		public TimeZoneInfo TimeZone
		{
			// Looked up on every read, not cached; an empty ID or one the system does not know
			// yields null instead of an exception.
			get
			{
				if (string.IsNullOrEmpty(_timeZoneID))
					return null;

				try
				{
					return TimeZoneInfo.FindSystemTimeZoneById(_timeZoneID);
				}
				catch(TimeZoneNotFoundException)
				{
					return null;
				}
			}
		}

		[AuditTrail()]
		public string Email
		{
			get { return _email; }
			set { ChangeProperty<string>("Email", ref _email, FormatString(value, false, 500)); }
		}

		public Terminals Terminals
		{
			get { return _terminals; }
			set { _terminals = value; }
		}
		public bool HasTerminals
		{
			// The null check covers a null assigned through the Terminals setter.
			get { return _terminals != null && _terminals.Count > 0; }
		}

		public override string ToString()
		{
			// Both parts are required: IATA XYZ with city TOWN gives "XYZ, TOWN", and an empty
			// IATA or city gives an empty string.
			if (!string.IsNullOrEmpty(_iata) && !string.IsNullOrEmpty(_city))
				return string.Format("{0}, {1}", _iata, _city);

			return string.Empty;
		}

		/// <summary>
		/// Copies codes, name, city and time zone unconditionally, but CountryCode and Email only
		/// when blank here, so values already set survive; Country and Terminals are not copied. A
		/// null source throws NullReferenceException.
		/// </summary>
		public void CopyFrom(Airport source)
		{
			this.IATA = source.IATA;
			this.ICAO = source.ICAO;
			this.AirportName = source.AirportName;
			this.City = source.City;
			if (string.IsNullOrEmpty(this.CountryCode))
				this.CountryCode = source.CountryCode;
			this.TimeZoneID = source.TimeZoneID;
			if (string.IsNullOrEmpty(this.Email))
				this.Email = source.Email;
		}

		/// <summary>
		/// SpecifyKind(Unspecified) makes ConvertTimeToUtc read the value as wall-clock time in
		/// this airport's zone, whatever its Kind. A time the zone rejects, such as one skipped by
		/// a daylight-saving change, throws ArgumentException and yields null.
		/// </summary>
		public DateTime? ConvertLocalTimeToUtc(DateTime? localTime)
		{
			DateTime? utcTime = null;

			if (localTime.HasValue && TimeZone != null)
			{
				try
				{
					utcTime = TimeZoneInfo.ConvertTimeToUtc(
						DateTime.SpecifyKind(localTime.Value, DateTimeKind.Unspecified), TimeZone);
				}
				catch (ArgumentException)
				{
				}
			}

			return utcTime;
		}
		/// <summary>
		/// The input is treated as UTC whatever its Kind, then shifted into the airport's zone; a
		/// null input, an unresolved zone or an ArgumentException gives null.
		/// </summary>
		public DateTime? ConvertUtcTimeToLocal(DateTime? utcTime)
		{
			DateTime? localTime = null;

			if (utcTime.HasValue && TimeZone != null)
			{
				try
				{
					localTime = TimeZoneInfo.ConvertTimeFromUtc(
						DateTime.SpecifyKind(utcTime.Value, DateTimeKind.Utc), TimeZone);
				}
				catch (ArgumentException)
				{
				}
			}

			return localTime;
		}
	}
}
