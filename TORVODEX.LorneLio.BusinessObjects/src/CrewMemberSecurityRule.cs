/*
 * Holds one crew-member security rule: the criteria it matches on (country, flight type, routing,
 * carriers), its transmission and watchlist settings, its event triggers, its per-field data
 * requirements for batch and check-in submissions, and the communication configurations attached
 * to it. Every audited setter stores its value through the base class's ChangeProperty, and string
 * values are first passed through FormatString. CreateValidationRules registers the IsValid*
 * predicates, which read the backing fields directly, so validation always sees the last stored
 * state. The *Selection properties turn the criteria into display text that
 * CommunicationConfigSelection and ToString combine. Copy clones the non-criteria settings, and
 * HasFlightCloseoutRequirement checks the communication configs together with the close-out flags.
 */
#region ================= NameSpaces and References
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;

#endregion ================= NameSpaces and References

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Marked serializable, so every field here, including the communication config collection,
    /// becomes part of the serialized form.
    /// </summary>
    [Serializable]
    public class CrewMemberSecurityRule : BaseObject
    {
        #region ================= Variables declaration
        private Guid _id;
        private string _countryEntity;
        private FlightType _flightType;
        private FlightRouting _flightRouting;
        private string _carrierCodes;
        private CarrierOriginType _carrierOriginType;
        private ApisTransmissionType _transmissionType;
        private bool _isFcmFromMcl;
        private bool _isBatchSubmissionRequired;
        private bool _isBatchValidationRequired;
        /// <summary>
        /// Declared as a byte, so the trigger window can only be 0 to 255; IsValidBatchTriggerHours
        /// rejects 0 only when batch submission is required.
        /// </summary>
        private byte _batchTriggerHours;
        private bool _isSecurityClearanceForCloseOutRequired;
        private WatchlistVetMode _watchlistVetMode;
        private bool _hasFlightAddTrigger;
        private bool _hasFlightChangeTrigger;
        private bool _hasFlightCancelTrigger;
        private bool _isFlightPreDepartureCloseOutRequired;
        private bool _isFlightPostDepartureCloseOutRequired;
        private bool _isFlightPostDepartureCloseOutOnBoard;
        private bool _hasCrewMemberAddTrigger;
        private bool _hasCrewMemberChangeTrigger;
        private bool _hasCrewMemberCancelTrigger;
        /// <summary>
        /// These requirement flags are nullable, so null is a third state distinct from false; the
        /// constructor leaves them all null, and the combined contact-details properties below
        /// carry that null through.
        /// </summary>
        private bool? _isBatchStatusOnBoardRequired;
        private bool? _isBatchDobRequired;
        private bool? _isBatchGenderRequired;
        private bool? _isBatchNationalityRequired;
        private bool? _isBatchResidenceRequired;
        private bool? _isBatchRoutingRequired;
        private bool? _isBatchClearanceRequired;
        private bool? _isBatchTravelDocumentRequired;
        private bool? _isBatchHomeAddressRequired;
        /// <summary>
        /// Paired with _isBatchHomeAddressRequired as a separate condition value; the two are
        /// stored and copied independently and are never checked against each other here.
        /// </summary>
        private HomeAddressRequirementType _batchHomeAddressCondition;
        private bool? _isBatchDestinationAddressRequired;
        private DestinationAddressRequirementType _batchDestinationAddressCondition;
        private bool? _isBatchBirthPlaceRequired;
        private bool? _isBatchMobilePhoneRequired;
        private bool? _isBatchEmergencyPhoneRequired;
        private bool? _isBatchEmailRequired;
        /// <summary>
        /// The check-in requirement set mirrors the batch set field for field, so a field added to
        /// one group usually needs a matching field, property and Copy line in the other.
        /// </summary>
        private bool? _isCheckInStatusOnBoardRequired;
        private bool? _isCheckInDobRequired;
        private bool? _isCheckInGenderRequired;
        private bool? _isCheckInNationalityRequired;
        private bool? _isCheckInResidenceRequired;
        private bool? _isCheckInRoutingRequired;
        private bool? _isCheckInClearanceRequired;
        private bool? _isCheckInTravelDocumentRequired;
        private bool? _isCheckInHomeAddressRequired;
        private HomeAddressRequirementType _checkInHomeAddressCondition;
        private bool? _isCheckInDestinationAddressRequired;
        private DestinationAddressRequirementType _checkInDestinationAddressCondition;
        private bool? _isCheckInBirthPlaceRequired;
        private bool? _isCheckInMobilePhoneRequired;
        private bool? _isCheckInEmergencyPhoneRequired;
        private bool? _isCheckInEmailRequired;
        private string _remarks;
        private bool _isActive;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
        /// <summary>
        /// The only reference-type member that is not a string; its property setter bypasses
        /// ChangeProperty, so this field can be replaced or set to null without a change
        /// notification.
        /// </summary>
        private SecurityRuleCommunicationConfigs _communicationsConfigs;
        #endregion ================= Variables declaration

        #region ================= Constructors
        /// <summary>
        /// A fresh instance fails three validation rules (empty country, NotSet flight type and
        /// NotSet routing) until those are assigned. TransmissionType defaults to EventDriven and
        /// BatchTriggerHours to 72, so those two rules pass from the start.
        /// </summary>
        public CrewMemberSecurityRule() : base()
        {
            _id = Guid.Empty;
            _countryEntity = string.Empty;
            _flightType = FlightType.NotSet;
            _flightRouting = FlightRouting.NotSet;
            _carrierCodes = string.Empty;
            _carrierOriginType = CarrierOriginType.NotSet;
            // With these defaults (EventDriven, Realtime vetting, clearance not required)
            // IsValidWatchlistVettingMode passes; setting only
            // IsSecurityClearanceForCloseOutRequired to true later makes it fail.
            _transmissionType = ApisTransmissionType.EventDriven;
            _isFcmFromMcl = false;
            _isBatchSubmissionRequired = false;
            _isBatchValidationRequired = false;
            // A nonzero default, so switching IsBatchSubmissionRequired on does not immediately
            // break the BatchTriggerHours rule.
            _batchTriggerHours = 72;
            _isSecurityClearanceForCloseOutRequired = false;
            _watchlistVetMode = WatchlistVetMode.Realtime;
            _hasFlightAddTrigger = false;
            _hasFlightChangeTrigger = false;
            _hasFlightCancelTrigger = false;
            _isFlightPreDepartureCloseOutRequired = false;
            _isFlightPostDepartureCloseOutRequired = false;
            _isFlightPostDepartureCloseOutOnBoard = false;
            _hasCrewMemberAddTrigger = false;
            _hasCrewMemberChangeTrigger = false;
            _hasCrewMemberCancelTrigger = false;
            _isBatchStatusOnBoardRequired = null;
            _isBatchDobRequired = null;
            _isBatchGenderRequired = null;
            _isBatchNationalityRequired = null;
            _isBatchResidenceRequired = null;
            _isBatchRoutingRequired = null;
            _isBatchClearanceRequired = null;
            _isBatchTravelDocumentRequired = null;
            _isBatchHomeAddressRequired = null;
            _batchHomeAddressCondition = HomeAddressRequirementType.None;
            _isBatchDestinationAddressRequired = null;
            _batchDestinationAddressCondition = DestinationAddressRequirementType.None;
            _isBatchBirthPlaceRequired = null;
            _isBatchMobilePhoneRequired = null;
            _isBatchEmergencyPhoneRequired = null;
            _isBatchEmailRequired = null;
            _isCheckInStatusOnBoardRequired = null;
            _isCheckInDobRequired = null;
            _isCheckInGenderRequired = null;
            _isCheckInNationalityRequired = null;
            _isCheckInResidenceRequired = null;
            _isCheckInRoutingRequired = null;
            _isCheckInClearanceRequired = null;
            _isCheckInTravelDocumentRequired = null;
            _isCheckInHomeAddressRequired = null;
            _checkInHomeAddressCondition = HomeAddressRequirementType.None;
            _isCheckInDestinationAddressRequired = null;
            _checkInDestinationAddressCondition = DestinationAddressRequirementType.None;
            _isCheckInBirthPlaceRequired = null;
            _isCheckInMobilePhoneRequired = null;
            _isCheckInEmergencyPhoneRequired = null;
            _isCheckInEmailRequired = null;
            _remarks = string.Empty;
            _isActive = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
            // Starts as an empty collection instead of null, so HasCommunicationConfigs is false
            // and CommunicationConfigsCount is 0 on a new rule.
            _communicationsConfigs = new SecurityRuleCommunicationConfigs();
        }

        
        #endregion ================= Constructors

        #region ================= Methods
        #region Override
        /// <summary>
        /// Extends the base class's rule list rather than replacing it. Each entry ties a property
        /// name and its message to one of the predicate methods below, which run against the
        /// current field values whenever the base class evaluates the rules.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules() //virtual in the base class
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("CountryEntity", "Country is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCountryEntity)));
            rules.Add(new SimpleValidationRule("FlightType", "Flight Type is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightType)));
            rules.Add(new SimpleValidationRule("FlightRouting", "Flight Routing is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightRouting)));
            rules.Add(new SimpleValidationRule("TransmissionType", "Transmission Type is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTransmissionType)));
            // Unlike the others, this rule checks a combination of settings (clearance flag,
            // transmission type and vetting mode), so the message names both properties involved.
            rules.Add(new SimpleValidationRule("WatchlistVetMode", "'Watchlist Vetting Mode' is not valid for this 'Transmission Type' selection", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidWatchlistVettingMode)));
            rules.Add(new SimpleValidationRule("BatchTriggerHours", "Batch Pre-Vet Trigger must be greater than 0", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidBatchTriggerHours)));            
            return rules;
        }
        #endregion Override

        #region Common
        /// <summary>
        /// A null or empty country fails. The CountryEntity setter formats values before they are
        /// stored, so this checks the formatted result, not the raw assignment.
        /// </summary>
        public bool IsValidCountryEntity()
        {
            return !string.IsNullOrEmpty(_countryEntity);
        }

        public bool IsValidFlightType()
        {
            return _flightType != FlightType.NotSet;
        }

        public bool IsValidFlightRouting()
        {
            return _flightRouting != FlightRouting.NotSet;
        }

        /// <summary>
        /// NotSet fails. The constructor default EventDriven passes, so the rule only fails once
        /// NotSet is assigned explicitly.
        /// </summary>
        public bool IsValidTransmissionType()
        {
            return _transmissionType != ApisTransmissionType.NotSet;
        }

        /// <summary>
        /// Passes whenever close-out clearance is not required. When it is required, it passes only
        /// for Batch transmission, or for EventDriven transmission with Batch vetting. Example:
        /// clearance required, EventDriven and Realtime fails; change the vetting mode to Batch and
        /// it passes. Any other transmission value, NotSet included, fails once clearance is
        /// required.
        /// </summary>
        public bool IsValidWatchlistVettingMode()
        {
            if (!_isSecurityClearanceForCloseOutRequired)
                return true;

            if (_transmissionType == ApisTransmissionType.Batch)
                return true;

            if (_transmissionType == ApisTransmissionType.EventDriven && _watchlistVetMode == WatchlistVetMode.Batch)
                return true;
            
            return false;
        }

        /// <summary>
        /// Passes whenever batch submission is off, whatever the hours are. With it on, only 0
        /// fails, since a byte cannot be negative; e.g. true with 0 fails, true with 72 passes.
        /// </summary>
        public bool IsValidBatchTriggerHours()
        {
            return (!_isBatchSubmissionRequired || _batchTriggerHours > 0);
        }
        #endregion Common

        #endregion ================= Methods

        #region ================= Properties
        public Guid ID
        {
            get { return _id; }
            // Stored through ChangeProperty like the audited properties, but without the
            // AuditTrail attribute.
            set { ChangeProperty("ID", ref _id, value); }
        }

        [AuditTrail]
        public string CountryEntity
        {
            get { return _countryEntity; }
            // The value is formatted before ChangeProperty compares and stores it, so reading
            // CountryEntity back may not return exactly the string assigned.
            set { ChangeProperty("CountryEntity", ref _countryEntity, FormatString(value, false, 0)); }
        }
        /// <summary>
        /// Display-only and read-only: an empty or null country is shown as "*** ANY ***", so this
        /// property never returns null or empty.
        /// </summary>
        public string CountryEntitySelection
        {
            get
            {
                return !string.IsNullOrEmpty(_countryEntity)
                    ? _countryEntity
                    : "*** ANY ***";
            }
        }

        [AuditTrail]
        public FlightType FlightType
        {
            get { return _flightType; }
            set { ChangeProperty("FlightType", ref _flightType, value); }
        }
        /// <summary>
        /// Returns "*** ANY ***" both when no type is set and when all four listed types are set.
        /// Otherwise it joins the descriptions of the set flags with ", "; e.g. Commercial and
        /// Private together give their two descriptions separated by a comma.
        /// </summary>
        public string FlightTypeSelection
        {
            get
            { 
                return _flightType == FlightType.NotSet || _flightType.HasAllFlags(FlightType.Commercial, FlightType.Private, FlightType.Military, FlightType.Training)
                    ? "*** ANY ***"
                    : string.Join(", ", _flightType.GetDescriptions());
            }
        }

        [AuditTrail]
        public FlightRouting FlightRouting
        {
            get { return _flightRouting; }
            set { ChangeProperty("FlightRouting", ref _flightRouting, value); }
        }
        /// <summary>
        /// Follows the same pattern as FlightTypeSelection, over the five listed routing flags:
        /// none set or all five set show "*** ANY ***", and any other mix lists the flag
        /// descriptions.
        /// </summary>
        public string FlightRoutingSelection
        {
            get
            {
                return _flightRouting == FlightRouting.NotSet || _flightRouting.HasAllFlags(FlightRouting.Domestic, FlightRouting.Regional, FlightRouting.OutsidePacific, FlightRouting.PacificZone, FlightRouting.LocalTo)
                    ? "*** ANY ***"
                    : string.Join(", ", _flightRouting.GetDescriptions());
            }
        }

        [AuditTrail]
        public string CarrierCodes
        {
            get { return _carrierCodes; }
            // The carrier code list is formatted before storage with arguments that differ from
            // those used for CountryEntity and Remarks.
            set { ChangeProperty("CarrierCodes", ref _carrierCodes, FormatString(value, true, 500)); }
        }
        /// <summary>
        /// The origin type takes precedence over the code list: whenever CarrierOriginType is set,
        /// its description is shown and the codes are ignored. The codes appear only when the
        /// origin type is NotSet, and "*** ANY ***" only when both are empty.
        /// </summary>
        public string CarrierSelection
        {
            get
            {
                if (_carrierOriginType != CarrierOriginType.NotSet)
                    return _carrierOriginType.GetDescription();
                else if (!string.IsNullOrEmpty(_carrierCodes))
                    return _carrierCodes;
                else
                    return "*** ANY ***";
            }
        }

        [AuditTrail]
        public CarrierOriginType CarrierOriginType
        {
            get { return _carrierOriginType; }
            set { ChangeProperty("CarrierOriginType", ref _carrierOriginType, value); }
        }
        public string CarrierOriginTypeSelection
        {
            get
            {
                return _carrierOriginType == CarrierOriginType.NotSet
                    ? "*** ANY ***"
                    : _carrierOriginType.GetDescription();
            }
        }

        [AuditTrail]
        public ApisTransmissionType TransmissionType
        {
            get { return _transmissionType; }
            set { ChangeProperty("TransmissionType", ref _transmissionType, value); }
        }
        /// <summary>
        /// NotSet is shown as "*** ANY ***"; any other value is shown by its description.
        /// </summary>
        public string TransmissionTypeSelection
        {
            get
            {
                return _transmissionType == ApisTransmissionType.NotSet
                    ? "*** ANY ***"
                    : _transmissionType.GetDescription();
            }
        }

        [AuditTrail]
        public bool IsFcmFromMcl
        {
            get { return _isFcmFromMcl; }
            set { ChangeProperty("IsFcmFromMcl", ref _isFcmFromMcl, value); }
        }

        [AuditTrail]
        public bool IsBatchSubmissionRequired
        {
            get { return _isBatchSubmissionRequired; }
            set { ChangeProperty("IsBatchSubmissionRequired", ref _isBatchSubmissionRequired, value); }
        }

        [AuditTrail]
        public bool IsBatchValidationRequired
        {
            get { return _isBatchValidationRequired; }
            set { ChangeProperty("IsBatchValidationRequired", ref _isBatchValidationRequired, value); }
        }

        [AuditTrail]
        public byte BatchTriggerHours
        {
            get { return _batchTriggerHours; }
            // Accepts any byte, including 0; the greater-than-zero rule is only enforced when
            // validation runs.
            set { ChangeProperty("BatchTriggerHours", ref _batchTriggerHours, value); }
        }

        [AuditTrail]
        public bool IsSecurityClearanceForCloseOutRequired
        {
            get { return _isSecurityClearanceForCloseOutRequired; }
            set { ChangeProperty("IsSecurityClearanceForCloseOutRequired", ref _isSecurityClearanceForCloseOutRequired, value); }
        }

        [AuditTrail]
        public WatchlistVetMode WatchlistVetMode
        {
            get { return _watchlistVetMode; }
            set { ChangeProperty("WatchlistVetMode", ref _watchlistVetMode, value); }
        }

        [AuditTrail]
        public bool HasFlightAddTrigger
        {
            get { return _hasFlightAddTrigger; }
            set { ChangeProperty("HasFlightAddTrigger", ref _hasFlightAddTrigger, value); }
        }

        [AuditTrail]
        public bool HasFlightChangeTrigger
        {
            get { return _hasFlightChangeTrigger; }
            set { ChangeProperty("HasFlightChangeTrigger", ref _hasFlightChangeTrigger, value); }
        }

        [AuditTrail]
        public bool HasFlightCancelTrigger
        {
            get { return _hasFlightCancelTrigger; }
            set { ChangeProperty("HasFlightCancelTrigger", ref _hasFlightCancelTrigger, value); }
        }
                
        [AuditTrail]
        public bool IsFlightPreDepartureCloseOutRequired
        {
            get { return _isFlightPreDepartureCloseOutRequired; }
            set { ChangeProperty("IsFlightPreDepartureCloseOutRequired", ref _isFlightPreDepartureCloseOutRequired, value); }
        }
                
        /// <summary>
        /// Turning this requirement off also clears IsFlightPostDepartureCloseOutOnBoard through
        /// its property, so that change is recorded too. Turning it on leaves the on-board flag as
        /// it was.
        /// </summary>
        [AuditTrail]
        public bool IsFlightPostDepartureCloseOutRequired
        {
            get { return _isFlightPostDepartureCloseOutRequired; }
            set
            {
                ChangeProperty("IsFlightPostDepartureCloseOutRequired", ref _isFlightPostDepartureCloseOutRequired, value);

                // Only the false case cascades. Copy sets this property before
                // IsFlightPostDepartureCloseOutOnBoard so the cascade cannot overwrite the copied
                // on-board value.
                if (!value)
                    IsFlightPostDepartureCloseOutOnBoard = false;
            }
        }

        /// <summary>
        /// It can still be set to true on its own while IsFlightPostDepartureCloseOutRequired is
        /// false; only the order of assignments decides what remains.
        /// </summary>
        [AuditTrail]
        public bool IsFlightPostDepartureCloseOutOnBoard
        {
            get { return _isFlightPostDepartureCloseOutOnBoard; }
            set { ChangeProperty("IsFlightPostDepartureCloseOutOnBoard", ref _isFlightPostDepartureCloseOutOnBoard, value); }
        }
                
        [AuditTrail]
        public bool HasCrewMemberAddTrigger
        {
            get { return _hasCrewMemberAddTrigger; }
            set { ChangeProperty("HasCrewMemberAddTrigger", ref _hasCrewMemberAddTrigger, value); }
        }

        [AuditTrail]
        public bool HasCrewMemberChangeTrigger
        {
            get { return _hasCrewMemberChangeTrigger; }
            set { ChangeProperty("HasCrewMemberChangeTrigger", ref _hasCrewMemberChangeTrigger, value); }
        }

        [AuditTrail]
        public bool HasCrewMemberCancelTrigger
        {
            get { return _hasCrewMemberCancelTrigger; }
            set { ChangeProperty("HasCrewMemberCancelTrigger", ref _hasCrewMemberCancelTrigger, value); }
        }

        [AuditTrail]
        public bool? IsBatchStatusOnBoardRequired
        {
            get { return _isBatchStatusOnBoardRequired; }
            set { ChangeProperty("IsBatchStatusOnBoardRequired", ref _isBatchStatusOnBoardRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchDobRequired
        {
            get { return _isBatchDobRequired; }
            set { ChangeProperty("IsBatchDobRequired", ref _isBatchDobRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchGenderRequired
        {
            get { return _isBatchGenderRequired; }
            set { ChangeProperty("IsBatchGenderRequired", ref _isBatchGenderRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchNationalityRequired
        {
            get { return _isBatchNationalityRequired; }
            set { ChangeProperty("IsBatchNationalityRequired", ref _isBatchNationalityRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchResidenceRequired
        {
            get { return _isBatchResidenceRequired; }
            set { ChangeProperty("IsBatchResidenceRequired", ref _isBatchResidenceRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchRoutingRequired
        {
            get { return _isBatchRoutingRequired; }
            set { ChangeProperty("IsBatchRoutingRequired", ref _isBatchRoutingRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchClearanceRequired
        {
            get { return _isBatchClearanceRequired; }
            set { ChangeProperty("IsBatchClearanceRequired", ref _isBatchClearanceRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchTravelDocumentRequired
        {
            get { return _isBatchTravelDocumentRequired; }
            set { ChangeProperty("IsBatchTravelDocumentRequired", ref _isBatchTravelDocumentRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchHomeAddressRequired
        {
            get { return _isBatchHomeAddressRequired; }
            set { ChangeProperty("IsBatchHomeAddressRequired", ref _isBatchHomeAddressRequired, value); }
        }

        [AuditTrail]
        public HomeAddressRequirementType BatchHomeAddressCondition
        {
            get { return _batchHomeAddressCondition; }
            set { ChangeProperty("BatchHomeAddressCondition", ref _batchHomeAddressCondition, value); }
        }

        [AuditTrail]
        public bool? IsBatchDestinationAddressRequired
        {
            get { return _isBatchDestinationAddressRequired; }
            set { ChangeProperty("IsBatchDestinationAddressRequired", ref _isBatchDestinationAddressRequired, value); }
        }

        [AuditTrail]
        public DestinationAddressRequirementType BatchDestinationAddressCondition
        {
            get { return _batchDestinationAddressCondition; }
            set { ChangeProperty("BatchDestinationAddressCondition", ref _batchDestinationAddressCondition, value); }
        }

        [AuditTrail]
        public bool? IsBatchBirthPlaceRequired
        {
            get { return _isBatchBirthPlaceRequired; }
            set { ChangeProperty("IsBatchBirthPlaceRequired", ref _isBatchBirthPlaceRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchMobilePhoneRequired
        {
            get { return _isBatchMobilePhoneRequired; }
            set { ChangeProperty("IsBatchMobilePhoneRequired", ref _isBatchMobilePhoneRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchEmergencyPhoneRequired
        {
            get { return _isBatchEmergencyPhoneRequired; }
            set { ChangeProperty("IsBatchEmergencyPhoneRequired", ref _isBatchEmergencyPhoneRequired, value); }
        }

        [AuditTrail]
        public bool? IsBatchEmailRequired
        {
            get { return _isBatchEmailRequired; }
            set { ChangeProperty("IsBatchEmailRequired", ref _isBatchEmailRequired, value); }
        }
        /// <summary>
        /// Uses the lifted | operator on nullable bools: true if any of the three flags is true,
        /// false only if all three are false, and null otherwise. Example: mobile null, emergency
        /// false, email false gives null; with email true it gives true.
        /// </summary>
        public bool? IsBatchContactDetailsRequired
        {
            get { return IsBatchMobilePhoneRequired | IsBatchEmergencyPhoneRequired | IsBatchEmailRequired; }
        }

        [AuditTrail]
        public bool? IsCheckInStatusOnBoardRequired
        {
            get { return _isCheckInStatusOnBoardRequired; }
            set { ChangeProperty("IsCheckInStatusOnBoardRequired", ref _isCheckInStatusOnBoardRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInDobRequired
        {
            get { return _isCheckInDobRequired; }
            set { ChangeProperty("IsCheckInDobRequired", ref _isCheckInDobRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInGenderRequired
        {
            get { return _isCheckInGenderRequired; }
            set { ChangeProperty("IsCheckInGenderRequired", ref _isCheckInGenderRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInNationalityRequired
        {
            get { return _isCheckInNationalityRequired; }
            set { ChangeProperty("IsCheckInNationalityRequired", ref _isCheckInNationalityRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInResidenceRequired
        {
            get { return _isCheckInResidenceRequired; }
            set { ChangeProperty("IsCheckInResidenceRequired", ref _isCheckInResidenceRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInRoutingRequired
        {
            get { return _isCheckInRoutingRequired; }
            set { ChangeProperty("IsCheckInRoutingRequired", ref _isCheckInRoutingRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInClearanceRequired
        {
            get { return _isCheckInClearanceRequired; }
            set { ChangeProperty("IsCheckInClearanceRequired", ref _isCheckInClearanceRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInTravelDocumentRequired
        {
            get { return _isCheckInTravelDocumentRequired; }
            set { ChangeProperty("IsCheckInTravelDocumentRequired", ref _isCheckInTravelDocumentRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInHomeAddressRequired
        {
            get { return _isCheckInHomeAddressRequired; }
            set { ChangeProperty("IsCheckInHomeAddressRequired", ref _isCheckInHomeAddressRequired, value); }
        }

        [AuditTrail]
        public HomeAddressRequirementType CheckInHomeAddressCondition
        {
            get { return _checkInHomeAddressCondition; }
            set { ChangeProperty("CheckInHomeAddressCondition", ref _checkInHomeAddressCondition, value); }
        }

        [AuditTrail]
        public bool? IsCheckInDestinationAddressRequired
        {
            get { return _isCheckInDestinationAddressRequired; }
            set { ChangeProperty("IsCheckInDestinationAddressRequired", ref _isCheckInDestinationAddressRequired, value); }
        }

        [AuditTrail]
        public DestinationAddressRequirementType CheckInDestinationAddressCondition
        {
            get { return _checkInDestinationAddressCondition; }
            set { ChangeProperty("CheckInDestinationAddressCondition", ref _checkInDestinationAddressCondition, value); }
        }

        [AuditTrail]
        public bool? IsCheckInBirthPlaceRequired
        {
            get { return _isCheckInBirthPlaceRequired; }
            set { ChangeProperty("IsCheckInBirthPlaceRequired", ref _isCheckInBirthPlaceRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInMobilePhoneRequired
        {
            get { return _isCheckInMobilePhoneRequired; }
            set { ChangeProperty("IsCheckInMobilePhoneRequired", ref _isCheckInMobilePhoneRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInEmergencyPhoneRequired
        {
            get { return _isCheckInEmergencyPhoneRequired; }
            set { ChangeProperty("IsCheckInEmergencyPhoneRequired", ref _isCheckInEmergencyPhoneRequired, value); }
        }

        [AuditTrail]
        public bool? IsCheckInEmailRequired
        {
            get { return _isCheckInEmailRequired; }
            set { ChangeProperty("IsCheckInEmailRequired", ref _isCheckInEmailRequired, value); }
        }
        /// <summary>
        /// Same three-state OR as IsBatchContactDetailsRequired, applied to the check-in flags.
        /// Because the constructor leaves all three null, it returns null until one is set.
        /// </summary>
        public bool? IsCheckInContactDetailsRequired
        {
            get { return IsCheckInMobilePhoneRequired | IsCheckInEmergencyPhoneRequired | IsCheckInEmailRequired; }
        }

        [AuditTrail]
        public string Remarks
        {
            get { return _remarks; }
            // Formatted before storage like the other strings, here with 1000 as the numeric
            // argument.
            set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 1000)); }
        }

        [AuditTrail]
        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }

        [AuditTrail]
        public string CreatedBy
        {
            get { return _createdBy; }
            // CreatedBy and UpdatedBy are formatted with 20 as the numeric argument, while the
            // timestamps below are stored exactly as assigned.
            set { ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
        }

        [AuditTrail]
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty("UpdatedBy", ref _updatedBy, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
        }

        /// <summary>
        /// Not audited and not routed through ChangeProperty: assigning a new collection, or null,
        /// replaces the reference directly with no change notification.
        /// </summary>
        public SecurityRuleCommunicationConfigs CommunicationConfigs
        {
            get { return _communicationsConfigs; }
            set { _communicationsConfigs = value; }
        }
        /// <summary>
        /// Guards against null because the setter above accepts null. It is false both for a null
        /// collection and for an empty one.
        /// </summary>
        public bool HasCommunicationConfigs
        {
            get { return _communicationsConfigs != null && _communicationsConfigs.Count > 0; }
        }
        /// <summary>
        /// Returns 0 for a null collection instead of throwing, matching HasCommunicationConfigs.
        /// </summary>
        public int CommunicationConfigsCount
        {
            get { return _communicationsConfigs != null ? _communicationsConfigs.Count : 0; }
        }
        /// <summary>
        /// The isAny* flags are chained, so each is true only if every earlier criterion was also
        /// "any". The whole result collapses to "*** ANY ***" only when country, carrier, flight
        /// type and routing are all unrestricted. Otherwise the full text is returned, including
        /// the parts that are "any". Example: country set, rest unrestricted gives "Country:
        /// &lt;country&gt;, Carrier(s): *** ANY ***, Flight Type(s): *** ANY ***, Flight
        /// Routing(s): *** ANY ***".
        /// </summary>
        public string CommunicationConfigSelection
        {
            get
            {                
                var buffer = new StringBuilder();

                bool isAnyCountry = true && (CountryEntitySelection.Equals("*** ANY ***") || string.IsNullOrEmpty(CountryEntitySelection));
                // The country part is always appended; the later parts are appended only when
                // their selection text is non-empty.
                buffer.Append(string.Format("Country: {0}", CountryEntitySelection));

                bool isAnyCarrier = isAnyCountry && (CarrierSelection.Equals("*** ANY ***") || string.IsNullOrEmpty(CarrierSelection));
                if (!string.IsNullOrEmpty(CarrierSelection))
                    buffer.Append(string.Format(", Carrier(s): {0}", CarrierSelection));

                bool isAnyFlightType = isAnyCarrier && (FlightTypeSelection.Equals("*** ANY ***") || string.IsNullOrEmpty(FlightTypeSelection));
                if (!string.IsNullOrEmpty(FlightTypeSelection))
                    buffer.Append(string.Format(", Flight Type(s): {0}", FlightTypeSelection));

                bool isAnyFlightRouting = isAnyFlightType && (FlightRoutingSelection.Equals("*** ANY ***") || string.IsNullOrEmpty(FlightRoutingSelection));
                if (!string.IsNullOrEmpty(FlightRoutingSelection))
                    buffer.Append(string.Format(", Flight Routing(s): {0}", FlightRoutingSelection));

                // The text built in the buffer is discarded when all four criteria are
                // unrestricted.
                return isAnyFlightRouting
                    ? "*** ANY ***"
                    : buffer.ToString();
            }
        }
        #endregion ================= Properties

        #region ================= Events              
        /// <summary>
        /// Unlike CommunicationConfigSelection, this always lists all four criteria and never
        /// collapses to a single "*** ANY ***", and it labels routing as "Routing(s)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Country: {0}, Carrier(s): {1}, Flight Type(s): {2}, Routing(s): {3}", 
                CountryEntitySelection, CarrierSelection, FlightTypeSelection, FlightRoutingSelection);
        }

        /// <summary>
        /// Copies only the transmission, trigger, batch and check-in settings, all through the
        /// public setters. ID, the country, flight type, routing and carrier criteria, Remarks,
        /// IsActive, the created and updated values, and CommunicationConfigs are not copied and
        /// keep the constructor defaults on the new instance, so it fails the country, flight-type
        /// and routing rules until those are set.
        /// </summary>
        public CrewMemberSecurityRule Copy()
        {
            CrewMemberSecurityRule rule = new CrewMemberSecurityRule();

            #region ================= Security Routine
            rule.TransmissionType = TransmissionType;
            rule.IsFcmFromMcl = IsFcmFromMcl;
            rule.IsBatchSubmissionRequired = IsBatchSubmissionRequired;
            rule.IsBatchValidationRequired = IsBatchValidationRequired;
            rule.BatchTriggerHours = BatchTriggerHours;
            rule.IsSecurityClearanceForCloseOutRequired = IsSecurityClearanceForCloseOutRequired;
            rule.WatchlistVetMode = WatchlistVetMode;
            #endregion ================= Security Routine

            #region ================= Triggers
            rule.HasFlightAddTrigger = HasFlightAddTrigger;
            rule.HasFlightChangeTrigger = HasFlightChangeTrigger;
            rule.HasFlightCancelTrigger = HasFlightCancelTrigger;
            rule.IsFlightPreDepartureCloseOutRequired = IsFlightPreDepartureCloseOutRequired;
            // Must stay before the on-board assignment: setting this to false clears
            // IsFlightPostDepartureCloseOutOnBoard, so the reverse order would lose a copied true
            // on-board value.
            rule.IsFlightPostDepartureCloseOutRequired = IsFlightPostDepartureCloseOutRequired;
            rule.IsFlightPostDepartureCloseOutOnBoard = IsFlightPostDepartureCloseOutOnBoard;
            rule.HasCrewMemberAddTrigger = HasCrewMemberAddTrigger;
            rule.HasCrewMemberChangeTrigger = HasCrewMemberChangeTrigger;
            rule.HasCrewMemberCancelTrigger = HasCrewMemberCancelTrigger;
            #endregion ================= Triggers

            #region ================= Batch
            // The nullable flags are copied as they are, so null stays null on the copy and the
            // combined contact-details results match the source.
            rule.IsBatchStatusOnBoardRequired = IsBatchStatusOnBoardRequired;
            rule.IsBatchDobRequired = IsBatchDobRequired;
            rule.IsBatchGenderRequired = IsBatchGenderRequired;
            rule.IsBatchNationalityRequired = IsBatchNationalityRequired;
            rule.IsBatchResidenceRequired = IsBatchResidenceRequired;
            rule.IsBatchRoutingRequired = IsBatchRoutingRequired;
            rule.IsBatchClearanceRequired = IsBatchClearanceRequired;
            rule.IsBatchTravelDocumentRequired = IsBatchTravelDocumentRequired;
            rule.IsBatchHomeAddressRequired = IsBatchHomeAddressRequired;
            rule.BatchHomeAddressCondition = BatchHomeAddressCondition;
            rule.IsBatchDestinationAddressRequired = IsBatchDestinationAddressRequired;
            rule.BatchDestinationAddressCondition = BatchDestinationAddressCondition;
            rule.IsBatchBirthPlaceRequired = IsBatchBirthPlaceRequired;
            rule.IsBatchMobilePhoneRequired = IsBatchMobilePhoneRequired;
            rule.IsBatchEmergencyPhoneRequired = IsBatchEmergencyPhoneRequired;
            rule.IsBatchEmailRequired = IsBatchEmailRequired;
            #endregion ================= Batch

            #region ================= Check-In
            rule.IsCheckInStatusOnBoardRequired = IsCheckInStatusOnBoardRequired;
            rule.IsCheckInDobRequired = IsCheckInDobRequired;
            rule.IsCheckInGenderRequired = IsCheckInGenderRequired;
            rule.IsCheckInNationalityRequired = IsCheckInNationalityRequired;
            rule.IsCheckInResidenceRequired = IsCheckInResidenceRequired;
            rule.IsCheckInRoutingRequired = IsCheckInRoutingRequired;
            rule.IsCheckInClearanceRequired = IsCheckInClearanceRequired;
            rule.IsCheckInTravelDocumentRequired = IsCheckInTravelDocumentRequired;
            rule.IsCheckInHomeAddressRequired = IsCheckInHomeAddressRequired;
            rule.CheckInHomeAddressCondition = CheckInHomeAddressCondition;
            rule.IsCheckInDestinationAddressRequired = IsCheckInDestinationAddressRequired;
            rule.CheckInDestinationAddressCondition = CheckInDestinationAddressCondition;
            rule.IsCheckInBirthPlaceRequired = IsCheckInBirthPlaceRequired;
            rule.IsCheckInMobilePhoneRequired = IsCheckInMobilePhoneRequired;
            rule.IsCheckInEmergencyPhoneRequired = IsCheckInEmergencyPhoneRequired;
            rule.IsCheckInEmailRequired = IsCheckInEmailRequired;
            #endregion ================= Check-In
            
            return rule;
        }

        /// <summary>
        /// Returns false at once unless the rule has communication configs and one of them matches
        /// a filter built from the transmission type and environment. A NotSet transmissionType
        /// argument falls back to the rule's own TransmissionType. Only after a match does the
        /// timeline decide which close-out flag answers: pre-departure, post-departure, or either
        /// one. Example: NotSet timeline, pre false, post true and a matching config returns true.
        /// </summary>
        public bool HasFlightCloseoutRequirement(FlightCloseOutTimeline timeline = FlightCloseOutTimeline.NotSet, ApisTransmissionType transmissionType = ApisTransmissionType.NotSet, bool isProductionEnvironment = true) //isProduction=true (Prod) , false (Sim)
        {
            // The HasCommunicationConfigs check runs first, and || stops evaluation there, so
            // HasCommunicationConfig is never called on a null or empty collection.
            if (!HasCommunicationConfigs || !CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter()
            {
                TransmissionType = (transmissionType == ApisTransmissionType.NotSet) ? TransmissionType : transmissionType,
                IsProductionEnvironment = isProductionEnvironment,
            }))
                return false;

            switch (timeline)
            {
                case FlightCloseOutTimeline.PreDeparture:
                    return IsFlightPreDepartureCloseOutRequired;
                case FlightCloseOutTimeline.PostDeparture:
                    return IsFlightPostDepartureCloseOutRequired;
                // NotSet and any other timeline value fall here, so either close-out requirement
                // is enough.
                default:
                    return (IsFlightPreDepartureCloseOutRequired || IsFlightPostDepartureCloseOutRequired);
            }
        }
        #endregion ================= Events
    }
}
