/*
 * Describes one ancillary charge category: an ID plus a name, code and description, each of which
 * the validation rules require to be non-empty. Text setters pass values through FormatString with
 * caps of 50, 10 and 200, then hand the result to ChangeProperty.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class AncillaryChargeCategory : BaseObject
	{
		private Guid _id;
		private string _categoryName;
		private string _categoryCode;
		private string _description;

		public AncillaryChargeCategory()
			: base()
		{
			// These empty defaults fail all three rules until the fields are set.
			_id = Guid.Empty;
			_categoryName = String.Empty;
			_categoryCode = String.Empty;
			_description = String.Empty;
		}

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
			rules.Add(new SimpleValidationRule("CategoryName", "Category Name is required", IsValidCategoryName));
			rules.Add(new SimpleValidationRule("CategoryCode", "Category Code is required", IsValidCategoryCode));
			rules.Add(new SimpleValidationRule("Description", "Category Description is required", IsValidCategoryDescription));

			return rules;
		}

		public bool IsValidCategoryName()
		{
			return !string.IsNullOrEmpty(_categoryName);
		}
		public bool IsValidCategoryCode()
		{
			return !string.IsNullOrEmpty(_categoryCode);
		}
		public bool IsValidCategoryDescription()
		{
			return !string.IsNullOrEmpty(_description);
		}

		/// <summary>
		/// ID is not audited, unlike the text fields.
		/// </summary>
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

		[AuditTrail()]
		public string CategoryName
		{
			get { return _categoryName; }
			set { ChangeProperty<string>("CategoryName", ref _categoryName, FormatString(value, false, 50)); }
		}

		[AuditTrail()]
		public string CategoryCode
		{
			get { return _categoryCode; }
			set { ChangeProperty<string>("CategoryCode", ref _categoryCode, FormatString(value, true, 10)); }
		}
		
		[AuditTrail()]
		public string Description
		{
			get { return _description; }
			set { ChangeProperty<string>("Description", ref _description, FormatString(value, false, 200)); }
		}

		public override string ToString()
		{
			// Joins name and code whether or not they are set: name Bags with code BAG gives
			// "Bags, BAG", and an unset category gives ", ".
			return string.Format("{0}, {1}", _categoryName, _categoryCode);
		}
	}
}
