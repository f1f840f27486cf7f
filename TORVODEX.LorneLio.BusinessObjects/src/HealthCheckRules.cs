/*
 * Gathers the health check rules that apply together and folds them into single answers for the
 * vaccination, SHC, negative test, verification and attestation checks. Most yes/no properties are
 * true when any rule asks for the check, while IsVerificationRequired needs every rule to ask.
 * Each activity property first checks its yes/no property and returns NotSet when that is false;
 * otherwise FailIfNotValidated wins over WarnIfNotValidated. Nothing is cached, so every read
 * recomputes its answer from the current list.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckRules : BaseObjectList<HealthCheckRule>
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="HealthCheckRules">healthCheckRules</see> class.
        /// </summary>
        public HealthCheckRules() {}

        #endregion

        #region Routines

        /// <summary>
        /// The rule is appended only when it is not null and the lookup for an existing rule comes
        /// back null. That lookup matches CarrierCode and CountryEntity ignoring case, and
        /// FlightRouting by Equals. Otherwise the call does nothing, so the first rule added for a
        /// key is the one kept.
        /// </summary>
        public void AddHealthCheckRule(HealthCheckRule healthCheckRule)
        {
            var rule = default(HealthCheckRule);
            if ((healthCheckRule != null) && ((rule = this.SingleOrNull(x => x.CarrierCode.Equals(healthCheckRule.CarrierCode, StringComparison.OrdinalIgnoreCase) && 
                x.CountryEntity.Equals(healthCheckRule.CountryEntity, StringComparison.OrdinalIgnoreCase) &&
                x.FlightRouting.Equals(healthCheckRule.FlightRouting))) == null))
                Add(healthCheckRule);

            return;
        }

        /// <summary>
        /// A null date of birth counts as requiring vaccination whenever any rule requires it.
        /// Otherwise the months from dob to today, as given by MonthsDifference, must reach
        /// VaccinationAgeMonths. With a minimum of 144, a passenger 150 months old is required and
        /// one 100 months old is not.
        /// </summary>
        public bool IsPassengerVaccinationRequired(DateTime? dob)
        {
            return (IsVaccinationRequired &&
                (!dob.HasValue || dob.Value.MonthsDifference(DateTime.Today) >= VaccinationAgeMonths));
        }

        public bool IsVaccinationRequired
        {
            get { return this.Any(x => x.IsVaccinationRequired); }
        }

        /// <summary>
        /// Returns All only when every rule's condition is All, which also holds for an empty list;
        /// any other mix yields None.
        /// </summary>
        public HealthCheckVaccinationRequirementCondition VaccinationRequirementCondition
        {
            get
            {
                if (this.All(x => x.VaccinationRequirementCondition == HealthCheckVaccinationRequirementCondition.All))
                    return HealthCheckVaccinationRequirementCondition.All;
                else if (this.All(x => x.VaccinationRequirementCondition == HealthCheckVaccinationRequirementCondition.All))
                    return HealthCheckVaccinationRequirementCondition.All;

                return HealthCheckVaccinationRequirementCondition.None;
            }
        }

        /// <summary>
        /// The FailIfNotValidated test scans every rule in the list, not only those that require
        /// vaccination. When vaccination is required and no rule asks to fail, WarnIfNotValidated
        /// is returned.
        /// </summary>
        public HealthCheckRequirementsValidationActivityType VaccinationRequirementActivity
        {
            get
            {
                if (!IsVaccinationRequired)
                    return HealthCheckRequirementsValidationActivityType.NotSet;
                else if (this.Any(x => x.VaccinationRequirementActivity == HealthCheckRequirementsValidationActivityType.FailIfNotValidated))
                    return HealthCheckRequirementsValidationActivityType.FailIfNotValidated;

                return HealthCheckRequirementsValidationActivityType.WarnIfNotValidated;
            }
        }

        /// <summary>
        /// The youngest start age wins: rules requiring vaccination from 144 and 216 months give
        /// 144. The IsVaccinationRequired guard keeps Min away from an empty sequence, where it
        /// would throw, and yields 0 instead.
        /// </summary>
        public int VaccinationAgeMonths
        {
            get
            {
                return (IsVaccinationRequired ?
                    this.Where(x => x.IsVaccinationRequired).Min(x => x.VaccinationStartAgeTotalMonths) : 0);
            }
        }

        /// <summary>
        /// One rule asking for an SHC is enough to require it for the whole set. The name,
        /// date-of-birth, vaccination and issuer check flags below combine the same way.
        /// </summary>
        public bool IsShcRequired
        {
            get { return this.Any(x => x.IsShcRequired); }
        }

        // We don't currently have the ability to determine passenger's COVID immunity. 
        // Therefore, we are always having the Any condition.  
        // When ever Any is used, on all other situations All will be also required even if All is not configured. 
        public HealthCheckShcRequirementCondition ShcRequirementCondition
        {
            // Both paths return All, so the result is All for every list, including an empty one.
            get
            {
                if (this.All(x => x.ShcRequirementCondition == HealthCheckShcRequirementCondition.All))
                    return HealthCheckShcRequirementCondition.All;

                return HealthCheckShcRequirementCondition.All;
            }
        }

        public bool IsShcLastNameCheckEnabled
        {
            get { return this.Any(x => x.IsShcLastNameCheckEnabled); }
        }

        public bool IsShcFirstNameCheckEnabled
        {
            get { return this.Any(x => x.IsShcFirstNameCheckEnabled); }
        }

        public bool IsShcDobCheckEnabled
        {
            get { return this.Any(x => x.IsShcDobCheckEnabled); }
        }

        public bool IsShcVaccinationCheckEnabled
        {
            get { return this.Any(x => x.IsShcVaccinationCheckEnabled); }
        }

        public bool IsShcIssuerCheckEnabled
        {
            get { return this.Any(x => x.IsShcIssuerCheckEnabled); }
        }

        public bool IsNegativeTestRequired
        {
            get { return this.Any(x => x.IsNegativeTestRequired); }
        }

        /// <summary>
        /// Same logic as VaccinationRequirementCondition: All only when every rule's condition is
        /// All or the list is empty, otherwise None.
        /// </summary>
        public HealthCheckNegativeTestRequirementCondition NegativeTestRequirementCondition
        {
            get
            {
                if (this.All(x => x.NegativeTestRequirementCondition == HealthCheckNegativeTestRequirementCondition.All))
                    return HealthCheckNegativeTestRequirementCondition.All;
                else if (this.All(x => x.NegativeTestRequirementCondition == HealthCheckNegativeTestRequirementCondition.All))
                    return HealthCheckNegativeTestRequirementCondition.All;

                return HealthCheckNegativeTestRequirementCondition.None;
            }
        }

        /// <summary>
        /// Same pattern as VaccinationRequirementActivity, keyed on IsNegativeTestRequired and each
        /// rule's NegativeTestRequirementActivity.
        /// </summary>
        public HealthCheckRequirementsValidationActivityType NegativeTestRequirementActivity
        {
            get
            {
                if (!IsNegativeTestRequired)
                    return HealthCheckRequirementsValidationActivityType.NotSet;
                else if (this.Any(x => x.NegativeTestRequirementActivity == HealthCheckRequirementsValidationActivityType.FailIfNotValidated))
                    return HealthCheckRequirementsValidationActivityType.FailIfNotValidated;

                return HealthCheckRequirementsValidationActivityType.WarnIfNotValidated;
            }
        }

        /// <summary>
        /// Unlike the other flags this uses All, so a single rule that does not require
        /// verification turns it off, and an empty list gives true.
        /// </summary>
        public bool IsVerificationRequired
        {
            // We don't currently have the ability to verify their instance of a reported form. 
            // The only way we know of is we can verify the validity of their negative tests by MMR.  
            // Therefore, We are always using aggregation on IsVerificationRequired value.
            get { return this.All(x => x.IsVerificationRequired); }
        }

        /// <summary>
        /// Because IsVerificationRequired is true for an empty list, an empty list returns
        /// WarnIfNotValidated here rather than NotSet.
        /// </summary>
        public HealthCheckRequirementsValidationActivityType VerificationRequirementActivity
        {
            get
            {
                if (!IsVerificationRequired)
                    return HealthCheckRequirementsValidationActivityType.NotSet;
                else if (this.Any(x => x.VerificationRequirementActivity == HealthCheckRequirementsValidationActivityType.FailIfNotValidated))
                    return HealthCheckRequirementsValidationActivityType.FailIfNotValidated;

                return HealthCheckRequirementsValidationActivityType.WarnIfNotValidated;
            }
        }

        public bool IsRemarksForFailedVerificationRequired
        {
            get { return this.Any(x => x.IsRemarksForFailedVerificationRequired); }
        }

        public bool IsAttestationRequired
        {
            get { return this.Any(x => x.IsAttestationRequired); }
        }

        public HealthCheckRequirementsValidationActivityType AttestationRequirementActivity
        {
            get
            {
                if (!IsAttestationRequired)
                    return HealthCheckRequirementsValidationActivityType.NotSet;
                else if (this.Any(x => x.AttestationRequirementActivity == HealthCheckRequirementsValidationActivityType.FailIfNotValidated))
                    return HealthCheckRequirementsValidationActivityType.FailIfNotValidated;

                return HealthCheckRequirementsValidationActivityType.WarnIfNotValidated;
            }
        }

        #endregion
    }
}
