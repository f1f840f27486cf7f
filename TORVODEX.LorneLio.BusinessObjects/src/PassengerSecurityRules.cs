/*
 * Holds the security rules that apply to a passenger and folds them into single answers, where
 * each query scans every rule and reports a requirement if any rule demands it. Most queries use
 * an isBatch flag to choose between the batch and the check-in variant of the same rule field. The
 * two GetPassengerDataRequirement overloads combine nullable per-rule flags into a three-state
 * result, while the address, contact, communication and trigger queries reduce to Any checks.
 * Nothing is cached, so each call reflects the current items, and an empty list yields false, None
 * or Never.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PassengerSecurityRules : BaseObjectList<PassengerSecurityRule>
    {
        public PassengerSecurityRules()
            : base() { }

        #region Add Methods
        /// <summary>
        /// A null rule is silently ignored, so callers can pass an optional lookup result without
        /// checking it; duplicates are not filtered.
        /// </summary>
        public void AddSecurityRule(PassengerSecurityRule securityRule)
        {
            if (securityRule != null)
                Add(securityRule);
        }

        /// <summary>
        /// Null or empty lists are skipped, and the items are appended in their existing order.
        /// </summary>
        public void AddSecurityRules(PassengerSecurityRules securityRules)
        {
            if (securityRules != null && securityRules.Count > 0)
                this.AddRange(securityRules);
        }
        #endregion

        #region Get Methods
        /// <summary>
        /// Matches the country entity case-insensitively and returns only the first matching rule,
        /// or null when none matches.
        /// </summary>
        public PassengerSecurityRule GetSecurityRuleByCountryEntity(string countryEntity)
        {
            return this.FirstOrDefault(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Folds one nullable flag across all rules. A true from any rule wins and sticks, a null
        /// is kept unless a later rule returns true, and a false is replaced by whatever the next
        /// rule returns. Traced for rules returning null, false and then true: false becomes null,
        /// stays null, then becomes true. With no rules the result is false.
        /// </summary>
        public bool? GetPassengerDataRequirement(Expression<Func<PassengerSecurityRule, object>> expression)
        {
            bool? requirement = false;
            this.ToList().ForEach(x =>
            {
                // The selector must return a boxed bool or null, otherwise the cast below throws;
                // the expression is compiled again for every rule.
                var dataRequirementFunction = expression.Compile();
                var dataRequirement = (bool?)dataRequirementFunction(x);
                requirement = (requirement == true || dataRequirement != true && requirement == null) ? requirement : dataRequirement;
            }); 
            return requirement;
        }

        /// <summary>
        /// Uses the same fold as the single-selector overload, but isBatch picks one selector for
        /// every rule, so batch and check-in flags never mix in one result.
        /// </summary>
        public bool? GetPassengerDataRequirement(bool isBatch, Expression<Func<PassengerSecurityRule, object>> batchRuleExpression, Expression<Func<PassengerSecurityRule, object>> checkInRuleExpression)
        {
            bool? requirement = false;
            this.ToList().ForEach(x =>
            {
                bool? dataRequirement = isBatch ? (bool?)batchRuleExpression.Compile()(x) : (bool?)checkInRuleExpression.Compile()(x);
                requirement = (requirement == true || dataRequirement != true && requirement == null) ? requirement : dataRequirement;
            });
            return requirement;
        }

        /// <summary>
        /// Reports Provide only when some rule both requires the home address for the chosen stage
        /// and sets its condition to Provide. Any other condition value collapses to None here, so
        /// HasHomeAddressRequirementForCondition is the way to test for it.
        /// </summary>
        public HomeAddressRequirementType GetHomeAddressRequirementCondition(bool isBatch)
        {
            if (isBatch)
                return this.Any(x => x.IsBatchHomeAddressRequired.IsTrueNullableBool() && x.BatchHomeAddressCondition == HomeAddressRequirementType.Provide) ? HomeAddressRequirementType.Provide : HomeAddressRequirementType.None;

            return this.Any(x => x.IsCheckInHomeAddressRequired.IsTrueNullableBool() && x.CheckInHomeAddressCondition == HomeAddressRequirementType.Provide) ? HomeAddressRequirementType.Provide : HomeAddressRequirementType.None;
        }
        
        /// <summary>
        /// Looks for a rule that requires the home address for the chosen stage with exactly the
        /// given condition; rules whose required flag is null or false never count.
        /// </summary>
        public bool HasHomeAddressRequirementForCondition(bool isBatch, HomeAddressRequirementType condition)
        {
            return isBatch ? this.Any(x => x.IsBatchHomeAddressRequired.IsTrueNullableBool() && x.BatchHomeAddressCondition.Equals(condition)) :
                this.Any(x => x.IsCheckInHomeAddressRequired.IsTrueNullableBool() && x.CheckInHomeAddressCondition.Equals(condition));
        }

        /// <summary>
        /// Destination address counterpart of GetHomeAddressRequirementCondition: only Provide is
        /// reported, and everything else returns None.
        /// </summary>
        public DestinationAddressRequirementType GetDestinationAddressRequirementCondition(bool isBatch)
        {
            if (isBatch)
                return this.Any(x => x.IsBatchDestinationAddressRequired.IsTrueNullableBool() && x.BatchDestinationAddressCondition == DestinationAddressRequirementType.Provide) ? DestinationAddressRequirementType.Provide : DestinationAddressRequirementType.None;

            return this.Any(x => x.IsCheckInDestinationAddressRequired.IsTrueNullableBool() && x.CheckInDestinationAddressCondition == DestinationAddressRequirementType.Provide) ? DestinationAddressRequirementType.Provide : DestinationAddressRequirementType.None;
        }

        public bool HasDestinationAddressRequirementForCondition(bool isBatch, DestinationAddressRequirementType condition)
        {
            return isBatch ? this.Any(x => x.IsBatchDestinationAddressRequired.IsTrueNullableBool() && x.BatchDestinationAddressCondition.Equals(condition)) :
                this.Any(x => x.IsCheckInDestinationAddressRequired.IsTrueNullableBool() && x.CheckInDestinationAddressCondition.Equals(condition));
        }

        public bool HasContactDetailsRequirement(bool isBatch)
        {
            return isBatch ? this.Any(x => x.IsBatchContactDetailsRequired.IsTrueNullableBool()) : this.Any(x => x.IsCheckInContactDetailsRequired.IsTrueNullableBool());
        }

        /// <summary>
        /// The rule's HasCommunicationConfigs check runs before CommunicationConfigs is used, and
        /// the filter is passed unchanged to each rule's configs.
        /// </summary>
        public bool HasCommunicationConfigs(SecurityRuleCommunicationConfigFilter filter)
        {
            return this.Any(x => x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(filter));
        }

        public bool HasInteractiveCommunicationConfig(bool isProductionEnvironment)
        {
            return this.Any(x => x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter
            {
                TransmissionType = ApisTransmissionType.Interactive,
                IsProductionEnvironment = isProductionEnvironment
            }));
        }

        /// <summary>
        /// Unlike HasInteractiveCommunicationConfig, a rule counts here only when it also requires
        /// batch submission.
        /// </summary>
        public bool HasInteractiveFlightBatchPreVetRequirement(bool isProductionEnvironment)
        {
            return this.Any(x => x.IsBatchSubmissionRequired && x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter
            {
                TransmissionType = ApisTransmissionType.Interactive,
                IsProductionEnvironment = isProductionEnvironment
            }));
        }

        public bool HasNonInteractiveFlightBatchPreVetRequirement(bool isProductionEnvironment)
        {
            return this.Any(x => x.IsBatchSubmissionRequired && x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter
            {
                TransmissionType = ApisTransmissionType.NonInteractive,
                IsProductionEnvironment = isProductionEnvironment
            }));
        }

        #endregion

        #region Properties

        public bool HasSecurityClearanceRequirement
        {
            get { return this.Any(x => x.IsSecurityClearanceForCloseOutRequired); }
        }

        /// <summary>
        /// Picks the strictest vetting mode across the rules: the first Flag returns at once,
        /// otherwise any Force gives Force, and a list with neither gives Never. Rules Force then
        /// Flag give Flag.
        /// </summary>
        public WatchlistVetMode WatchlistVetModeRequirement
        {
            get
            {
                bool watchlistVet = false;
                foreach (PassengerSecurityRule secRule in this)
                {
                    if (secRule.WatchlistVetMode == WatchlistVetMode.Flag)
                    {
                        return WatchlistVetMode.Flag;
                    }
                    else if (secRule.WatchlistVetMode == WatchlistVetMode.Force)
                    {
                        watchlistVet = true;
                    }
                }
                return watchlistVet ? WatchlistVetMode.Force : WatchlistVetMode.Never;
            }
        }

        public bool HasFlightBatchPreVetRequirement
        {
            get { return this.Any(x => x.IsBatchSubmissionRequired); }
        }

        public bool HasFlightPreDepartureCloseOutRequirement
        {
            get { return this.Any(x => x.IsFlightPreDepartureCloseOutRequired); }
        }

        public bool HasFlightPostDepartureCloseOutRequirement
        {
            get { return this.Any(x => x.IsFlightPostDepartureCloseOutRequired); }
        }

        /// <summary>
        /// True when either close-out is required; each side scans the list separately.
        /// </summary>
        public bool HasFlightCloseOutRequirement
        {
            get { return HasFlightPreDepartureCloseOutRequirement || HasFlightPostDepartureCloseOutRequirement; }
        }

        public bool HasFlightCancellationRequirement
        {
            get { return this.Any(x => x.HasFlightCancelTrigger); }
        }

        public bool HasFlightChangeRequirement
        {
            get { return this.Any(x => x.HasFlightChangeTrigger); }
        }

        public bool HasPassengerAddRequirement
        {
            get { return this.Any(x => x.HasPassengerAddTrigger); }
        }

        public bool HasPassengerChangeRequirement
        {
            get { return this.Any(x => x.HasPassengerChangeTrigger); }
        }

        public bool HasPassengerCancellationRequirement
        {
            get { return this.Any(x => x.HasPassengerCancelTrigger); }
        }

        public bool HasPassengerTransferRequirement
        {
            get { return this.Any(x => x.HasPassengerTransferTrigger); }
        }

        public bool HasPassengerVerifiedIdRequirement
        {
            get { return this.Any(x => x.HasPassengerVerifiedIdTrigger); }
        }

        #endregion
    }
}
