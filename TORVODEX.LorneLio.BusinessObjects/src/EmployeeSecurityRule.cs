/*
 * Holds one screening rule as a change-tracked object. Every property except CommunicationConfigs
 * is written through ChangeProperty, and string inputs are first passed through FormatString.
 * CreateValidationRules adds two checks, so a freshly built rule fails validation until a country
 * and a transmission type are given. The Selection properties turn unset values into the "*** ANY
 * ***" display text, and CommunicationConfigSelection and ToString build their summaries from
 * those properties rather than from the fields. IsBorderControlSyncRequired and the two count
 * properties are worked out on each read, so nothing needs refreshing after an edit. Copy builds a
 * new rule through the same public setters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Per-country screening rule: which employee changes must be sent to border control, how, and
    /// which personal details are needed. Empty country, carriers or NIL transmission type display
    /// as "*** ANY ***".
    /// </summary>
    [Serializable]
    public class EmployeeSecurityRule : BaseObject
    {
        #region Variables
        private Guid _id;
        private string _countryEntity;
        private string _carrierCodes;
        /// <summary>
        /// NotSet is both the constructor default and the one value IsValidTransmissionType
        /// rejects.
        /// </summary>
        private ApisTransmissionType _transmissionType;
        private WatchlistVetMode _watchlistVetMode;
        /// <summary>
        /// The three trigger flags are independent, so a rule can react to adds only, for example;
        /// IsBorderControlSyncRequired reads all three.
        /// </summary>
        private bool _hasEmployeeAddTrigger;
        private bool _hasEmployeeChangeTrigger;
        private bool _hasEmployeeDeleteTrigger;
        /// <summary>
        /// The required-field flags are nullable so that null can mean not set, separate from an
        /// explicit false.
        /// </summary>
        private bool? _isGenderRequired;
        private bool? _isDobRequired;
        private bool? _isNationalityRequired;
        private bool? _isResidenceRequired;
        private bool? _isTravelDocumentRequired;
        private bool? _isHomeAddressRequired;
        private bool? _isBirthPlaceRequired;
        private string _remarks;
        private bool _isActive;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
        /// <summary>
        /// Created in the constructor, so a new rule starts with an empty but non-null collection;
        /// only assigning null through CommunicationConfigs can make it null, and both count
        /// properties allow for that.
        /// </summary>
        private SecurityRuleCommunicationConfigs _communicationsConfigs;
        #endregion

        #region Constructors
        /// <summary>
        /// These defaults leave the rule invalid and inactive: the empty country and the NotSet
        /// transmission type fail the two validation rules, no trigger is set, and every
        /// required-field flag starts as not set.
        /// </summary>
        public EmployeeSecurityRule()
        {
            _id = Guid.Empty;
            _countryEntity = string.Empty;
            _carrierCodes = string.Empty;
            _transmissionType = ApisTransmissionType.NotSet;
            // Never is the starting vet mode; Copy carries this value over, unlike the country and
            // carrier fields.
            _watchlistVetMode = WatchlistVetMode.Never;
            _hasEmployeeAddTrigger = false;
            _hasEmployeeChangeTrigger = false;
            _hasEmployeeDeleteTrigger = false;
            _isGenderRequired = null;
            _isDobRequired = null;
            _isNationalityRequired = null;
            _isResidenceRequired = null;
            _isTravelDocumentRequired = null;
            _isHomeAddressRequired = null;
            _isBirthPlaceRequired = null;
            _remarks = string.Empty;
            // New rules start inactive, unlike a new Employee, which starts active.
            _isActive = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
            _communicationsConfigs = new SecurityRuleCommunicationConfigs();
        }
        #endregion

        #region Validation Rules
        /// <summary>
        /// A rule is valid only with a country and a transmission type other than NIL, even though
        /// the display properties treat both as "*** ANY ***".
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            // The base class's rules come first and the two rules here are appended to that list,
            // so any checks it returns still apply.
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("CountryEntity", "Country is required", IsValidCountryEntity));
            rules.Add(new SimpleValidationRule("TransmissionType", "Transmission Type is required", IsValidTransmissionType));

            return rules;
        }

        public bool IsValidCountryEntity()
        {
            // Only null or empty text fails this check; the check itself does not look at
            // whitespace.
            return !string.IsNullOrEmpty(_countryEntity);
        }

        public bool IsValidTransmissionType()
        {
            // Reads the field rather than the property, so the value is checked as the setter
            // stored it.
            return _transmissionType != ApisTransmissionType.NotSet;
        }
        #endregion

        #region Properties
        public Guid ID
        {
            get { return _id; }
            set { this.ChangeProperty("ID", ref _id, value); }
        }

        [AuditTrail]
        public string CountryEntity
        {
            get { return _countryEntity; }
            // Country is formatted with length argument 0, unlike the explicit limits used on the
            // other string properties.
            set { this.ChangeProperty("CountryEntity", ref _countryEntity, FormatString(value, false, 0)); }
        }

        /// <summary>
        /// Never returns null or empty; an unset country is replaced by the display text.
        /// </summary>
        public string CountryEntitySelection
        {
            get
            {
                if (!string.IsNullOrEmpty(_countryEntity))
                {
                    return _countryEntity;
                }
                else
                {
                    return "*** ANY ***";
                }
            }
        }

        [AuditTrail]
        public string CarrierCodes
        {
            get { return _carrierCodes; }
            // The carrier list is held as one string, formatted with limit 500, rather than as
            // separate codes.
            set { this.ChangeProperty("CarrierCodes", ref _carrierCodes, FormatString(value, true, 500)); }
        }

        public string CarrierSelection
        {
            get
            {
                if (!string.IsNullOrEmpty(_carrierCodes))
                {
                    return _carrierCodes;
                }
                else
                {
                    return "*** ANY ***";
                }
            }
        }

        [AuditTrail]
        public ApisTransmissionType TransmissionType
        {
            get { return _transmissionType; }
            set { this.ChangeProperty("TransmissionType", ref _transmissionType, value); }
        }

        /// <summary>
        /// For a set type, the display text comes from the GetDescription extension rather than
        /// from the enum name.
        /// </summary>
        public string TransmissionTypeSelection
        {
            get
            {
                if (_transmissionType == ApisTransmissionType.NotSet)
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _transmissionType.GetDescription();
                }
            }
        }

        [AuditTrail]
        public WatchlistVetMode WatchlistVetMode
        {
            get { return _watchlistVetMode; }
            set { this.ChangeProperty("WatchlistVetMode", ref _watchlistVetMode, value); }
        }

        [AuditTrail]
        public bool HasEmployeeAddTrigger
        {
            get { return _hasEmployeeAddTrigger; }
            set { this.ChangeProperty("HasEmployeeAddTrigger", ref _hasEmployeeAddTrigger, value); }
        }

        [AuditTrail]
        public bool HasEmployeeChangeTrigger
        {
            get { return _hasEmployeeChangeTrigger; }
            set { this.ChangeProperty("HasEmployeeChangeTrigger", ref _hasEmployeeChangeTrigger, value); }
        }

        [AuditTrail]
        public bool HasEmployeeDeleteTrigger
        {
            get { return _hasEmployeeDeleteTrigger; }
            set { this.ChangeProperty("HasEmployeeDeleteTrigger", ref _hasEmployeeDeleteTrigger, value); }
        }

        /// <summary>
        /// True when any of the add, change or delete triggers is set.
        /// </summary>
        public bool IsBorderControlSyncRequired
        {
            get { return _hasEmployeeAddTrigger || _hasEmployeeChangeTrigger || _hasEmployeeDeleteTrigger; }
        }

        /// <summary>
        /// The value is stored as given, so null, true and false are all kept apart; apart from
        /// Copy, nothing in this class reads these flags.
        /// </summary>
        [AuditTrail]
        public bool? IsGenderRequired
        {
            get { return _isGenderRequired; }
            set { this.ChangeProperty("IsGenderRequired", ref _isGenderRequired, value); }
        }

        [AuditTrail]
        public bool? IsDobRequired
        {
            get { return _isDobRequired; }
            set { this.ChangeProperty("IsDobRequired", ref _isDobRequired, value); }
        }

        [AuditTrail]
        public bool? IsNationalityRequired
        {
            get { return _isNationalityRequired; }
            set { this.ChangeProperty("IsNationalityRequired", ref _isNationalityRequired, value); }
        }

        [AuditTrail]
        public bool? IsResidenceRequired
        {
            get { return _isResidenceRequired; }
            set { this.ChangeProperty("IsResidenceRequired", ref _isResidenceRequired, value); }
        }

        [AuditTrail]
        public bool? IsTravelDocumentRequired
        {
            get { return _isTravelDocumentRequired; }
            set { this.ChangeProperty("IsTravelDocumentRequired", ref _isTravelDocumentRequired, value); }
        }

        [AuditTrail]
        public bool? IsHomeAddressRequired
        {
            get { return _isHomeAddressRequired; }
            set { this.ChangeProperty("IsHomeAddressRequired", ref _isHomeAddressRequired, value); }
        }

        [AuditTrail]
        public bool? IsBirthPlaceRequired
        {
            get { return _isBirthPlaceRequired; }
            set { this.ChangeProperty("IsBirthPlaceRequired", ref _isBirthPlaceRequired, value); }
        }

        [AuditTrail]
        public string Remarks
        {
            get { return _remarks; }
            // Passes 1000 where Employee.Remarks passes 500 as its maxLength argument.
            set { this.ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 1000)); }
        }

        [AuditTrail]
        public bool IsActive
        {
            get { return _isActive; }
            set { this.ChangeProperty("IsActive", ref _isActive, value); }
        }

        [AuditTrail]
        public string CreatedBy
        {
            get { return _createdBy; }
            // Passes the same arguments, false and 20, that Employee's CreatedBy and UpdatedBy
            // pass by name as emptyStringIsNull and maxLength.
            set { this.ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { this.ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
        }

        [AuditTrail]
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { this.ChangeProperty("UpdatedBy", ref _updatedBy, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { this.ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
        }

        public SecurityRuleCommunicationConfigs CommunicationConfigs
        {
            get { return _communicationsConfigs; }
            // This setter does not go through ChangeProperty, as every other setter here does, so
            // whatever that call does for the other properties does not happen here; null is
            // stored as given.
            set { _communicationsConfigs = value; }
        }

        public bool HasCommunicationConfigs
        {
            // Null and an empty collection both give false. For example, after
            // CommunicationConfigs is set to null, this is false and CommunicationConfigsCount is
            // 0.
            get { return _communicationsConfigs != null && _communicationsConfigs.Count > 0; }
        }

        public int CommunicationConfigsCount
        {
            get { return _communicationsConfigs != null ? _communicationsConfigs.Count : 0; }
        }

        /// <summary>
        /// Shows "*** ANY ***" only when both country and carrier are unset; otherwise country is
        /// always listed and carriers are added, as "*** ANY ***" when unset. Example: country set,
        /// carriers empty gives "Country: X, Carrier(s): *** ANY ***".
        /// </summary>
        public string CommunicationConfigSelection
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                bool isCountryAny = true;
                bool isCarrierAny = true;

                // CountryEntitySelection maps an empty country to "*** ANY ***", so this is true
                // when the stored country is null or empty, or is itself that text.
                isCountryAny = isCountryAny && (this.CountryEntitySelection.Equals("*** ANY ***") || string.IsNullOrEmpty(this.CountryEntitySelection));
                // The country part is appended before the decision, so sb holds text even when the
                // getter ends up returning "*** ANY ***".
                sb.Append(string.Format("Country: {0}", this.CountryEntitySelection));

                // The same test as for the country, applied to CarrierSelection.
                isCarrierAny = isCarrierAny && (this.CarrierSelection.Equals("*** ANY ***") || string.IsNullOrEmpty(this.CarrierSelection));
                // CarrierSelection is never empty, so this branch always runs.
                if (!string.IsNullOrEmpty(this.CarrierSelection))
                {
                    sb.Append(string.Format(", Carrier(s): {0}", this.CarrierSelection));
                }

                // Worked cases: with both fields empty, both flags are true and "*** ANY ***" is
                // returned. With carriers "AB" and no country, isCarrierAny is false, so the
                // result is "Country: *** ANY ***, Carrier(s): AB".
                if (isCountryAny && isCarrierAny)
                {
                    return "*** ANY ***";
                }
                else
                {
                    return sb.ToString();
                }
            }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            // Unlike CommunicationConfigSelection, this always lists both parts. An all-unset rule
            // gives "Country: *** ANY ***,  Carrier(s): *** ANY ***", with the two spaces from the
            // format string.
            return string.Format("Country: {0},  Carrier(s): {1}", this.CountryEntitySelection, this.CarrierSelection);
        }

        /// <summary>
        /// Copies the watchlist mode, triggers and required-field flags only. ID, country,
        /// carriers, transmission type, remarks, active flag, audit fields and communication
        /// configs keep their constructor defaults, so the copy fails validation until country and
        /// transmission type are set.
        /// </summary>
        public EmployeeSecurityRule Copy()
        {
            // The object initializer runs the constructor first and then each public setter, so
            // the copied values go through ChangeProperty on the new object instead of being
            // written straight to its fields.
            EmployeeSecurityRule copiedSecurityRule = new EmployeeSecurityRule
            {
                WatchlistVetMode = this.WatchlistVetMode,
                HasEmployeeAddTrigger = this.HasEmployeeAddTrigger,
                HasEmployeeChangeTrigger = this.HasEmployeeChangeTrigger,
                HasEmployeeDeleteTrigger = this.HasEmployeeDeleteTrigger,
                IsGenderRequired = this.IsGenderRequired,
                IsDobRequired = this.IsDobRequired,
                IsNationalityRequired = this.IsNationalityRequired,
                IsResidenceRequired = this.IsResidenceRequired,
                IsTravelDocumentRequired = this.IsTravelDocumentRequired,
                IsHomeAddressRequired = this.IsHomeAddressRequired,
                IsBirthPlaceRequired = this.IsBirthPlaceRequired
            };
            
            // The copied flags and enums are value types, so later edits to either rule do not
            // affect the other.
            return copiedSecurityRule;
        }
        #endregion
    }
}
