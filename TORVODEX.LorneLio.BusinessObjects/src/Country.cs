/*
 * Describes a country by its three- and two-letter codes, name, calling code, optional union,
 * image and a recipient ID, and validates the code, name and union formats with regular
 * expressions. Two derived properties return the union when one is set. Otherwise they fall back
 * to the three-letter code or to the ToString text. ToString yields text only when both codes and
 * the name are present.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a Country business object.
	/// </summary>
	[Serializable()]
	public class Country : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public Country()
		{
			_3letterCode = string.Empty;
			_2letterCode = string.Empty;
			_callingCode = string.Empty;
			_countryName = string.Empty;
			_union = string.Empty;
			_image = null;
			_paxlstRecipientID = string.Empty;
		}

		#endregion

		#region Rules

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> _rules = base.CreateValidationRules();

			// CallingCode, Image and PaxlstRecipientID get no rule here.
			_rules.Add(new SimpleValidationRule("ThreeLetterCode", "3-Letter Code is invalid", IsValidThreeLetterCode));
			_rules.Add(new SimpleValidationRule("TwoLetterCode", "2-Letter Code is invalid", IsValidTwoLetterCode));
			_rules.Add(new SimpleValidationRule("CountryName", "Country Name is required", IsValidCountryName));
			_rules.Add(new SimpleValidationRule("Union", "Country Union is invalid", IsValidUnion));

			return _rules;
		}

		#region IsValidXXX

		public bool IsValidThreeLetterCode()
		{
			// Accepts exactly three uppercase letters or the single letter D. Lowercase input such
			// as "fra" fails, and so does an empty string.
			return System.Text.RegularExpressions.Regex.IsMatch(_3letterCode, @"^([A-Z]{3}|D)$");
		}

		public bool IsValidTwoLetterCode()
		{
			return System.Text.RegularExpressions.Regex.IsMatch(_2letterCode, @"^([A-Z]{2})$");
		}

		public bool IsValidCountryName()
		{
			// The match is case-sensitive: only uppercase letters, digits, whitespace and the
			// characters ( ) / - & ' . are allowed, 1 to 50 of them. So "France" fails, while
			// "FRANCE" passes.
			return System.Text.RegularExpressions.Regex.IsMatch(_countryName, @"^([A-Z0-9\(\)\/\-\&\'\.\s]{1,50})$");
		}

		public bool IsValidUnion()
		{
			// Uses the same character set as the name but allows 0 to 15 characters, so an empty
			// union is valid.
			return System.Text.RegularExpressions.Regex.IsMatch(_union, @"^([A-Z0-9\(\)\/\-\&\'\.\s]{0,15})$");
		}

		#endregion

		#endregion

		#region Properties

		private string _3letterCode;
		public string ThreeLetterCode
		{
			get { return _3letterCode; }
			set { ChangeProperty<string>("ThreeLetterCode", ref _3letterCode, FormatString(value, false, 0)); }
		}

		private string _2letterCode;
		public string TwoLetterCode
		{
			get { return _2letterCode; }
			set { ChangeProperty<string>("TwoLetterCode", ref _2letterCode, FormatString(value, false, 0)); }
		}

		private string _callingCode;
		public string CallingCode
		{
			get { return _callingCode; }
			set { ChangeProperty<string>("CallingCode", ref _callingCode, FormatString(value, false, 0)); }
		}

		private string _countryName;
		public string CountryName
		{
			get { return _countryName; }
			set { ChangeProperty<string>("CountryName", ref _countryName, FormatString(value, false, 0)); }
		}

		private string _union;
		public string Union
		{
			get { return _union; }
			set { ChangeProperty<string>("Union", ref _union, FormatString(value, false, 0)); }
		}

		public string SecurityRuleCountryEntityValue
		{
			get
			{
				// For example, union "ABC" yields "ABC", while an empty union with code "FRA"
				// yields "FRA".
				return (!string.IsNullOrEmpty(_union)) ? _union : _3letterCode;
			}
		}

		public string SecurityRuleCountryEntityDescription
		{
			get 
			{
				// With no union this returns the ToString text, which is empty unless both codes
				// and the name are set.
				return (!string.IsNullOrEmpty(_union)) ? _union : this.ToString();
			}
		}

		private byte[] _image;
		public byte[] Image
		{
			get { return _image; }
			set { ChangeProperty<byte[]>("Image", ref _image, value); }
		}

		private string _paxlstRecipientID;
		public string PaxlstRecipientID
		{
			get { return _paxlstRecipientID; }
			set { ChangeProperty<string>("PaxlstRecipientID", ref _paxlstRecipientID, FormatString(value, true, 35)); }
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			// All three fields must be non-empty. For example, "FRA", "FR" and "FRANCE" give "FRA,
			// FR, FRANCE", while a missing name gives an empty string.
			if (!string.IsNullOrEmpty(_3letterCode) && !string.IsNullOrEmpty(_2letterCode) && !string.IsNullOrEmpty(_countryName))
			{
				return string.Format("{0}, {1}, {2}", this._3letterCode, this._2letterCode, this._countryName);
			}
			return string.Empty;
		}

		#endregion
	}
}
