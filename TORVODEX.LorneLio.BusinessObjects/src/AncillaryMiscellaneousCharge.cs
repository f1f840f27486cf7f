/*
 * Holds one miscellaneous ancillary charge: its category reference, name, description, fare class
 * and SSR lists kept as strings, auto-preset origin and destination countries, an amount, and an
 * active flag with optional start and end dates. Most setters hand the new value to
 * ChangeProperty, the text fields first passing through FormatString, while Category is written
 * straight to its field. CreateValidationRules adds four checks on top of the base list, each
 * backed by one of the IsValid methods. AncillaryMiscellaneousCharges holds these objects, filters
 * them on the excluded fare class and SSR strings, and fills Category by matching CategoryID.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AncillaryMiscellaneousCharge : BaseObject
    {
        private Guid _id;
        /// <summary>
        /// Validation and the collection's category lookup both use _categoryID; _category is only
        /// the loaded object, filled by SetChargeCategories, and can stay null.
        /// </summary>
        private Guid _categoryID;
        private AncillaryChargeCategory _category;
        private string _chargeName;
        private string _description;
        /// <summary>
        /// Each fare class or SSR list is one comma-separated string; the collection filter splits
        /// the excluded ones on commas and trims each entry.
        /// </summary>
        private string _applicableFareClasses;
        private string _excludedFareClasses;
        private string _applicableSSRs;
        private string _excludedSSRs;
        private Boolean _isAutoPresetEnabled;
        /// <summary>
        /// An empty country here is shown as "*** ANY ***" by the Selection properties below.
        /// </summary>
        private string _autoPresetOriginCountry;
        private string _autoPresetDestinationCountry;
        private decimal _amount;
        private Boolean _isActive;
        /// <summary>
        /// Both dates stay null until set, and no rule in this class checks them against each other
        /// or against _isActive.
        /// </summary>
        private DateTime? _activeStartDate;
        private DateTime? _activeEndDate;
        
        #region Constructors & Dispose

        /// <summary>
        /// Every string starts empty rather than null, so the collection filter can call Split on
        /// ExcludedFareClasses and ExcludedSSRs of a new object, and the name and description
        /// checks fail until those are set.
        /// </summary>
        public AncillaryMiscellaneousCharge()
        {
            _id = Guid.Empty;
            _categoryID = Guid.Empty;
            _category= null; 
            _chargeName = String.Empty;
            _description = String.Empty;
            _applicableFareClasses = String.Empty;
            _excludedFareClasses = String.Empty;
            _applicableSSRs = String.Empty;
            _excludedSSRs = String.Empty;
            _isAutoPresetEnabled = false;
            _autoPresetOriginCountry = string.Empty;
            _autoPresetDestinationCountry = string.Empty;
            // A starting amount of 0 already satisfies IsValidAmount.
            _amount = 0;
            _isActive = false;
            _activeStartDate = null;
            _activeEndDate = null;
        }
        #endregion

        #region Rule

        /// <summary>
        /// Initializes validation rules for this business object.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            // The base list is extended, not replaced, so any rules BaseObject returns are kept
            // alongside these four.
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("ChargeName", "Charge Name is required", IsValidChargeName));
            rules.Add(new SimpleValidationRule("CategoryID", "Category is required", IsValidCategory));
            rules.Add(new SimpleValidationRule("Description", "Description is required", IsValidDescription));
            rules.Add(new SimpleValidationRule("Amount", "Charge Amount is required", IsValidAmount));
            return rules;
        }

        /// <summary>
        /// IsValidChargeName
        /// </summary>
        public Boolean IsValidChargeName()
        {
            // Checks the stored field, that is, the value after FormatString, not the raw text
            // given to the setter.
            return !String.IsNullOrEmpty(_chargeName);
        }

        /// <summary>
        /// IsValidCategory
        /// </summary>
        public Boolean IsValidCategory()
        {
            // Only the ID counts: a charge with a loaded Category but an empty CategoryID still
            // fails.
            return _categoryID != Guid.Empty;
        }

        /// <summary>
        /// IsValidDescription
        /// </summary>
        public Boolean IsValidDescription()
        {
            return !String.IsNullOrEmpty(_description);
        }

        /// <summary>
        /// IsValidAmount
        /// </summary>
        public Boolean IsValidAmount()
        {
            // Accepts any amount above -1, so 0 and -0.5 pass while -1 and -2 fail.
            return _amount > -1;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        /// <summary>
        /// CategoryID
        /// </summary>
        public Guid CategoryID
        {
            get { return _categoryID; }
            set { ChangeProperty("CategoryID", ref _categoryID, value); }
        }

        /// <summary>
        /// Category
        /// </summary>
        public AncillaryChargeCategory Category
        {
            get { return _category; }
            // Bypasses ChangeProperty and carries no AuditTrail attribute, so setting the loaded
            // category does not go through the tracking the other setters use.
            set { _category = value; }
        }

        /// <summary>
        /// ChargeName
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ChargeName
        {
            get
            {
                return _chargeName;
            }
            set
            {
                // The name is passed through FormatString with false and 50, and the description
                // below with false and 200, while the fare class and SSR lists use true.
                ChangeProperty("ChargeName", ref _chargeName, FormatString(value, false, 50));
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                ChangeProperty("Description", ref _description, FormatString(value, false, 200));
            }
        }

        /// <summary>
        /// ApplicableFareClasses
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ApplicableFareClasses
        {
            get { return _applicableFareClasses; }
            // Fare classes are held as one delimited string and passed through FormatString with a
            // length of 30; the collection filter matches ExcludedFareClasses codes whole.
            set { ChangeProperty("ApplicableFareClasses", ref _applicableFareClasses, FormatString(value, true, 30)); }
        }

        /// <summary>
        /// ExcludedFareClasses
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ExcludedFareClasses
        {
            get { return _excludedFareClasses; }
            // This string is what the collection filter splits to drop charges for a given fare
            // class.
            set { ChangeProperty("ExcludedFareClasses", ref _excludedFareClasses, FormatString(value, true, 30)); }
        }

        /// <summary>
        /// ApplicableSSRs
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ApplicableSSRs
        {
            get { return _applicableSSRs; }
            // Both SSR lists use a length of 60 in FormatString, against 30 for the fare class
            // lists.
            set { ChangeProperty("ApplicableSSRs", ref _applicableSSRs, FormatString(value, true, 60)); }
        }

        /// <summary>
        /// ExcludedSSRs
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ExcludedSSRs
        {
            get { return _excludedSSRs; }
            // The collection filter splits this string and drops the charge if any requested SSR
            // matches an entry.
            set { ChangeProperty("ExcludedSSRs", ref _excludedSSRs, FormatString(value, true, 60)); }
        }         

        /// <summary>
        /// IsAutoPresetEnabled
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public Boolean IsAutoPresetEnabled
        {
            get { return _isAutoPresetEnabled; }
            set { ChangeProperty("IsAutoPresetEnabled", ref _isAutoPresetEnabled, value); }
        }

        /// <summary>
        /// AutoPresetOriginCountry
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string AutoPresetOriginCountry
        {
            get { return _autoPresetOriginCountry; }
            // Unlike the other text setters, the country values are stored as given, without
            // FormatString.
            set { ChangeProperty("AutoPresetOriginCountry", ref _autoPresetOriginCountry, value); }
        }

        /// <summary>
        /// AutoPresetOriginCountrySelection
        /// </summary>
        public string AutoPresetOriginCountrySelection
        {
            get 
            {
                // Read-only display value: null or empty gives "*** ANY ***", otherwise the stored
                // country, so "X" returns "X".
                if (!String.IsNullOrEmpty(_autoPresetOriginCountry))
                    return _autoPresetOriginCountry;
                else 
                    return "*** ANY ***"; 
            }
        }
         

        /// <summary>
        /// AutoPresetDestinationCountry
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string AutoPresetDestinationCountry
        {
            get { return _autoPresetDestinationCountry; }
            set { ChangeProperty("AutoPresetDestinationCountry", ref _autoPresetDestinationCountry, value); }
        }

        /// <summary>
        /// AutoPresetDestinationCountrySelection
        /// </summary>
        public string AutoPresetDestinationCountrySelection
        {
            get
            {
                // Same rule as the origin selection: null or empty gives "*** ANY ***".
                if (!String.IsNullOrEmpty(_autoPresetDestinationCountry))
                    return _autoPresetDestinationCountry;
                else
                    return "*** ANY ***";
            }
        }

        /// <summary>
        /// Amount
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public decimal Amount
        {
            get { return _amount; }
            set { ChangeProperty("Amount", ref _amount, value); }
        }

        /// <summary>
        /// IsActive
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public Boolean IsActive
        {
            get { return _isActive; }
            // The flag is stored on its own; nothing in this class ties it to the active dates.
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }


        /// <summary>
        /// ActiveStartDate
        /// </summary>
        public DateTime? ActiveStartDate
        {
            get { return _activeStartDate; }
            // Neither active date carries the AuditTrail attribute that the other tracked fields
            // have.
            set { ChangeProperty("ActiveStartDate", ref _activeStartDate, value); }
        }

        /// <summary>
        /// ActiveEndDate
        /// </summary>
        public DateTime? ActiveEndDate
        {
            get { return _activeEndDate; }
            set { ChangeProperty("ActiveEndDate", ref _activeEndDate, value); }
        }
        #endregion
    }
}
