/*
 * Holds one currency's code, display data, applicable country codes and conversion rate. It also
 * registers the validation rules for these values. CurrencyConversion.ConvertCurrency divides by
 * the source currency's ConversionRate and multiplies by the target's.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
	///<summary>
	///Manage data for a Currency record
	///<para>Namespace: TORVODEX.LorneLio.BusinessObjects</para>
	///</summary>
	public class Currency : BaseObject
	{
		#region Attributes
		
		private string		_code;
		private string 		_name;
		private string		_symbol;
		private byte[]		_image;
		/// <summary>
		/// Kept as one string, so Currencies.GetCurrenciesByCountryCode searches it as text.
		/// </summary>
		private string		_countryCodes;
		private decimal		_conversionRate;
		private bool		_isBase;

		private string		_conversionRateBy;
		private DateTime?	_conversionRateTimestampUTC;
		#endregion

		public Currency() : base()
		{
			_code				= String.Empty;
			_name				= String.Empty;
			_symbol				= String.Empty;
			_image				= null;
			_countryCodes		= String.Empty;
			// A rate of 1.0 converts at par and already satisfies IsValidConversionRate.
			_conversionRate		= 1.0M;
			_isBase				= false;
			_conversionRateBy	= String.Empty;
			_conversionRateTimestampUTC	= null;
		}

		
		#region IMPLEMENTATION OF Validation Rules

		protected override List<ValidationRule> CreateValidationRules()
		{
			// The base rules are kept and these are appended, each pairing a property name and
			// message with a parameterless check below.
			List<ValidationRule> rules = base.CreateValidationRules();
				
			rules.Add(new SimpleValidationRule("Code", "Code is invalid", IsValidCode));
			rules.Add(new SimpleValidationRule("Name", "Name is invalid", IsValidName));
			rules.Add(new SimpleValidationRule("Symbol", "Display Symbol is invalid", IsValidSymbol));
			rules.Add(new SimpleValidationRule("CountryCodes", "Missing Applicable Country Code(s)", IsValidCountryCodes));
			rules.Add(new SimpleValidationRule("ConversionRate", "Conversion Rate is invalid (must be greater than 0)", IsValidConversionRate));
							
			return rules;
		}

		public bool IsValidCode()
		{
			// Only exactly three uppercase letters A to Z pass, so "usd", "US" and "USD1" fail.
			return Regex.IsMatch(_code, @"^([A-Z]{3})$");
		}

		public bool IsValidName()
		{
			return (!String.IsNullOrEmpty(_name));
		}

		public bool IsValidSymbol()
		{
			return (!String.IsNullOrEmpty(_symbol));
		}

		public bool IsValidCountryCodes()
		{
			return (!String.IsNullOrEmpty(_countryCodes));
		}

		public bool IsValidConversionRate()
		{
			// Zero is refused as well as negatives; ConvertCurrency divides by this rate, and a
			// decimal division by zero throws.
			return (_conversionRate > 0);
		}

		#endregion

		#region Base Property definitions

		[AuditTrailAttribute]
		public string Code 
		{
			get { return _code; }
			// The value goes through the base FormatString with a limit of 3 before ChangeProperty
			// stores it; Name uses 50, and CountryCodes uses 200 with the flag true.
			set { this.ChangeProperty<string>(nameof(Code), ref _code, FormatString(value, false, 3)); }
		}
		[AuditTrailAttribute]
		public string Name
		{
			get { return _name; }
			set { this.ChangeProperty<string>(nameof(Name), ref _name, FormatString(value, false, 50)); }
		}

		[AuditTrailAttribute]
		public string Symbol
		{
			get { return _symbol; }
			set { this.ChangeProperty<string>(nameof(Symbol), ref _symbol, FormatString(value, false, 3)); }
		}

		/// <summary>
		/// Goes through ChangeProperty but carries no AuditTrailAttribute.
		/// </summary>
		public byte[] Image
		{
			get { return _image; }
			set { this.ChangeProperty<byte[]>(nameof(Image), ref _image, value); }
		}

		[AuditTrailAttribute]
		public string CountryCodes
		{
			get { return _countryCodes; }
			set { this.ChangeProperty<string>(nameof(CountryCodes), ref _countryCodes, FormatString(value, true, 200)); }
		}

		[AuditTrailAttribute]
		public decimal ConversionRate
		{
			get { return _conversionRate; }
			set { this.ChangeProperty<decimal>(nameof(ConversionRate), ref _conversionRate, value); }
		}

		[AuditTrailAttribute]
		public bool IsBase
		{
			get { return _isBase; }
			set { this.ChangeProperty<bool>(nameof(IsBase), ref _isBase, value); }
		}

		/// <summary>
		/// This setter and the one for ConversionRateTimestampUTC assign directly, bypassing
		/// ChangeProperty and auditing.
		/// </summary>
		public string ConversionRateBy
		{
			get { return _conversionRateBy; }
			set { _conversionRateBy = value; }
		}

		public DateTime? ConversionRateTimestampUTC
		{
			get { return _conversionRateTimestampUTC; }
			set { _conversionRateTimestampUTC = value; }
		}

		#endregion

		#region METHODS

		public override string ToString()
		{
			return String.Format("Code: {0}, Name: {1}, Symbol: {2}, Conversion Rate: {3}", _code, _name, _symbol, _conversionRate);
		}

		#endregion
	}
}
