/*
 * Models a company record with codes, names, a logo, an active flag and audit fields, and declares
 * which fields must be filled for the object to be valid. Every setter goes through
 * ChangeProperty. The code and name strings are first passed to FormatString with a flag and a
 * number that vary by field. CreateValidationRules extends the base list with checks on Code and
 * Name only.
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
	/// Represents a Company business object.
	/// </summary>
	[Serializable()]
	public class Company : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public Company()
		{
			// The defaults leave every string empty, the logo null, IsActive false and both
			// timestamps null until a caller assigns them.
			_id = Guid.Empty;
			_code = string.Empty;
			_carrierCode = string.Empty;
			_name = string.Empty;
			_activeDirectoryName = string.Empty;
			_logo = null;
			_isActive = false;
			_createdBy = string.Empty;
			_createdTimestampUTC = null;
			_updatedBy = string.Empty;
			_updatedTimestampUTC = null;
		}

		#endregion

		#region Rules

		/// <summary>
		/// Adds to whatever rules the base class supplies. CarrierCode, ActiveDirectoryName, Logo
		/// and the audit fields get no rule here, so an empty carrier code still validates.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> _rules = base.CreateValidationRules();

			_rules.Add(new SimpleValidationRule("Code", "Company Code is required", IsValidCode));
			_rules.Add(new SimpleValidationRule("Name", "Company Name is required", IsValidName));

			return _rules;
		}

		#region IsValidXXX

		/// <summary>
		/// Fails on null and on empty, but a value of only spaces passes, because IsNullOrEmpty
		/// does not trim.
		/// </summary>
		public bool IsValidCode()
		{
			return !string.IsNullOrEmpty(_code);
		}

		public bool IsValidName()
		{
			return !string.IsNullOrEmpty(_name);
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

		private string _code;
		public string Code
		{
			get { return _code; }
			// Code uses FormatString arguments true and 4, CarrierCode uses true and 3, and Name
			// and ActiveDirectoryName use false and 50.
			set { ChangeProperty<string>("Code", ref _code, FormatString(value, true, 4)); }
		}

		private string _carrierCode;
		public string CarrierCode
		{
			get { return _carrierCode; }
			set { ChangeProperty<string>("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
		}

		private string _name;
		public string Name
		{
			get { return _name; }
			set { ChangeProperty<string>("Name", ref _name, FormatString(value, false, 50)); }
		}

		private string _activeDirectoryName;
		public string ActiveDirectoryName
		{
			get { return _activeDirectoryName; }
			set { ChangeProperty<string>("ActiveDirectoryName", ref _activeDirectoryName, FormatString(value, false, 50)); }
		}

		private byte[] _logo;
		public byte[] Logo
		{
			get { return _logo; }
			set { ChangeProperty<byte[]>("Logo", ref _logo, value); }
		}

		private bool _isActive;
		public bool IsActive
		{
			get { return _isActive; }
			set { ChangeProperty<bool>("IsActive", ref _isActive, value); }
		}

		private string _createdBy;
		public string CreatedBy
		{
			get { return _createdBy; }
			set { ChangeProperty<string>("CreatedBy", ref _createdBy, value); }
		}

		/// <summary>
		/// Both timestamps are nullable and stay null from the constructor until a value is
		/// assigned.
		/// </summary>
		private Nullable<DateTime> _createdTimestampUTC;
		public Nullable<DateTime> CreatedTimestampUTC
		{
			get { return _createdTimestampUTC; }
			set { ChangeProperty<Nullable<DateTime>>("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
		}

		private string _updatedBy;
		public string UpdatedBy
		{
			get { return _updatedBy; }
			set { ChangeProperty<string>("UpdatedBy", ref _updatedBy, value); }
		}

		private Nullable<DateTime> _updatedTimestampUTC;
		public Nullable<DateTime> UpdatedTimestampUTC
		{
			get { return _updatedTimestampUTC; }
			set { ChangeProperty<Nullable<DateTime>>("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Prints code, carrier code and name, e.g. "Code: ABCD, Carrier Code: XYZ, Company Name:
		/// Example". An empty field prints as nothing after its colon.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Code: {0}, Carrier Code: {1}, Company Name: {2}", this._code, this._carrierCode, this._name);
		}

		#endregion
	}
}
