/*
 * Records one passenger's health-check outcome against one rule: a verification status with
 * remarks, an optional attestation response with adult details, and links to the rule and a
 * vaccination exemption. Each link is kept as an ID, and the matching object references are filled
 * in afterwards by the collection's Set* methods, which look up those IDs in loaded lists. The
 * collection's SetVerificationStatus and SetAttestationResponse find a transaction by rule ID,
 * create and add one when none exists, then call the item's method of the same name. Most setters
 * route through the base class's ChangeProperty, and the collection's IsDirty combines the items'
 * flags.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Helpers;
using System.Collections.ObjectModel;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Serialization;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects {
    [Serializable]
    public class PassengerHealthCheckTransaction : BaseObject {
        private Guid _id;
        private Guid _passengerID;
        private Guid _healthCheckRuleID;        // link
        private HealthCheckRule _healthCheckRule;
        /// <summary>
        /// Read by CountryEntityWithRouting and by the CountryEntity filter, so it is still
        /// available when HealthCheckRule has not been resolved.
        /// </summary>
        private string _countryEntity;              // duplicated from healthCheckRule
        /// <summary>
        /// HasRequirements treats both null and an empty dictionary as having no requirements.
        /// </summary>
        private SerializableDictionary<Guid, bool> _requirements;            // copied dictionary from healthCheckRule_Requirement
        private HealthCheckVerificationStatus _verificationStatus;
        private string _verificationRemarks;
        private Guid _attestationResponseID;    // link
        private HealthCheckAttestationResponse _attestationResponse;
        private Guid _vaccinationExemptionID;        // link
        private HealthCheckVaccinationExemption _vaccinationExemption;
        private DateTime? _attestationTimestampUTC;
        private string _attestationAdultLastName;
        private string _attestationAdultFirstName;
        private DateTime? _attestationAdultDOB;
        private string _attestationRemarks;

        #region constructor
        /// <summary>
        /// Starts every ID at Guid.Empty, every object link at null and every text field at
        /// string.Empty, with status NotApplicable; Requirements begins as an empty dictionary
        /// rather than null.
        /// </summary>
        public PassengerHealthCheckTransaction()
            : base() {
            _id = Guid.Empty;
            _passengerID = Guid.Empty;
            _healthCheckRuleID = Guid.Empty;
            _healthCheckRule = null;

            _countryEntity = string.Empty;
            _requirements = new SerializableDictionary<Guid, bool>();

            _verificationStatus = HealthCheckVerificationStatus.NotApplicable;
            _verificationRemarks = string.Empty;

            _attestationResponseID = Guid.Empty;
            _attestationResponse = null;

            _vaccinationExemptionID = Guid.Empty;
            _vaccinationExemption = null;

            _attestationTimestampUTC = null;
            _attestationAdultLastName = string.Empty;
            _attestationAdultFirstName = string.Empty;
            _attestationAdultDOB = null;
            _attestationRemarks = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor so Requirements and the attestation fields get
        /// their defaults; ID stays Guid.Empty and must be set separately.
        /// </summary>
        public PassengerHealthCheckTransaction(Guid passengerID, Guid healthCheckRuleID, string countryEntity, HealthCheckVerificationStatus verificationStatus)
            : this() {
            _passengerID = passengerID;
            _healthCheckRuleID = healthCheckRuleID;
            _countryEntity = countryEntity;
            _verificationStatus = verificationStatus;
        }
        #endregion

        #region public properties
        public Guid ID {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public Guid PassengerID {
            get { return _passengerID; }
            set { ChangeProperty("PassengerID", ref _passengerID, value); }
        }

        public Guid HealthCheckRuleID {
            get { return _healthCheckRuleID; }
            set { ChangeProperty("HealthCheckRuleID", ref _healthCheckRuleID, value); }
        }

        /// <summary>
        /// Plain setter that bypasses ChangeProperty, so assigning the resolved rule is not handled
        /// the way a change to HealthCheckRuleID is; SetHealthCheckRules on the collection fills
        /// it.
        /// </summary>
        public HealthCheckRule HealthCheckRule {
            get { return _healthCheckRule; }
            set { _healthCheckRule = value; }
        }

        public string CountryEntity {
            get { return _countryEntity; }
            set { ChangeProperty("CountryEntity", ref _countryEntity, value); }
        }

        /// <summary>
        /// With CountryEntity "X" and a rule whose routing description is "Y" this yields "X (Y)";
        /// with no rule resolved it yields just "X".
        /// </summary>
        public string CountryEntityWithRouting {
            get {
                if (HealthCheckRule != null)
                    return $"{CountryEntity} ({HealthCheckRule.FlightRouting.GetDescription()})";
                return CountryEntity;
            }
        }

        /// <summary>
        /// The setter accepts null, which HasRequirements tolerates.
        /// </summary>
        public SerializableDictionary<Guid, bool> Requirements {
            get { return _requirements; }
            set { ChangeProperty("Requirements", ref _requirements, value); }
        }

        public bool HasRequirements {
            get { return (_requirements != null && _requirements.Count > 0); }
        }

        public HealthCheckVerificationStatus VerificationStatus {
            get { return _verificationStatus; }
            set { ChangeProperty("VerificationStatus", ref _verificationStatus, value); }
        }

        public string VerificationRemarks {
            get { return _verificationRemarks; }
            // The value is first passed through FormatString with false and 250, and the result is
            // what reaches ChangeProperty.
            set { ChangeProperty("VerificationRemarks", ref _verificationRemarks, FormatString(value, false, 250)); }
        }

        public bool HasVerificationRemarks {
            get { return !string.IsNullOrEmpty(_verificationRemarks); }
        }

        public Guid AttestationResponseID {
            get { return _attestationResponseID; }
            set { ChangeProperty("AttestationResponseID", ref _attestationResponseID, value); }
        }

        public HealthCheckAttestationResponse AttestationResponse {
            get { return _attestationResponse; }
            set { _attestationResponse = value; }
        }

        /// <summary>
        /// Gives "Missing" when no response object has been resolved, even if AttestationResponseID
        /// is set.
        /// </summary>
        public string AttestationResponseCaption {
            get {
                if (_attestationResponse == null)
                    return "Missing";
                return _attestationResponse.Caption;
            }
        }

        public Guid VaccinationExemptionID {
            get { return _vaccinationExemptionID; }
            set { ChangeProperty("VaccinationExemptionID", ref _vaccinationExemptionID, value); }
        }

        public HealthCheckVaccinationExemption VaccinationExemption {
            get { return _vaccinationExemption; }
            set { _vaccinationExemption = value; }
        }

        /// <summary>
        /// False when no response is linked, so a missing response counts as neither electronic nor
        /// manual here.
        /// </summary>
        public bool IsElectronicAttestation {
            get { return AttestationResponse != null && !AttestationResponse.IsManualAttestation; }
        }

        public DateTime? AttestationTimestampUTC {
            get { return _attestationTimestampUTC; }
            set { ChangeProperty("AttestationTimestampUTC", ref _attestationTimestampUTC, value); }
        }

        public string AttestationAdultLastName {
            get { return _attestationAdultLastName; }
            // Names go through FormatString with true and 35, unlike the remarks fields, which use
            // false and 250.
            set { ChangeProperty("AttestationAdultLastName", ref _attestationAdultLastName, FormatString(value, true, 35)); }
        }

        public string AttestationAdultFirstName {
            get { return _attestationAdultFirstName; }
            set { ChangeProperty("AttestationAdultFirstName", ref _attestationAdultFirstName, FormatString(value, true, 35)); }
        }

        public DateTime? AttestationAdultDOB {
            get { return _attestationAdultDOB; }
            set { ChangeProperty("AttestationAdultDOB", ref _attestationAdultDOB, value); }
        }

        public string AttestationRemarks {
            get { return _attestationRemarks; }
            set { ChangeProperty("AttestationRemarks", ref _attestationRemarks, FormatString(value, false, 250)); }
        }

        /// <summary>
        /// A non-empty adult last name alone marks the attestation as made for a minor; first name
        /// and DOB are not checked.
        /// </summary>
        public bool IsAttestationForMinor {
            get {
                return !string.IsNullOrEmpty(_attestationAdultLastName);
            }
        }

        /// <summary>
        /// Both MissingVaccination and UnacceptedTest count as prohibitive, while
        /// IsFailVerificationStatus counts only UnacceptedTest.
        /// </summary>
        public bool IsProhibitiveVerificationStatus {
            get {
                return VerificationStatus == HealthCheckVerificationStatus.MissingVaccination || VerificationStatus == HealthCheckVerificationStatus.UnacceptedTest;
            }
        }

        public bool IsFailVerificationStatus {
            get {
                return VerificationStatus == HealthCheckVerificationStatus.UnacceptedTest;
            }
        }

        public bool IsUnverifiedVerificationStatus {
            get {
                return VerificationStatus == HealthCheckVerificationStatus.Unverified;
            }
        }

        /// <summary>
        /// Returns true only when the resolved rule requires both attestation and verification, the
        /// passenger is at or above the rule's minor start age, and there is no clear-to-board
        /// response; with no rule resolved it returns false.
        /// </summary>
        public bool IsProhibitiveAttestationStatus(DateTime? dob) {
            if (HealthCheckRule != null && HealthCheckRule.IsAttestationRequired && HealthCheckRule.IsVerificationRequired) {
                // was verified - is attestation required for the dob
                if (!dob.HasValue || Conversion.MonthsDifference(dob.Value, DateTime.Today) >= HealthCheckRule.AttestationMinorStartAgeTotalMonths) {
                    return AttestationResponse == null || !AttestationResponse.IsClearToBoard;
                }
            }
            return false;
        }
        #endregion

        #region public methods
        public override string ToString() {
            // Uses CountryEntityWithRouting, so the routing appears only when a rule is resolved;
            // the attestation part is "n/a" when no response object is present.
            return string.Format("Passenger Health Check Transaction - Country: {0}, Verification Status: {1}, Attestation Status: {2}", CountryEntityWithRouting, _verificationStatus.GetDescription(), _attestationResponse != null ? _attestationResponse.Caption : "n/a");
        }

        /// <summary>
        /// Copies every field except ID, which stays Guid.Empty in the copy. Object links are
        /// assigned as they are, and the attestation remarks go straight into the field instead of
        /// through the AttestationRemarks setter.
        /// </summary>
        public PassengerHealthCheckTransaction Copy() {
            return new PassengerHealthCheckTransaction {
                PassengerID = this.PassengerID,
                HealthCheckRuleID = this.HealthCheckRuleID,
                HealthCheckRule = this.HealthCheckRule,

                CountryEntity = this.CountryEntity,
                Requirements = this.Requirements,

                VerificationStatus = this.VerificationStatus,
                VerificationRemarks = this.VerificationRemarks,

                AttestationResponseID = this.AttestationResponseID,
                AttestationResponse = this.AttestationResponse,

                VaccinationExemptionID = this.VaccinationExemptionID,
                VaccinationExemption = this.VaccinationExemption,

                AttestationTimestampUTC = this.AttestationTimestampUTC,
                AttestationAdultLastName = this.AttestationAdultLastName,
                AttestationAdultFirstName = this.AttestationAdultFirstName,
                AttestationAdultDOB = this.AttestationAdultDOB,

                _attestationRemarks = this.AttestationRemarks,
            };
        }

        /// <summary>
        /// Both values go through their setters, so the remarks are passed through FormatString as
        /// well.
        /// </summary>
        public void SetVerificationStatus(HealthCheckVerificationStatus status, string remarks) {
            VerificationStatus = status;
            VerificationRemarks = remarks;
        }

        /// <summary>
        /// Restores the same status and remarks that the constructor sets.
        /// </summary>
        public void ClearVerificationStatus() {
            VerificationStatus = HealthCheckVerificationStatus.NotApplicable;
            VerificationRemarks = string.Empty;
        }

        /// <summary>
        /// A null response clears all the attestation fields. Otherwise it stores the response's ID
        /// and object, stamps the current UTC time, and overwrites the adult details and remarks
        /// with the arguments, so any omitted optional arguments reset those fields to empty or
        /// null.
        /// </summary>
        public void SetAttestationResponse(HealthCheckAttestationResponse attestationResponse, string adultLastName = "", string adultFirstName = "", DateTime? adultDOB = null, string remarks = "") {
            if (attestationResponse == null) {
                ClearAttestationResponse();
            }
            else {
                AttestationResponseID = attestationResponse.ID;
                AttestationResponse = attestationResponse;

                // The timestamp records when this method ran, not any time carried by the
                // response.
                AttestationTimestampUTC = DateTime.UtcNow;
                AttestationAdultLastName = adultLastName;
                AttestationAdultFirstName = adultFirstName;
                AttestationAdultDOB = adultDOB;
                AttestationRemarks = remarks;
            }
        }

        /// <summary>
        /// Resets the response link, the timestamp and all adult details, so IsAttestationForMinor
        /// becomes false afterwards.
        /// </summary>
        public void ClearAttestationResponse() {
            AttestationResponseID = Guid.Empty;
            AttestationResponse = null;

            AttestationTimestampUTC = null;
            AttestationAdultLastName = string.Empty;
            AttestationAdultFirstName = string.Empty;
            AttestationAdultDOB = null;
            AttestationRemarks = string.Empty;
        }
        #endregion
    }

    #region BO Collection
    /// <summary>
    /// List of transactions for a passenger; the methods below locate items by rule ID through
    /// GetHealthCheckTransaction.
    /// </summary>
    [Serializable]
    public class PassengerHealthCheckTransactions : BaseObjectList<PassengerHealthCheckTransaction> {
        #region constructor
        public PassengerHealthCheckTransactions()
            : base() {
        }
        #endregion

        #region public methods
        /// <summary>
        /// Adds nothing when an item with the same HealthCheckRuleID is already present, so a
        /// second transaction for the same rule is dropped instead of replacing the first.
        /// </summary>
        public void AddHealthCheckTransaction(PassengerHealthCheckTransaction healthCheckTransaction) {
            if (this.SingleOrNull(x => x.HealthCheckRuleID.Equals(healthCheckTransaction.HealthCheckRuleID)) == null)
                Add(healthCheckTransaction);
        }

        /// <summary>
        /// Each item is copied with its own Copy, so the items in the new list have ID set to
        /// Guid.Empty.
        /// </summary>
        public PassengerHealthCheckTransactions Copy() {
            var ret = new PassengerHealthCheckTransactions();
            foreach (var cur in this) {
                ret.Add(cur.Copy());
            }
            return ret;
        }

        /// <summary>
        /// Each filter criterion left null is skipped, so an empty filter matches every item;
        /// CountryEntity is compared ignoring case, and the lookup goes through SingleOrNull.
        /// </summary>
        public PassengerHealthCheckTransaction GetHealthCheckTransaction(PassengerHealthCheckTransactionFilter filter) {
            return this.SingleOrNull(delegate (PassengerHealthCheckTransaction x) {
                if (filter.PassengerHealthCheckTransactionID == null || filter.PassengerHealthCheckTransactionID.Equals(x.ID))
                    if (filter.PassengerID == null || filter.PassengerID.Value.Equals(x.PassengerID))
                        if (filter.HealthCheckRuleID == null || filter.HealthCheckRuleID.Value.Equals(x.HealthCheckRuleID))
                            if (filter.CountryEntity == null || filter.CountryEntity.Equals(x.CountryEntity, StringComparison.OrdinalIgnoreCase))
                                return true;
                return false;
            });
        }

        public bool HasHealthCheckTransaction(PassengerHealthCheckTransactionFilter filter) {
            return GetHealthCheckTransaction(filter) != null;
        }

        /// <summary>
        /// Find-or-create by rule ID, then delegates to the item's SetVerificationStatus and
        /// returns that item so the caller can fill in more.
        /// </summary>
        public PassengerHealthCheckTransaction SetVerificationStatus(Guid healthCheckRuleID, HealthCheckVerificationStatus verificationStatus, string verificationRemarks = "") {
            PassengerHealthCheckTransaction healthCheckTransaction = null;
            healthCheckTransaction = GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter { HealthCheckRuleID = healthCheckRuleID });
            // A newly created item carries only the rule ID; PassengerID, CountryEntity and the
            // rule object stay at their defaults.
            if (healthCheckTransaction == null) {
                healthCheckTransaction = new PassengerHealthCheckTransaction {
                    HealthCheckRuleID = healthCheckRuleID
                };
                AddHealthCheckTransaction(healthCheckTransaction);
            }

            healthCheckTransaction.SetVerificationStatus(verificationStatus, verificationRemarks);
            return healthCheckTransaction;
        }

        /// <summary>
        /// Same find-or-create path as SetVerificationStatus; passing a null response still creates
        /// an item and then clears it.
        /// </summary>
        public PassengerHealthCheckTransaction SetAttestationResponse(Guid healthCheckRuleID, HealthCheckAttestationResponse attestationResponse, string adultLastName = "", string adultFirstName = "", DateTime? adultDOB = null, string attestationRemarks = "") {
            PassengerHealthCheckTransaction healthCheckTransaction = null;
            healthCheckTransaction = GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter { HealthCheckRuleID = healthCheckRuleID });
            if (healthCheckTransaction == null) {
                healthCheckTransaction = new PassengerHealthCheckTransaction {
                    HealthCheckRuleID = healthCheckRuleID
                };
                AddHealthCheckTransaction(healthCheckTransaction);
            }

            healthCheckTransaction.SetAttestationResponse(attestationResponse, adultLastName, adultFirstName, adultDOB, attestationRemarks);
            return healthCheckTransaction;
        }

        /// <summary>
        /// Does nothing when no transaction exists for the rule ID; unlike the setters, it never
        /// creates one.
        /// </summary>
        public void ClearAttestationResponseByCountry(Guid healthCheckRuleID) {
            PassengerHealthCheckTransaction healthCheckTransaction = null;
            healthCheckTransaction = GetHealthCheckTransaction(new PassengerHealthCheckTransactionFilter { HealthCheckRuleID = healthCheckRuleID });
            if (healthCheckTransaction != null) {
                healthCheckTransaction.ClearAttestationResponse();
            }
        }

        /// <summary>
        /// Reading is true if any item is dirty; setting pushes the same value to every item.
        /// </summary>
        public bool IsDirty {
            get { return this.Any(x => x.IsDirty); }
            set { this.ToList().ForEach(x => x.IsDirty = value); }
        }

        public bool HasVerificationRemarks {
            get { return this.Any(x => x.HasVerificationRemarks); }
        }

        /// <summary>
        /// A null or empty rules list leaves every link as it is. Otherwise each item's
        /// HealthCheckRule is replaced, becoming null when no rule with that ID is in the list.
        /// </summary>
        public void SetHealthCheckRules(HealthCheckRules healthCheckRules) {
            if (healthCheckRules != null && healthCheckRules.Count > 0) {
                foreach (var healthCheckTransaction in this) {
                    healthCheckTransaction.HealthCheckRule = healthCheckRules.SingleOrNull(x => x.ID.Equals(healthCheckTransaction.HealthCheckRuleID));
                }
            }
        }

        /// <summary>
        /// Same matching as SetHealthCheckRules, keyed on AttestationResponseID; an item whose ID
        /// is not found gets a null response, and AttestationResponseCaption then reads "Missing".
        /// </summary>
        public void SetAttestationResponses(HealthCheckAttestationResponses healthCheckAttestationResponses) {
            if (healthCheckAttestationResponses != null && healthCheckAttestationResponses.Count > 0) {
                foreach (var healthCheckTransaction in this) {
                    healthCheckTransaction.AttestationResponse = healthCheckAttestationResponses.SingleOrNull(x => x.ID.Equals(healthCheckTransaction.AttestationResponseID));
                }
            }
        }

        /// <summary>
        /// Matches on VaccinationExemptionID with the same rules: an empty input is ignored, and an
        /// unmatched item's link is set to null.
        /// </summary>
        public void SetVaccinationExemptions(HealthCheckVaccinationExemptions healthCheckVaccinationExemptions) {
            if (healthCheckVaccinationExemptions != null && healthCheckVaccinationExemptions.Count > 0) {
                foreach (var healthCheckTransaction in this) {
                    healthCheckTransaction.VaccinationExemption = healthCheckVaccinationExemptions.SingleOrNull(x => x.ID.Equals(healthCheckTransaction.VaccinationExemptionID));
                }
            }
        }

        #endregion
    }
    #endregion
}
