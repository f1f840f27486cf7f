using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a data object for the security rule item.
    /// </summary>
    [Serializable]
    public class MasterCrewMemberSecurityRule : BaseObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MasterCrewMemberSecurityRule"/> class.
        /// </summary>
        public MasterCrewMemberSecurityRule()
        {
            // Empty country and carrier strings mean "any" in the selection properties below.
            this._id = Guid.Empty;
            this._countryEntity = String.Empty;
            this._carrierCodes = String.Empty;
            this._transmissionType = ApisTransmissionType.NotSet;
            this._watchlistVetMode = WatchlistVetMode.Never;
            this._hasCrewMemberAddTrigger = false;
            this._hasCrewMemberChangeTrigger = false;
            this._hasCrewMemberDeleteTrigger = false;
            // The data requirement flags are tri-state. Null is kept apart from false when several
            // rules are merged in
            // MasterCrewMemberSecurityRules.GetMasterCrewMemberDataRequirement.
            this._isStatusOnBoardRequired = null;
            this._isGenderRequired = null;
            this._isDobRequired = null;
            this._isNationalityRequired = null;
            this._isResidenceRequired = null;
            this._isTravelDocumentRequired = null;
            this._isHomeAddressRequired = null;
            this._isBirthPlaceRequired = null;
            this._remarks = String.Empty;

            this._createdBy = String.Empty;
            this._createdTimestampUTC = null;
            this._updatedBy = String.Empty;
            this._updatedTimestampUTC = null;

            // Starts with an empty config list, so HasCommunicationConfigs is false until items
            // are added.
            this._communicationsConfigs = new SecurityRuleCommunicationConfigs();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Creates the validation rules.
        /// </summary>
        /// <returns></returns>
        protected override List<ValidationRule> CreateValidationRules()
        {
            // Adds to the base rules instead of replacing them.
            var rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("CountryEntity", "Country is required", IsValidCountryEntity));
            rules.Add(new SimpleValidationRule("TransmissionType", "Transmission Type is required", IsValidTransmissionType));

            return rules;
        }

        /// <summary>
        /// Determines whether [is valid country entity].
        /// </summary>
        /// <returns></returns>
        public bool IsValidCountryEntity()
        {
            return !String.IsNullOrEmpty(this._countryEntity);
        }

        /// <summary>
        /// Determines whether [is valid transmission type].
        /// </summary>
        /// <returns></returns>
        public bool IsValidTransmissionType()
        {
            // None is the "not chosen" value, so a rule must name a concrete transmission type to
            // pass validation.
            return this._transmissionType != ApisTransmissionType.NotSet;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid ID
        {
            get { return this._id; }
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the crew member country entity.
        /// </summary>
        /// <value>
        /// The country entity.
        /// </value>
        public String CountryEntity
        {
            get { return this._countryEntity; }
            // Country is formatted with a length argument of 0, while carrier codes pass 500 and
            // remarks 1000.
            set { this.ChangeProperty("CountryEntity", ref this._countryEntity, FormatString(value, false, 0)); }
        }

        /// <summary>
        /// Gets the selection.
        /// </summary>
        /// <value>
        /// The selection.
        /// </value>
        public String CountryEntitySelection
        {
            get
            {
                // "*** ANY ***" is shown only for display. The stored value stays empty.
                return !String.IsNullOrEmpty(this._countryEntity) ? this._countryEntity : "*** ANY ***";
            }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the crew member carriers.
        /// </summary>
        /// <value>
        /// The carrier codes.
        /// </value>
        public String CarrierCodes
        {
            get { return this._carrierCodes; }
            set { this.ChangeProperty("CarrierCodes", ref this._carrierCodes, FormatString(value, true, 500)); }
        }

        /// <summary>
        /// Gets the carrier selection.
        /// </summary>
        /// <value>
        /// The carrier selection.
        /// </value>
        public String CarrierSelection
        {
            get
            {
                return !String.IsNullOrEmpty(this._carrierCodes) ? this._carrierCodes : "*** ANY ***";
            }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the type of the Passenger APIS Transmission.
        /// </summary>
        /// <value>
        /// The type of the transaction.
        /// </value>
        public ApisTransmissionType TransmissionType
        {
            get { return this._transmissionType; }
            set { this.ChangeProperty("TransmissionType", ref this._transmissionType, value); }
        }

        /// <summary>
        /// Gets the Passenger APIS Transmission selection.
        /// </summary>
        /// <value>
        /// The Passenger APIS Transmission selection.
        /// </value>
        public String TransmissionTypeSelection
        {
            get
            {
                // None shows as "*** ANY ***". Any other value shows its enum description.
                return this._transmissionType == ApisTransmissionType.NotSet ? "*** ANY ***" : this._transmissionType.GetDescription();
            }
        }

        /// <summary>
        /// Gets or sets the type of the watchlist vet mode.
        /// </summary>
        /// <value>
        /// The type of the watchlist vet mode.
        /// </value>
        [AuditTrailAttribute()]
        public WatchlistVetMode WatchlistVetMode
        {
            get { return this._watchlistVetMode; }
            set { this.ChangeProperty("WatchlistVetMode", ref this._watchlistVetMode, value); }
        }


        /// <summary>
        /// Gets or sets the crew member add trigger.
        /// </summary>
        /// <value>
        /// The crew member add trigger.
        /// </value>
        [AuditTrailAttribute()]
        public Boolean HasCrewMemberAddTrigger
        {
            get { return this._hasCrewMemberAddTrigger; }
            set { this.ChangeProperty("HasCrewMemberAddTrigger", ref this._hasCrewMemberAddTrigger, value); }
        }

        /// <summary>
        /// Gets or sets the crew member change trigger.
        /// </summary>
        /// <value>
        /// The crew member change trigger.
        /// </value>
        [AuditTrailAttribute()]
        public Boolean HasCrewMemberChangeTrigger
        {
            get { return this._hasCrewMemberChangeTrigger; }
            set { this.ChangeProperty("HasCrewMemberChangeTrigger", ref this._hasCrewMemberChangeTrigger, value); }
        }

        /// <summary>
        /// Gets or sets the crew member delete trigger.
        /// </summary>
        /// <value>
        /// The crew member delete trigger.
        /// </value>
        [AuditTrailAttribute()]
        public Boolean HasCrewMemberDeleteTrigger
        {
            get { return this._hasCrewMemberDeleteTrigger; }
            set { this.ChangeProperty("HasCrewMemberDeleteTrigger", ref this._hasCrewMemberDeleteTrigger, value); }
        }

        /// <summary>
        /// Gets if the crew member has atleast one required sync trigger.
        /// </summary>
        public Boolean IsBorderControlSyncRequired
        {
            // True when at least one of the add, change or delete triggers is set.
            get { return this.HasCrewMemberAddTrigger || this.HasCrewMemberChangeTrigger || this.HasCrewMemberDeleteTrigger; }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check status.
        /// </summary>
        /// <value>
        /// The check status.
        /// </value>
        public Boolean? IsStatusOnBoardRequired
        {
            get { return this._isStatusOnBoardRequired; }
            set { this.ChangeProperty("IsStatusOnBoardRequired", ref this._isStatusOnBoardRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check gender.
        /// </summary>
        /// <value>
        /// The check gender.
        /// </value>
        public Boolean? IsGenderRequired
        {
            get { return this._isGenderRequired; }
            set { this.ChangeProperty("IsGenderRequired", ref this._isGenderRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check DOB.
        /// </summary>
        /// <value>
        /// The check DOB.
        /// </value>
        public Boolean? IsDobRequired
        {
            get { return this._isDobRequired; }
            set { this.ChangeProperty("IsDobRequired", ref this._isDobRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check nationality.
        /// </summary>
        /// <value>
        /// The check nationality.
        /// </value>
        public Boolean? IsNationalityRequired
        {
            get { return this._isNationalityRequired; }
            set { this.ChangeProperty("IsNationalityRequired", ref this._isNationalityRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check residence.
        /// </summary>
        /// <value>
        /// The check residence.
        /// </value>
        public Boolean? IsResidenceRequired
        {
            get { return this._isResidenceRequired; }
            set { this.ChangeProperty("IsResidenceRequired", ref this._isResidenceRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check travel document.
        /// </summary>
        /// <value>
        /// The check travel document.
        /// </value>
        public Boolean? IsTravelDocumentRequired
        {
            get { return this._isTravelDocumentRequired; }
            set { this.ChangeProperty("IsTravelDocumentRequired", ref this._isTravelDocumentRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check passenger address.
        /// </summary>
        /// <value>
        /// The check passenger address.
        /// </value>
        public Boolean? IsHomeAddressRequired
        {
            get { return this._isHomeAddressRequired; }
            set { this.ChangeProperty("IsHomeAddressRequired", ref this._isHomeAddressRequired, value); }
        }
        
        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the check birth place.
        /// </summary>
        /// <value>
        /// The check birth place.
        /// </value>
        public Boolean? IsBirthPlaceRequired
        {
            get { return this._isBirthPlaceRequired; }
            set { this.ChangeProperty("IsBirthPlaceRequired", ref this._isBirthPlaceRequired, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the data element comments.
        /// </summary>
        /// <value>
        /// The rule comments.
        /// </value>
        public String Remarks
        {
            get { return this._remarks; }
            set { this.ChangeProperty("Remarks", ref this._remarks, FormatString(value, false, 1000)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the is active flag.
        /// </summary>
        /// <value>
        /// The is active flag.
        /// </value>
        public Boolean IsActive
        {
            get { return this._isActive; }
            set { this.ChangeProperty("IsActive", ref this._isActive, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public String CreatedBy
        {
            get { return this._createdBy; }
            set { this.ChangeProperty("CreatedBy", ref this._createdBy, FormatString(value, false, 20)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the created timestamp UTC.
        /// </summary>
        /// <value>
        /// The created timestamp UTC.
        /// </value>
        public DateTime? CreatedTimestampUTC
        {
            get { return this._createdTimestampUTC; }
            set { this.ChangeProperty("CreatedTimestampUTC", ref this._createdTimestampUTC, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the updated by.
        /// </summary>
        /// <value>
        /// The updated by.
        /// </value>
        public String UpdatedBy
        {
            get { return this._updatedBy; }
            set { this.ChangeProperty("UpdatedBy", ref this._updatedBy, FormatString(value, false, 20)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the updated timestamp UTC.
        /// </summary>
        /// <value>
        /// The updated timestamp UTC.
        /// </value>
        public DateTime? UpdatedTimestampUTC
        {
            get { return this._updatedTimestampUTC; }
            set { this.ChangeProperty("UpdatedTimestampUTC", ref this._updatedTimestampUTC, value); }
        }

        /// <summary>
        /// Gets or sets the communication configs.
        /// </summary>
        /// <value>
        /// The communication configs.
        /// </value>
        public SecurityRuleCommunicationConfigs CommunicationConfigs
        {
            get { return this._communicationsConfigs; }
            set { this._communicationsConfigs = value; }
        }

        /// <summary>
        /// Gets the communication profile selection.
        /// </summary>
        /// <value>
        /// The communication profile selection.
        /// </value>
        public String CommunicationConfigSelection
        {
            get
            {
                var selection = new StringBuilder();
                // CountryEntitySelection falls back to "*** ANY ***", so the empty-string checks
                // here act only as a guard.
                bool isAnyCountrySelection = this.CountryEntitySelection.Equals("*** ANY ***") || String.IsNullOrEmpty(this.CountryEntitySelection);
                selection.Append(String.Format("Country: {0}", this.CountryEntitySelection));

                // The whole selection collapses to "*** ANY ***" only when both country and
                // carriers are blank. For example, a country of "XX" with no carriers gives
                // "Country: XX, Carrier(s): *** ANY ***".
                bool isAnySelection = isAnyCountrySelection && (this.CarrierSelection.Equals("*** ANY ***") || String.IsNullOrEmpty(this.CarrierSelection));
                if (!String.IsNullOrEmpty(this.CarrierSelection))
                {
                    selection.Append(String.Format(", Carrier(s): {0}", this.CarrierSelection));
                }

                return isAnySelection ? "*** ANY ***" : selection.ToString();
            }
        }

        /// <summary>
        /// Gets if the security rule has communication config items.
        /// </summary>
        public Boolean HasCommunicationConfigs
        {
            get
            {
                // A null config list counts as having none rather than throwing.
                return this._communicationsConfigs != null && this._communicationsConfigs.Count > 0;
            }
        }

        /// <summary>
        /// Gets the communication config items count.
        /// </summary>
        public Int32 CommunicationConfigsCount
        {
            // Returns 0 when the config list is null.
            get { return this._communicationsConfigs != null ? this._communicationsConfigs.Count : 0; }
        }

        #endregion

        /// <summary>
        /// Overrides the ToString method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return String.Format("Country: {0},  Carrier(s): {1}", this.CountryEntitySelection, this.CarrierSelection);
        }

        /// <summary>
        /// Copies the watchlist vet mode, the triggers and the data requirements of the MasterCrewMemberSecurityRule data object.
        /// </summary>
        /// <returns></returns>
        public MasterCrewMemberSecurityRule Copy()
        {
            // Builds a new rule that carries only the vet mode, the triggers and the requirement
            // flags. ID, country, carriers, transmission type, remarks, IsActive, the audit fields
            // and the communication configs keep their constructor defaults.
            var securityRule = new MasterCrewMemberSecurityRule();
            securityRule.WatchlistVetMode = this.WatchlistVetMode;
            securityRule.HasCrewMemberAddTrigger = this.HasCrewMemberAddTrigger;
            securityRule.HasCrewMemberChangeTrigger = this.HasCrewMemberChangeTrigger;
            securityRule.HasCrewMemberDeleteTrigger = this.HasCrewMemberDeleteTrigger;
            securityRule.IsStatusOnBoardRequired = this.IsStatusOnBoardRequired;
            securityRule.IsGenderRequired = this.IsGenderRequired;
            securityRule.IsDobRequired = this.IsDobRequired;
            securityRule.IsNationalityRequired = this.IsNationalityRequired;
            securityRule.IsResidenceRequired = this.IsResidenceRequired;
            securityRule.IsTravelDocumentRequired = this.IsTravelDocumentRequired;
            securityRule.IsHomeAddressRequired = this.IsHomeAddressRequired;
            securityRule.IsBirthPlaceRequired = this.IsBirthPlaceRequired;
            return securityRule;
        }

        #region Member Declarations

        private Guid _id;
        private String _countryEntity;
        private String _carrierCodes;
        private ApisTransmissionType _transmissionType;
        private WatchlistVetMode _watchlistVetMode;
        private Boolean _hasCrewMemberAddTrigger;
        private Boolean _hasCrewMemberChangeTrigger;
        private Boolean _hasCrewMemberDeleteTrigger;
        private Boolean? _isStatusOnBoardRequired;
        private Boolean? _isGenderRequired;
        private Boolean? _isDobRequired;
        private Boolean? _isNationalityRequired;
        private Boolean? _isResidenceRequired;
        private Boolean? _isTravelDocumentRequired;
        private Boolean? _isHomeAddressRequired;
        private Boolean? _isBirthPlaceRequired;
        private String _remarks;
        private Boolean _isActive;
        private String _createdBy;
        private DateTime? _createdTimestampUTC;
        private String _updatedBy;
        private DateTime? _updatedTimestampUTC;
        private SecurityRuleCommunicationConfigs _communicationsConfigs;

        #endregion
    }
}
