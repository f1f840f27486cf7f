/*
 * Configures, for a carrier code, country entity and flight routing, which health checks apply:
 * negative test, vaccination, SHC with per-field checks, verification and attestation, each with
 * its own condition, activity and age thresholds. Age thresholds are stored as total months, and
 * the Years and Months properties split and rebuild those totals for editing. Setters go through
 * ChangeProperty, and most are marked with AuditTrail. CreateValidationRules requires a carrier,
 * country, routing and instructions and an ordered minor age range. Copy clones the configuration
 * into a new rule, and static lists give the statuses accepted at check-in and boarding.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckRule : BaseObject
    {
        /// <summary>
        /// Guid.Empty until assigned; Copy does not carry it over, so a copy starts with an empty
        /// ID.
        /// </summary>
        private System.Guid _id;
        private string _carrierCode;
        private string _countryEntity;
        /// <summary>
        /// Starts as NotSet, which IsValidFlightRouting rejects, so a routing must be chosen before
        /// the rule validates.
        /// </summary>
        private FlightRouting _flightRouting;
        private string _instructions;
        private bool _isNegativeTestRequired;
        private HealthCheckNegativeTestRequirementCondition _negativeTestRequirementCondition;
        private HealthCheckRequirementsValidationActivityType _negativeTestRequirementActivity;
        private int _negativeTestStartAgeTotalMonths;
        private bool _isVaccinationRequired;
        private HealthCheckVaccinationRequirementCondition _vaccinationRequirementCondition;
        private HealthCheckRequirementsValidationActivityType _vaccinationRequirementActivity;
        private int _vaccinationStartAgeTotalMonths;
        private bool _isShcRequired;
        private HealthCheckShcRequirementCondition _shcRequirementCondition;
        private bool _isShcLastNameCheckEnabled;
        private bool _isShcFirstNameCheckEnabled;
        private bool _isShcDobCheckEnabled;
        private bool _isShcVaccinationCheckEnabled;
        private bool _isShcIssuerCheckEnabled;
        private bool _isVerificationRequired;
        private HealthCheckRequirementsValidationActivityType _verificationRequirementActivity;
        private bool _isRemarksForFailedVerificationRequired;
        private bool _isAttestationRequired;
        private HealthCheckRequirementsValidationActivityType _attestationRequirementActivity;
        private int _attestationMinorStartAgeTotalMonths;
        private int _attestationMinorEndAgeTotalMonths;
        private bool _isActive;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
        /// <summary>
        /// Nested requirements object; it is kept out of ChangeProperty, has no AuditTrail
        /// attribute, and Copy does not copy it.
        /// </summary>
        private HealthCheckRuleRequirements _requirements;

        /// <summary>
        /// These defaults leave a new rule invalid until carrier, country, routing and instructions
        /// are set, while its minor age range already passes IsValidMinorAge.
        /// </summary>
        public HealthCheckRule()
        {
            _id = System.Guid.Empty;
            _carrierCode = string.Empty;
            _countryEntity = string.Empty;
            _flightRouting = FlightRouting.NotSet;
            _instructions = string.Empty;
            _isNegativeTestRequired = false;
            _negativeTestRequirementCondition = HealthCheckNegativeTestRequirementCondition.None;
            // The negative test activity starts as NotSet, whereas the vaccination, verification
            // and attestation activities start as NoAction.
            _negativeTestRequirementActivity = HealthCheckRequirementsValidationActivityType.NotSet;
            // 24 months: NegativeTestStartAgeYears reads 2 and NegativeTestStartAgeMonths reads 0.
            _negativeTestStartAgeTotalMonths = 24;
            _isVaccinationRequired = false;
            _vaccinationRequirementCondition = HealthCheckVaccinationRequirementCondition.None;
            _vaccinationRequirementActivity = HealthCheckRequirementsValidationActivityType.NoAction;
            // 144 months, which reads as 12 years and 0 months.
            _vaccinationStartAgeTotalMonths = 144;
            _isShcRequired = false;
            // The SHC condition starts as Mandatory even though IsShcRequired starts false.
            _shcRequirementCondition = HealthCheckShcRequirementCondition.Mandatory;
            _isShcLastNameCheckEnabled = false;
            _isShcFirstNameCheckEnabled = false;
            _isShcDobCheckEnabled = false;
            _isShcVaccinationCheckEnabled = false;
            _isShcIssuerCheckEnabled = false;
            _isVerificationRequired = false;
            _verificationRequirementActivity = HealthCheckRequirementsValidationActivityType.NoAction;
            _isRemarksForFailedVerificationRequired = false;
            _isAttestationRequired = false;
            _attestationRequirementActivity = HealthCheckRequirementsValidationActivityType.NoAction;
            // The minor range defaults to 24 through 216 months, that is 2 years 0 months to 18
            // years 0 months, so the start is below the end.
            _attestationMinorStartAgeTotalMonths = 24;
            _attestationMinorEndAgeTotalMonths = 216;
            _isActive = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
            // A fresh HealthCheckRuleRequirements is created for each rule, so Requirements is not
            // null unless it is later set to null.
            _requirements = new HealthCheckRuleRequirements();
        }

        /// <summary>
        /// Adds rules on top of the base list; each rule receives one of the checks below as a
        /// delegate.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            // These keys come from nameof, so they follow any rename of CarrierCode,
            // CountryEntity, FlightRouting or Instructions.
            rules.Add(new SimpleValidationRule(nameof(CarrierCode), "Carrier is required", IsValidCarrier));
            rules.Add(new SimpleValidationRule(nameof(CountryEntity), "Country is required", IsValidCountry));
            rules.Add(new SimpleValidationRule(nameof(FlightRouting), "Flight Routing is required", IsValidFlightRouting));
            rules.Add(new SimpleValidationRule(nameof(Instructions), "Instructions are required", IsValidInstructions));
            // Both age rules use literal keys with the same check and message, so one bad range is
            // reported under both the start key and the end key.
            rules.Add(new SimpleValidationRule("AttestationMinorStartAge", "Minor Start Age must be less than or equal to Minor End Age", IsValidMinorAge));
            rules.Add(new SimpleValidationRule("AttestationMinorEndAge", "Minor Start Age must be less than or equal to Minor End Age", IsValidMinorAge));
            return rules;
        }

        public bool IsValidCarrier()
        {
            // A null or empty carrier code fails; IsValidCountry and IsValidInstructions below
            // apply the same test to their own fields.
            return !string.IsNullOrEmpty(_carrierCode);
        }

        public bool IsValidCountry()
        {
            return !string.IsNullOrEmpty(_countryEntity);
        }

        public bool IsValidFlightRouting()
        {
            // Only NotSet fails; any other FlightRouting value passes.
            return _flightRouting != FlightRouting.NotSet;
        }

        public bool IsValidInstructions()
        {
            return !string.IsNullOrEmpty(_instructions);
        }

        /// <summary>
        /// Compares the stored totals, so equal values pass: a start of 24 with an end of 216
        /// passes, and a start of 216 with an end of 24 fails.
        /// </summary>
        public bool IsValidMinorAge()
        {
            return _attestationMinorStartAgeTotalMonths <= _attestationMinorEndAgeTotalMonths;
        }

        /// <summary>
        /// Statuses accepted at check-in are NotApplicable, Pass and Warning. This list has the
        /// same members as the boarding list below but is a separate list, and as a public static
        /// field it is shared by every rule.
        /// </summary>
        public static List<HealthCheckVerificationStatus> ValidForCheckInHealthCheckVerificationStatuses = new List<HealthCheckVerificationStatus>() { HealthCheckVerificationStatus.NotApplicable, HealthCheckVerificationStatus.Pass, HealthCheckVerificationStatus.Warning };

        /// <summary>
        /// Verification statuses accepted at boarding; Warning passes here as well as Pass.
        /// </summary>
        public static List<HealthCheckVerificationStatus> ValidForBoardingHealthCheckVerificationStatuses = new List<HealthCheckVerificationStatus>() { HealthCheckVerificationStatus.NotApplicable, HealthCheckVerificationStatus.Pass, HealthCheckVerificationStatus.Warning };

        /// <summary>
        /// Attestation statuses accepted at boarding: only NotApplicable and Completed.
        /// </summary>
        public static List<HealthCheckAttestationStatus> ValidForBoardingHealthCheckAttestationStatuses = new List<HealthCheckAttestationStatus>() { HealthCheckAttestationStatus.NotApplicable, HealthCheckAttestationStatus.Completed };

        /// <summary>
        /// ID has no AuditTrail attribute, unlike the configuration properties below.
        /// </summary>
        public System.Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        [AuditTrail()]
        public string CarrierCode
        {
            get { return _carrierCode; }
            // Trimmed, then passed to FormatString with a maxLength of 3.
            set { ChangeProperty(nameof(CarrierCode), ref _carrierCode, FormatString(value, isTrim: true, maxLength: 3)); }
        }

        public string CarrierSelection
        {
            // Read-only; maps a null carrier code to an empty string and otherwise returns the
            // code unchanged.
            get { if (!string.IsNullOrEmpty(_carrierCode)) return _carrierCode; else return string.Empty; }
        }

        [AuditTrail()]
        public string CountryEntity
        {
            get { return _countryEntity; }
            // Trimmed, then passed to FormatString with a maxLength of 15.
            set { ChangeProperty(nameof(CountryEntity), ref _countryEntity, FormatString(value, isTrim: true, maxLength: 15)); }
        }

        public string CountrySelection
        {
            // Same null-to-empty mapping as CarrierSelection, applied to the country entity.
            get { if (!string.IsNullOrEmpty(_countryEntity)) return _countryEntity; else return string.Empty; }
        }

        [AuditTrail()]
        public FlightRouting FlightRouting
        {
            get { return _flightRouting; }
            set { ChangeProperty(nameof(FlightRouting), ref _flightRouting, value); }
        }

        public string FlightRoutingSelection
        {
            // Returns an empty string when routing is NotSet, and otherwise the enum value's
            // description from GetDescription.
            get { if (_flightRouting != FlightRouting.NotSet) return _flightRouting.GetDescription(); else return string.Empty; }
        }

        public string CountryEntityWithRouting
        {
            // Formats the country followed by the routing description in parentheses; unlike
            // FlightRoutingSelection, it calls GetDescription even when routing is NotSet.
            get { return $"{CountryEntity} ({FlightRouting.GetDescription()})"; }
        }

        [AuditTrail()]
        public string Instructions
        {
            get { return _instructions; }
            // Not trimmed; passed to FormatString with a maxLength of 500.
            set { ChangeProperty(nameof(Instructions), ref _instructions, FormatString(value, isTrim: false, maxLength: 500)); }
        }

        [AuditTrail()]
        public bool IsNegativeTestRequired
        {
            get { return _isNegativeTestRequired; }
            set { ChangeProperty(nameof(IsNegativeTestRequired), ref _isNegativeTestRequired, value); }
        }

        [AuditTrail()]
        public HealthCheckNegativeTestRequirementCondition NegativeTestRequirementCondition
        {
            get { return _negativeTestRequirementCondition; }
            set { ChangeProperty(nameof(NegativeTestRequirementCondition), ref _negativeTestRequirementCondition, value); }
        }

        [AuditTrail()]
        public HealthCheckRequirementsValidationActivityType NegativeTestRequirementActivity
        {
            get { return _negativeTestRequirementActivity; }
            set { ChangeProperty(nameof(NegativeTestRequirementActivity), ref _negativeTestRequirementActivity, value); }
        }

        [AuditTrail()]
        public int NegativeTestStartAgeTotalMonths
        {
            get { return _negativeTestStartAgeTotalMonths; }
            set { ChangeProperty(nameof(NegativeTestStartAgeTotalMonths), ref _negativeTestStartAgeTotalMonths, value); }
        }

        public int NegativeTestStartAgeYears
        {
            // Whole years by integer division: 30 total months gives 2.
            get { return NegativeTestStartAgeTotalMonths / 12; }
            // Keeps the current leftover months: with 30 total months, setting 3 years stores 3 *
            // 12 + 6 = 42. The change goes through NegativeTestStartAgeTotalMonths, so
            // ChangeProperty sees the total-months name.
            set { NegativeTestStartAgeTotalMonths = value * 12 + NegativeTestStartAgeMonths; }
        }

        public int NegativeTestStartAgeMonths
        {
            // Leftover months after the whole years: 30 total months gives 6.
            get { return NegativeTestStartAgeTotalMonths % 12; }
            // The value is not range-checked: with 2 years, setting 14 months stores 38, which
            // then reads back as 3 years 2 months.
            set { NegativeTestStartAgeTotalMonths = NegativeTestStartAgeYears * 12 + value; }
        }

        [AuditTrail()]
        public bool IsVaccinationRequired
        {
            get { return _isVaccinationRequired; }
            set { ChangeProperty(nameof(IsVaccinationRequired), ref _isVaccinationRequired, value); }
        }

        [AuditTrail()]
        public HealthCheckVaccinationRequirementCondition VaccinationRequirementCondition
        {
            get { return _vaccinationRequirementCondition; }
            set { ChangeProperty(nameof(VaccinationRequirementCondition), ref _vaccinationRequirementCondition, value); }
        }

        [AuditTrail()]
        public HealthCheckRequirementsValidationActivityType VaccinationRequirementActivity
        {
            get { return _vaccinationRequirementActivity; }
            set { ChangeProperty(nameof(VaccinationRequirementActivity), ref _vaccinationRequirementActivity, value); }
        }

        [AuditTrail()]
        public int VaccinationStartAgeTotalMonths
        {
            get { return _vaccinationStartAgeTotalMonths; }
            set { ChangeProperty(nameof(VaccinationStartAgeTotalMonths), ref _vaccinationStartAgeTotalMonths, value); }
        }

        public int VaccinationStartAgeYears
        {
            // Same split as the negative test age: 150 total months reads as 12 years and 6
            // months.
            get { return VaccinationStartAgeTotalMonths / 12; }
            // Keeps the current months: from 150, setting 10 years stores 126.
            set { VaccinationStartAgeTotalMonths = value * 12 + VaccinationStartAgeMonths; }
        }

        public int VaccinationStartAgeMonths
        {
            get { return VaccinationStartAgeTotalMonths % 12; }
            // Keeps the current years: from 150, setting 0 months stores 144.
            set { VaccinationStartAgeTotalMonths = VaccinationStartAgeYears * 12 + value; }
        }

        [AuditTrail()]
        public bool IsShcRequired
        {
            get { return _isShcRequired; }
            // IsShcRequired and the condition and per-field check flags below are stored
            // independently; nothing here turns the field checks off when SHC is not required.
            set { ChangeProperty(nameof(IsShcRequired), ref _isShcRequired, value); }
        }

        [AuditTrail()]
        public HealthCheckShcRequirementCondition ShcRequirementCondition
        {
            get { return _shcRequirementCondition; }
            set { ChangeProperty(nameof(ShcRequirementCondition), ref _shcRequirementCondition, value); }
        }

        [AuditTrail()]
        public bool IsShcLastNameCheckEnabled
        {
            get { return _isShcLastNameCheckEnabled; }
            set { ChangeProperty(nameof(IsShcLastNameCheckEnabled), ref _isShcLastNameCheckEnabled, value); }
        }

        [AuditTrail()]
        public bool IsShcFirstNameCheckEnabled
        {
            get { return _isShcFirstNameCheckEnabled; }
            set { ChangeProperty(nameof(IsShcFirstNameCheckEnabled), ref _isShcFirstNameCheckEnabled, value); }
        }

        [AuditTrail()]
        public bool IsShcDobCheckEnabled
        {
            get { return _isShcDobCheckEnabled; }
            set { ChangeProperty(nameof(IsShcDobCheckEnabled), ref _isShcDobCheckEnabled, value); }
        }

        [AuditTrail()]
        public bool IsShcVaccinationCheckEnabled
        {
            get { return _isShcVaccinationCheckEnabled; }
            set { ChangeProperty(nameof(IsShcVaccinationCheckEnabled), ref _isShcVaccinationCheckEnabled, value); }
        }

        [AuditTrail()]
        public bool IsShcIssuerCheckEnabled
        {
            get { return _isShcIssuerCheckEnabled; }
            set { ChangeProperty(nameof(IsShcIssuerCheckEnabled), ref _isShcIssuerCheckEnabled, value); }
        }

        [AuditTrail()]
        public bool IsVerificationRequired
        {
            get { return _isVerificationRequired; }
            set { ChangeProperty(nameof(IsVerificationRequired), ref _isVerificationRequired, value); }
        }

        [AuditTrail()]
        public HealthCheckRequirementsValidationActivityType VerificationRequirementActivity
        {
            get { return _verificationRequirementActivity; }
            set { ChangeProperty(nameof(VerificationRequirementActivity), ref _verificationRequirementActivity, value); }
        }

        [AuditTrail()]
        public bool IsRemarksForFailedVerificationRequired
        {
            get { return _isRemarksForFailedVerificationRequired; }
            // Stored independently of IsVerificationRequired; no code here ties the two together.
            set { ChangeProperty(nameof(IsRemarksForFailedVerificationRequired), ref _isRemarksForFailedVerificationRequired, value); }
        }

        [AuditTrail()]
        public bool IsAttestationRequired
        {
            get { return _isAttestationRequired; }
            set { ChangeProperty(nameof(IsAttestationRequired), ref _isAttestationRequired, value); }
        }

        [AuditTrail()]
        public HealthCheckRequirementsValidationActivityType AttestationRequirementActivity
        {
            get { return _attestationRequirementActivity; }
            set { ChangeProperty(nameof(AttestationRequirementActivity), ref _attestationRequirementActivity, value); }
        }

        [AuditTrail()]
        public int AttestationMinorStartAgeTotalMonths
        {
            get { return _attestationMinorStartAgeTotalMonths; }
            // The minor start and end totals are what IsValidMinorAge compares, so setting either
            // one, directly or through its Years or Months property, can make the rule invalid.
            set { ChangeProperty(nameof(AttestationMinorStartAgeTotalMonths), ref _attestationMinorStartAgeTotalMonths, value); }
        }

        public int AttestationMinorStartAgeYears
        {
            get { return AttestationMinorStartAgeTotalMonths / 12; }
            // Same rebuild as the other age setters: from 24 total months, setting 5 years stores
            // 60.
            set { AttestationMinorStartAgeTotalMonths = value * 12 + AttestationMinorStartAgeMonths; }
        }

        public int AttestationMinorStartAgeMonths
        {
            get { return AttestationMinorStartAgeTotalMonths % 12; }
            set { AttestationMinorStartAgeTotalMonths = AttestationMinorStartAgeYears * 12 + value; }
        }

        [AuditTrail()]
        public int AttestationMinorEndAgeTotalMonths
        {
            get { return _attestationMinorEndAgeTotalMonths; }
            set { ChangeProperty(nameof(AttestationMinorEndAgeTotalMonths), ref _attestationMinorEndAgeTotalMonths, value); }
        }

        public int AttestationMinorEndAgeYears
        {
            get { return AttestationMinorEndAgeTotalMonths / 12; }
            // From 216 total months, setting 17 years stores 204, which is still above a start of
            // 24 and so still valid.
            set { AttestationMinorEndAgeTotalMonths = value * 12 + AttestationMinorEndAgeMonths; }
        }

        public int AttestationMinorEndAgeMonths
        {
            get { return AttestationMinorEndAgeTotalMonths % 12; }
            // From 216 total months, setting 6 months stores 222, which reads back as 18 years 6
            // months.
            set { AttestationMinorEndAgeTotalMonths = AttestationMinorEndAgeYears * 12 + value; }
        }

        [AuditTrail()]
        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty(nameof(IsActive), ref _isActive, value); }
        }

        /// <summary>
        /// The created and updated fields have no AuditTrail attribute and start empty or null;
        /// Copy leaves them at those defaults.
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
            set { ChangeProperty(nameof(CreatedBy), ref _createdBy, value); }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty(nameof(CreatedTimestampUTC), ref _createdTimestampUTC, value); }
        }

        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty(nameof(UpdatedBy), ref _updatedBy, value); }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty(nameof(UpdatedTimestampUTC), ref _updatedTimestampUTC, value); }
        }

        public HealthCheckRuleRequirements Requirements
        {
            get { return _requirements; }
            // Assigns the field directly, bypassing ChangeProperty, and accepts null.
            set { _requirements = value; }
        }

        public override string ToString()
        {
            // Instructions and the requirement settings are left out of the text.
            return $"Carrier: {CarrierCode}, Country: {CountryEntity}, Routing: {FlightRouting.GetDescription()}";
        }

        public HealthCheckRule Copy()
        {
            // Builds the copy through the public setters, so string values pass through
            // FormatString again. ID, the created and updated fields and Requirements keep the new
            // rule's defaults. The Years and Months properties are not set, because the totals
            // already cover them.
            return new HealthCheckRule
            {
                CarrierCode = this.CarrierCode,
                CountryEntity = this.CountryEntity,
                FlightRouting = this.FlightRouting,
                Instructions = this.Instructions,
                IsNegativeTestRequired = this.IsNegativeTestRequired,
                NegativeTestRequirementCondition = this.NegativeTestRequirementCondition,
                NegativeTestRequirementActivity = this.NegativeTestRequirementActivity,
                NegativeTestStartAgeTotalMonths = this.NegativeTestStartAgeTotalMonths,
                IsVaccinationRequired = this.IsVaccinationRequired,
                VaccinationRequirementCondition = this.VaccinationRequirementCondition,
                VaccinationRequirementActivity = this.VaccinationRequirementActivity,
                VaccinationStartAgeTotalMonths = this.VaccinationStartAgeTotalMonths,
                IsShcRequired = this.IsShcRequired,
                ShcRequirementCondition = this.ShcRequirementCondition,
                IsShcLastNameCheckEnabled = this.IsShcLastNameCheckEnabled,
                IsShcFirstNameCheckEnabled = this.IsShcFirstNameCheckEnabled,
                IsShcDobCheckEnabled = this.IsShcDobCheckEnabled,
                IsShcVaccinationCheckEnabled = this.IsShcVaccinationCheckEnabled,
                IsShcIssuerCheckEnabled = this.IsShcIssuerCheckEnabled,
                IsVerificationRequired = this.IsVerificationRequired,
                VerificationRequirementActivity = this.VerificationRequirementActivity,
                IsRemarksForFailedVerificationRequired = this.IsRemarksForFailedVerificationRequired,
                IsAttestationRequired = this.IsAttestationRequired,
                AttestationRequirementActivity = this.AttestationRequirementActivity,
                AttestationMinorStartAgeTotalMonths = this.AttestationMinorStartAgeTotalMonths,
                AttestationMinorEndAgeTotalMonths = this.AttestationMinorEndAgeTotalMonths,
                IsActive = this.IsActive
            };
        }
    }
}
