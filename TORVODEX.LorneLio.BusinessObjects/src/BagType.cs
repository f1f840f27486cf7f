/*
 * Defines a carrier's bag type as a change-tracked, validated business object, plus a list type
 * that looks bag types up. Every property setter goes through the base ChangeProperty with its
 * property name. CreateValidationRules extends the base rule list with predicates that read the
 * fields directly. Several rules tie flags together: auto-generating and printing tag numbers both
 * require HasBagTagNo, and a maximum-weight restriction requires both a positive limit and a
 * warning text. BagTypes filters the collection by ID, by default flag, by the system "Standard"
 * entry, and by active checked or carry-on status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BagType : BaseObject
    {
        #region Ctor
        /// <summary>
        /// These defaults describe an inactive, non-default bag type weighed in pounds with sort
        /// order 1. With them every flag-coupling rule passes, because no flag is set, but
        /// IsValidName fails because the empty name is shorter than 3 characters.
        /// </summary>
        public BagType()
            : base()
        {
            _id = Guid.Empty;
            _carrierCode = String.Empty;
            _name = String.Empty;
            _isCheckedBag = false;
            _hasBagTagNo = false;
            _autoGenerateBagTagNo = false;
            _canPrint = false;
            _weightUnits = WeightUnit.Lbs;
            _defaultAverageWeight = 0;
            _hasMaximumWeightRestriction = false;
            _maximumWeight = 0;
            _allowExceedMaximumWeight = false;
            _maximumWeightWarning = String.Empty;
            _isOversized = false;
            _sortOrder = 1;
            _isDefault = false; 
            _isSystem = false;
            _isActive = false; 
        }
        #endregion
        #region Overrides of ValidationRule

        /// <summary>
        /// The base rules come first and this type's rules are appended after them. Each rule pairs
        /// the property name it reports against with its message and a parameterless predicate.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("Name", "Bag Type is required", IsValidName));
            rules.Add(new SimpleValidationRule("MaximumWeight", "Maximum Weight must be greater than 0", IsValidMaximumWeight));
            rules.Add(new SimpleValidationRule("MaximumWeightWarning", "Maximum Weight Warning is required", IsValidMaximumWeightWarning));
            rules.Add(new SimpleValidationRule("AutoGenerateBagTagNo", "Bag Tag No. cannot be auto-generated for the bag types that don't have Bag Tag No.", IsValidAutoGenerateBagTagNo));
            rules.Add(new SimpleValidationRule("CanPrint", "Bag Tags cannot be printed for the bag types that don't have Bag Tag No.", IsValidCanPrint));
            return rules;
        }

        #endregion

        #region Validation Rules
        public bool IsValidName()
        {
            // Accepts 3 to 20 characters drawn from letters, digits, parentheses, slash, hyphen,
            // ampersand, apostrophe, period and whitespace, anchored at both ends. For example,
            // "Golf Bag (XL)" passes, while "XL" (too short) and "Ski#Bag" (has #) fail.
            string pattern = @"^([A-Za-z0-9\(\)\/\-\&\'\.\s]{3,20})$";    
            return Regex.IsMatch(_name, pattern);
        }

        public bool IsValidMaximumWeight()
        {
            // Reads as an implication: the limit only has to be above 0 when a restriction is on.
            // HasMaximumWeightRestriction=false with MaximumWeight=0 passes, but true with 0
            // fails.
            return !_hasMaximumWeightRestriction || _maximumWeight > 0;
        }

        public bool IsValidMaximumWeightWarning()
        {
            // Only null or empty counts as missing, so a whitespace-only warning still passes.
            return !_hasMaximumWeightRestriction || !string.IsNullOrEmpty(_maximumWeightWarning);
        }

        public bool IsValidAutoGenerateBagTagNo()
        {
            // Auto-generation is only allowed on bag types that carry a tag number; with both
            // flags false the rule passes.
            return !_autoGenerateBagTagNo || _hasBagTagNo;
        }

        public bool IsValidCanPrint()
        {
            // Uses the same implication as IsValidAutoGenerateBagTagNo, applied to printing tags.
            return !_canPrint || _hasBagTagNo;
        }
        #endregion

        #region fields
        private Guid _id;
        private String _carrierCode;
        private String _name;
        /// <summary>
        /// Not assigned in the constructor, so it stays null until Image is set.
        /// </summary>
        private Byte[] _image;
        private bool _isCheckedBag;
        private bool _hasBagTagNo;
        private bool _autoGenerateBagTagNo;
        private bool _canPrint;
        private WeightUnit _weightUnits;
        private decimal _defaultAverageWeight;
        private bool _hasMaximumWeightRestriction;
        private decimal _maximumWeight;
        private bool _allowExceedMaximumWeight;
        private string _maximumWeightWarning;
        private bool _isOversized;
        /// <summary>
        /// Being a byte, the sort order is limited to 0–255.
        /// </summary>
        private byte _sortOrder;
        private bool _isDefault;
        private bool _isSystem;
        private bool _isActive;
        #endregion

        #region Properties
        public Guid ID
        {
            get => this._id;
            set => ChangeProperty("ID", ref this._id, value);
        }

        [AuditTrail]
        public String CarrierCode
        {
            get => this._carrierCode;
            set => ChangeProperty("CarrierCode", ref this._carrierCode, value);
        }

        [AuditTrail]
        public String Name
        {
            get => this._name;
            // The incoming value passes through FormatString with false and 20 before it is stored
            // and change-tracked.
            set => ChangeProperty("Name", ref this._name, FormatString(value, false, 20));
        }

        public Byte[] Image
        {
            get => this._image;
            set => ChangeProperty("Image", ref this._image, value);
        }

        [AuditTrail]
        public bool IsCheckedBag //checked or carry-on
        {
            get => this._isCheckedBag;
            set => ChangeProperty("IsCheckedBag", ref this._isCheckedBag, value);
        }

        [AuditTrail]
        public bool HasBagTagNo
        {
            get => this._hasBagTagNo;
            set => ChangeProperty("HasBagTagNo", ref this._hasBagTagNo, value);
        }

        [AuditTrail]
        public bool AutoGenerateBagTagNo
        {
            get => this._autoGenerateBagTagNo;
            set => ChangeProperty("AutoGenerateBagTagNo", ref this._autoGenerateBagTagNo, value);
        }

        [AuditTrail]
        public bool CanPrint
        {
            get => this._canPrint;
            set => ChangeProperty("CanPrint", ref this._canPrint, value);
        }

        [AuditTrail]
        public WeightUnit WeightUnits
        {
            get => this._weightUnits;
            set => ChangeProperty("WeightUnits", ref this._weightUnits, value);
        }

        [AuditTrail]
        public decimal DefaultAverageWeight
        {
            get => this._defaultAverageWeight;
            set => ChangeProperty("DefaultAverageWeight", ref this._defaultAverageWeight, value);
        }

        /// <summary>
        /// When weights are stored in kilograms, the value is multiplied by
        /// Constants.LbsToKgsCoefficient; otherwise the stored value is used as is. The explicit
        /// decimal-to-Int16 cast drops any fraction toward zero (23.9 becomes 23) and throws
        /// OverflowException outside the Int16 range.
        /// </summary>
        public Int16 DefaultAverageWeightLbs => (Int16)((this.WeightUnits == WeightUnit.Kgs) ?
            this.DefaultAverageWeight * Constants.LbsToKgsCoefficient : this.DefaultAverageWeight);

        /// <summary>
        /// Mirrors DefaultAverageWeightLbs by dividing by the same coefficient when pounds are
        /// stored, with the same truncation and overflow behaviour.
        /// </summary>
        public Int16 DefaultAverageWeightKgs => (Int16)((this.WeightUnits == WeightUnit.Kgs) ?
            this.DefaultAverageWeight : this.DefaultAverageWeight / Constants.LbsToKgsCoefficient);

        [AuditTrail]
        public bool HasMaximumWeightRestriction
        {
            get => this._hasMaximumWeightRestriction;
            set => ChangeProperty("HasMaximumWeightRestriction", ref this._hasMaximumWeightRestriction, value);
        }

        [AuditTrail]
        public decimal MaximumWeight
        {
            get => this._maximumWeight;
            set => ChangeProperty("MaximumWeight", ref this._maximumWeight, value);
        }

        [AuditTrail]
        public bool AllowExceedMaximumWeight
        {
            get => this._allowExceedMaximumWeight;
            set => ChangeProperty("AllowExceedMaximumWeight", ref this._allowExceedMaximumWeight, value);
        }

        [AuditTrail]
        public String MaximumWeightWarning
        {
            get => this._maximumWeightWarning;
            set => ChangeProperty("MaximumWeightWarning", ref this._maximumWeightWarning, value);
        }

        [AuditTrail]
        public bool IsOversized
        {
            get => this._isOversized;
            set => ChangeProperty("IsOversized", ref this._isOversized, value);
        }

        [AuditTrail]
        public byte SortOrder
        {
            get => this._sortOrder;
            set => ChangeProperty("SortOrder", ref this._sortOrder, value);
        }

        [AuditTrail]
        public bool IsDefault
        {
            get => this._isDefault;
            set => ChangeProperty("IsDefault", ref this._isDefault, value);
        }

        [AuditTrail]
        public bool IsSystem
        {
            get => this._isSystem;
            set => ChangeProperty("IsSystem", ref this._isSystem, value);
        }

        [AuditTrail]
        public bool IsActive
        {
            get => this._isActive;
            set => ChangeProperty("IsActive", ref this._isActive, value);
        }
        #endregion

        #region Methods

        public override String ToString() => _name;

        #endregion
    }

    /// <summary>
    /// Holds BagType items. Each lookup scans the list on every call; nothing is cached.
    /// </summary>
    [Serializable]
    public class BagTypes : BaseObjectList<BagType>
    {
        public BagTypes() : base() { }

        /// <summary>
        /// Matches on ID through SingleOrNull.
        /// </summary>
        public BagType GetBagTypeByID(Guid bagTypeID) => this.SingleOrNull(x => x.ID.Equals(bagTypeID));

        /// <summary>
        /// Returns the first IsDefault entry in list order, or null when none is flagged.
        /// </summary>
        public BagType GetDefaultBagType() => this.FirstOrDefault(x => x.IsDefault);

        /// <summary>
        /// Both conditions must hold: a non-system bag type named "standard" is skipped. The name
        /// match ignores case.
        /// </summary>
        public BagType GetStandardBagType() => this.FirstOrDefault(x => x.IsSystem && x.Name.Equals("Standard", StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Each call builds a new BagTypes through ToObjectList, so changes to the result do not
        /// touch this list's membership.
        /// </summary>
        public BagTypes GetActiveBagTypes() => this.Where(x => x.IsActive).ToObjectList<BagType, BagTypes>();
        /// <summary>
        /// Checked and carry-on are split only on IsCheckedBag, so together these two methods cover
        /// every active entry exactly once.
        /// </summary>
        public BagTypes GetActiveCheckedBagTypes() => this.Where(x => x.IsActive && x.IsCheckedBag).ToObjectList<BagType, BagTypes>();
        public BagTypes GetActiveCarryOnBagTypes() => this.Where(x => x.IsActive && !x.IsCheckedBag).ToObjectList<BagType, BagTypes>();
    }
}
