/*
 * Holds a person's name, phone, fax and email fields, with format checks for the email and the two
 * phone numbers. Setters pass strings through FormatString with a field-specific number before
 * ChangeProperty stores them. The checks read the backing fields directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a Contact business object.
	/// </summary>
	public class Contact : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public Contact()
		{
			_id = Guid.Empty;
			_lastName = string.Empty;
			_firstName = string.Empty;
			_telephoneNo1 = string.Empty;
			_telephoneNo2 = string.Empty;
			_fax = string.Empty;
			_email = string.Empty;
		}

		#endregion

		#region Rules

		/// <summary>
		/// Returns the base rules unchanged. None of the IsValid methods below is added to this
		/// list, so each runs only when called by name.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> _rules = base.CreateValidationRules();

			return _rules;
		}

		#region IsValidXXX

		/// <summary>
		/// Determines if Email value is valid.
		/// </summary>
		/// <returns>True if valid; false otherwise.</returns>
		public bool IsValidEmail()
		{
			// An empty string fails this match, unlike in the telephone checks, which accept
			// empty. An address such as a.b@c-d.com passes, while x@localhost fails because the
			// pattern needs a dot and word characters after the domain part.
			return System.Text.RegularExpressions.Regex.IsMatch(_email, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)$");
		}

		/// <summary>
		/// Determines if TelephoneNo value is valid.
		/// </summary>
		/// <returns>True if valid; false otherwise.</returns>
		public bool IsValidTelephone()
		{
			// Empty or null passes. Otherwise an optional lead such as "+1" or "(44)" must be
			// followed by 6 to 20 digits, hyphens, parentheses or spaces. For example, "+1 (555)
			// 123-4567" splits into "+1" and a 15-character tail, so it matches; "12345" has only
			// five characters and fails.
			return string.IsNullOrEmpty(_telephoneNo1) || System.Text.RegularExpressions.Regex.IsMatch(_telephoneNo1, @"^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$");
		}

		/// <summary>
		/// Determines if TelephoneNo2 value is valid.
		/// </summary>
		/// <returns>True if valid; false otherwise.</returns>
		public bool IsValidTelephone2()
		{
			// Uses the same pattern and the same empty-is-valid rule as IsValidTelephone, applied
			// to the second number.
			return string.IsNullOrEmpty(_telephoneNo2) || System.Text.RegularExpressions.Regex.IsMatch(_telephoneNo2, @"^(\(?\+?\d*\)?)?[\d\-\(\)\x20]{6,20}$");
		}

		#endregion

		#endregion

		#region Properties

		private Guid _id;
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

		private string _lastName;
		public string LastName
		{
			get { return _lastName; }
			set { ChangeProperty<string>("LastName", ref _lastName, FormatString(value, false, 35)); }
		}

		private string _firstName;
		public string FirstName
		{
			get { return _firstName; }
			set { ChangeProperty<string>("FirstName", ref _firstName, FormatString(value, false, 35)); }
		}

		private string _telephoneNo1;
		public string TelephoneNo1
		{
			get { return _telephoneNo1; }
			set { ChangeProperty<string>("TelephoneNo1", ref _telephoneNo1, FormatString(value, false, 20)); }
		}

		private string _telephoneNo2;
		public string TelephoneNo2
		{
			get { return _telephoneNo2; }
			set { ChangeProperty<string>("TelephoneNo2", ref _telephoneNo2, FormatString(value, false, 20)); }
		}

		private string _fax;
		public string Fax
		{
			get { return _fax; }
			set { ChangeProperty<string>("Fax", ref _fax, FormatString(value, false, 20)); }
		}

		private string _email;
		public string Email
		{
			get { return _email; }
			set { ChangeProperty<string>("Email", ref _email, FormatString(value, false, 100)); }
		}

		#endregion
	}
}
