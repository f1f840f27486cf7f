/*
 * Describes one baggage charge: the fare classes and SSR codes it applies to or excludes, a bag
 * type, piece and weight conditions, an amount, and an active flag with a date range. Most setters
 * pass through ChangeProperty, strings first through FormatString with a length cap.
 * CreateValidationRules registers checks on name, category, description and amount. The Category
 * object is kept apart from CategoryID and is filled by AncillaryBagCharges.SetChargeCategories.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class AncillaryBagCharge : BaseObject
	{
		private Guid _id;
		private Guid _categoryID;
		/// <summary>
		/// Loaded object for _categoryID; the CategoryID setter never updates it.
		/// </summary>
		private AncillaryChargeCategory _category;
		private string _chargeName;
		private string _description;
		private string _applicableFareClasses;
		private string _excludedFareClasses;
		private string _applicableSSRs;
		private string _excludedSSRs;
		private Guid _bagTypeID;
		private bool _isPieceChargeEnabled;
		private RelationalOperator _pieceChargeCondition;
		/// <summary>
		/// A byte, so the piece value ranges from 0 to 255.
		/// </summary>
		private byte _pieceChargeValue;
		private bool _isWeightChargeEnabled;
		private bool _isPerWeightUnitRate;
		private bool _isPoolBagWeight;
		private RelationalOperator _weightChargeCondition;
		/// <summary>
		/// An Int16, so the weight value ranges from -32768 to 32767.
		/// </summary>
		private Int16 _weightChargeValue;
		private decimal _amount;
		private bool _isActive;
		private DateTime? _activeStartDate;
		private DateTime? _activeEndDate;

		public AncillaryBagCharge()
			: base()
		{
			_id = Guid.Empty;
			_categoryID = Guid.Empty;
			_category = null;
			_chargeName = String.Empty;
			_description = String.Empty;
			_applicableFareClasses = String.Empty;
			_excludedFareClasses = String.Empty;
			_applicableSSRs = String.Empty;
			_excludedSSRs = String.Empty;
			_bagTypeID = Guid.Empty;
			_isPieceChargeEnabled = false;
			// The defaults differ: the piece condition starts as EqualTo and the weight condition
			// as GreaterThan, with both checks disabled.
			_pieceChargeCondition = RelationalOperator.EqualTo;
			_pieceChargeValue = 0;
			_isWeightChargeEnabled = false;
			_isPerWeightUnitRate = false;
			_isPoolBagWeight = false;
			_weightChargeCondition = RelationalOperator.GreaterThan;
			_weightChargeValue = 0;
			_amount = 0.0m;
			// New charges start inactive, with no start or end date.
			_isActive = false;
			_activeStartDate = null;
			_activeEndDate = null;
		}

		/// <summary>
		/// Only these four rules are registered; piece and weight settings, the fare class and SSR
		/// lists, and the active dates are not checked by them.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
			rules.Add(new SimpleValidationRule("ChargeName", "Charge Name is required", IsValidChargeName));
			rules.Add(new SimpleValidationRule("CategoryID", "Category is required", IsValidCategory));
			rules.Add(new SimpleValidationRule("Description", "Description is required", IsValidDescription));
			rules.Add(new SimpleValidationRule("Amount", "Charge Amount is required", IsValidAmount));

			return rules;
		}

		public bool IsValidChargeName()
		{
			return !String.IsNullOrEmpty(_chargeName);
		}
		public bool IsValidCategory()
		{
			// Guid.Empty, the constructor default, counts as no category.
			return _categoryID != Guid.Empty;
		}
		public bool IsValidDescription()
		{
			return !String.IsNullOrEmpty(_description);
		}
		public bool IsValidChargeType()
		{
			// Passes when either flag is set, e.g. weight enabled with piece disabled.
			return _isPieceChargeEnabled || _isWeightChargeEnabled;
		}
		public bool IsValidAmount()
		{
			// Any amount above -1 passes, so the default of 0.0 is valid.
			return _amount > -1;
		}

		/// <summary>
		/// ID has no AuditTrail attribute, unlike the other settings, but still goes through
		/// ChangeProperty.
		/// </summary>
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

		[AuditTrail()]
		public Guid CategoryID
		{
			get { return _categoryID; }
			set { ChangeProperty<Guid>("CategoryID", ref _categoryID, value); }
		}
		/// <summary>
		/// Set directly, without ChangeProperty; SetChargeCategories fills it by matching
		/// CategoryID.
		/// </summary>
		public AncillaryChargeCategory Category
		{
			get { return _category; }
			set { _category = value; }
		}

		[AuditTrail()]
		public string ChargeName
		{
			get { return _chargeName; }
			set { ChangeProperty<string>("ChargeName", ref _chargeName, FormatString(value, false, 50)); }
		}

		[AuditTrail()]
		public string Description
		{
			get { return _description; }
			set { ChangeProperty<string>("Description", ref _description, FormatString(value, false, 200)); }
		}

		[AuditTrail()]
		public string ApplicableFareClasses
		{
			get { return _applicableFareClasses; }
			// Fare class and SSR lists are each stored as one string, capped at 30 and 60
			// characters; nothing here checks their format.
			set { ChangeProperty<string>("ApplicableFareClasses", ref _applicableFareClasses, FormatString(value, true, 30)); }
		}

		[AuditTrail()]
		public string ExcludedFareClasses
		{
			get { return _excludedFareClasses; }
			set { ChangeProperty<string>("ExcludedFareClasses", ref _excludedFareClasses, FormatString(value, true, 30)); }
		}

		[AuditTrail()]
		public string ApplicableSSRs
		{
			get { return _applicableSSRs; }
			set { ChangeProperty<string>("ApplicableSSRs", ref _applicableSSRs, FormatString(value, true, 60)); }
		}

		[AuditTrail()]
		public string ExcludedSSRs
		{
			get { return _excludedSSRs; }
			set { ChangeProperty<string>("ExcludedSSRs", ref _excludedSSRs, FormatString(value, true, 60)); }
		}
		
		[AuditTrail()]
		public Guid BagTypeID
		{
			get { return _bagTypeID; }
			set { ChangeProperty<Guid>("BagTypeID", ref _bagTypeID, value); }
		}
		
		[AuditTrail()]
		public bool IsPieceChargeEnabled
		{
			get { return _isPieceChargeEnabled; }
			set { ChangeProperty<bool>("IsPieceChargeEnabled", ref _isPieceChargeEnabled, value); }
		}

		[AuditTrail()]
		public bool IsPoolBagWeight
		{
			get { return _isPoolBagWeight; }
			set { ChangeProperty<bool>("IsPoolBagWeight", ref _isPoolBagWeight, value); }
		}

		[AuditTrail()]
		public RelationalOperator PieceChargeCondition
		{
			get { return _pieceChargeCondition; }
			set { ChangeProperty<RelationalOperator>("PieceChargeCondition", ref _pieceChargeCondition, value); }
		}

		[AuditTrail()]
		public byte PieceChargeValue
		{
			get { return _pieceChargeValue; }
			set { ChangeProperty<byte>("PieceChargeValue", ref _pieceChargeValue, value); }
		}

		[AuditTrail()]
		public bool IsWeightChargeEnabled
		{
			get { return _isWeightChargeEnabled; }
			set { ChangeProperty<bool>("IsWeightChargeEnabled", ref _isWeightChargeEnabled, value); }
		}

		[AuditTrail()]
		public bool IsPerWeightUnitRate
		{
			get { return _isPerWeightUnitRate; }
			set { ChangeProperty<bool>("IsPerWeightUnitRate", ref _isPerWeightUnitRate, value); }
		}

		[AuditTrail()]
		public RelationalOperator WeightChargeCondition
		{
			get { return _weightChargeCondition; }
			set { ChangeProperty<RelationalOperator>("WeightChargeCondition", ref _weightChargeCondition, value); }
		}

		[AuditTrail()]
		public Int16 WeightChargeValue
		{
			get { return _weightChargeValue; }
			set { ChangeProperty<Int16>("WeightChargeValue", ref _weightChargeValue, value); }
		}

		[AuditTrail()]
		public decimal Amount
		{
			get { return _amount; }
			set { ChangeProperty<decimal>("Amount", ref _amount, value); }
		}

		[AuditTrail()]
		public bool IsActive
		{
			get { return _isActive; }
			set { ChangeProperty<bool>("IsActive", ref _isActive, value); }
		}

		[AuditTrail()]
		public DateTime? ActiveStartDate
		{
			get { return _activeStartDate; }
			// No rule relates start and end dates, and either may be null.
			set { ChangeProperty<DateTime?>("ActiveStartDate", ref _activeStartDate, value); }
		}

		[AuditTrail()]
		public DateTime? ActiveEndDate
		{
			get { return _activeEndDate; }
			set { ChangeProperty<DateTime?>("ActiveEndDate", ref _activeEndDate, value); }
		}
	}
}
