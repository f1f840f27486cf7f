/*
 * Models a named group that holds a ContactMembers list. Its two rules require a well-formed name
 * and at least one member.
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
	/// Represents a ContactGroup business object.
	/// </summary>
	[Serializable()]
	public class ContactGroup : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public ContactGroup()
		{
			_groupName = string.Empty;
			// Starts with an empty list so the getter is not null, though IsValidContactMembers
			// still fails until a member is added.
			_contactMembers = new ContactMembers();
		}

		#endregion

		#region Rules

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> _rules = base.CreateValidationRules();

			_rules.Add(new SimpleValidationRule("GroupName", "Group Name is required", IsValidContactGroup));
			_rules.Add(new SimpleValidationRule("ContactMembers", "Missing Group Members", IsValidContactMembers));

			return _rules;
		}

		#region IsValidXXX

		public bool IsValidContactGroup()
		{
			// Accepts 1 to 30 word characters or whitespace. An empty name fails, and so does a
			// name with hyphens or dots such as "Ops-Team".
			return System.Text.RegularExpressions.Regex.IsMatch(_groupName, @"^([\w\s]{1,30})$");
		}

		public bool IsValidContactMembers()
		{
			return _contactMembers != null && _contactMembers.Count > 0;
		}

		#endregion

		#endregion

		#region Properties

		private string _groupName;
		public string GroupName
		{
			get { return _groupName; }
			set { ChangeProperty<string>("GroupName", ref _groupName, FormatString(value, false, 30)); }
		}

		private ContactMembers _contactMembers;
		public ContactMembers ContactMembers
		{
			get { return _contactMembers; }
			// Assigned directly rather than through ChangeProperty, unlike GroupName. Null is
			// accepted and makes the member rule fail.
			set { _contactMembers = value; }
		}

		#endregion
	}
}
