/*
 * Represents one named contact whose email field may hold several entries, and registers rules
 * requiring a well-formed name and well-formed email text.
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
	/// Represents a ContactMember business object.
	/// </summary>
	[Serializable()]
	public class ContactMember : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public ContactMember()
		{
			_contactName = string.Empty;
			_email = string.Empty;
		}

		#endregion

		#region Rules

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> _rules = base.CreateValidationRules();

			_rules.Add(new SimpleValidationRule("ContactName", "Contact Name is required", IsValidContactMember));
			_rules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", IsValidEmail));

			return _rules;
		}

		#region IsValidXXX

		public bool IsValidContactMember()
		{
			// Uses the same rule as a group name: 1 to 30 word characters or spaces, so an empty
			// name fails.
			return System.Text.RegularExpressions.Regex.IsMatch(_contactName, @"^([\w\s]{1,30})$");
		}

		public bool IsValidEmail()
		{
			return System.Text.RegularExpressions.Regex.IsMatch(_email, @"^((\w{7}|(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*))\s*[;,.]{0,1}\s*)+$");
		}

		#endregion

		#endregion

		#region Properties

		private string _contactName;
		public string ContactName
		{
			get { return _contactName; }
			set { ChangeProperty<string>("ContactName", ref _contactName, FormatString(value, false, 30)); }
		}

		private string _email;
		public string Email
		{
			get { return _email; }
			set { ChangeProperty<string>("Email", ref _email, FormatString(value, false, 500)); }
		}

		#endregion
	}
}
