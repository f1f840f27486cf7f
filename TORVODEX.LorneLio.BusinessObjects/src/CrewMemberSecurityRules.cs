/*
 * Holds the security rules that apply to a crew member and reduces them to single answers, so
 * callers can ask whether any rule needs a piece of data, an address check, a submission or a
 * trigger without looping themselves. Most queries take an isBatch flag that picks between each
 * rule's batch field and its check-in field. The yes/no queries return true as soon as one rule
 * qualifies, so one strict rule outweighs any number of lenient ones. An empty list answers false,
 * Never or the not-required value. The nullable data-requirement queries merge three states, with
 * true above null above false.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class CrewMemberSecurityRules : BaseObjectList<CrewMemberSecurityRule>
    {
        #region Constructors

        public CrewMemberSecurityRules()
            : base()
        {
        }

        #endregion

        #region Members

        #region Methods

        #region Add

        /// <summary>
        /// Null rules are skipped silently, so entries added through this method are never null.
        /// </summary>
        public void AddSecurityRule(CrewMemberSecurityRule securityRule)
        {
            if (securityRule != null)
            {
                Add(securityRule);
            }
        }

        /// <summary>
        /// Appends the other list's rules in their order, and a null or empty list does nothing;
        /// this method does no duplicate check, so adding the same list twice keeps two copies of
        /// each rule.
        /// </summary>
        public void AddSecurityRules(CrewMemberSecurityRules securityRules)
        {
            if (securityRules != null && securityRules.Count > 0)
            {
                AddRange(securityRules);
            }
        }
        #endregion

        #region Get

        /// <summary>
        /// Compares ordinally ignoring case, so two spellings that differ only in letter case find
        /// the same rule; when several rules share an entity the first in list order wins, and null
        /// is returned when none matches.
        /// </summary>
        public CrewMemberSecurityRule GetSecurityRuleByCountryEntity(string countryEntity)
        {
            return this.FirstOrDefault(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Folds the nullable flag picked by the selector over every rule and returns true if any
        /// rule says true, else null if any rule says null, else false.
        /// </summary>
        public bool? GetCrewMemberDataRequirement(Expression<Func<CrewMemberSecurityRule, object>> expression)
        {
            // This seed is what an empty list returns.
            bool? result = false;

            this.ToList().ForEach(x =>
            {
                bool? previousValue = result;
                // The selector returns object, so the value is cast, and a selector yielding a
                // non-bool value throws InvalidCastException here; the expression is compiled
                // again for each rule.
                bool? currentValue = (bool?)expression.Compile().Invoke(x);
                // True sticks once reached, null sticks unless a later true replaces it, and false
                // is replaced by whatever comes next; for example [false, null, false] gives
                // false, then null, then stays null.
                result = (previousValue == true || (currentValue != true && previousValue == null)) ? previousValue : currentValue;
            });

            return result;
        }

        /// <summary>
        /// Same three-state merge as the single-selector overload, with isBatch choosing which of
        /// the two selectors is applied to every rule.
        /// </summary>
        public bool? GetCrewMemberDataRequirement(bool isBatch, Expression<Func<CrewMemberSecurityRule, object>> batchRuleExpression, Expression<Func<CrewMemberSecurityRule, object>> checkInRuleExpression)
        {
            bool? result = false;

            this.ToList().ForEach(x =>
            {
                bool? previousValue = result;
                bool? currentValue = isBatch ? (bool?)batchRuleExpression.Compile().Invoke(x) : (bool?)checkInRuleExpression.Compile().Invoke(x);
                result = (previousValue == true || (currentValue != true && previousValue == null)) ? previousValue : currentValue;
            });

            return result;
        }

        /// <summary>
        /// Returns CheckAddressRequired only if some rule both requires a home address for the
        /// chosen mode and sets that mode's condition to CheckAddressRequired; required rules with
        /// any other condition still give HomeAddressNotRequired.
        /// </summary>
        public HomeAddressRequirementType GetHomeAddressRequirementCondition(bool isBatch)
        {
            if (isBatch)
            {
                if (this.ToList().Any(x => x.IsBatchHomeAddressRequired.IsTrueNullableBool() && x.BatchHomeAddressCondition == HomeAddressRequirementType.CheckAddressRequired))
                {
                    return HomeAddressRequirementType.CheckAddressRequired;
                }

                return HomeAddressRequirementType.HomeAddressNotRequired;
            }
            else
            {
                if (this.ToList().Any(x => x.IsCheckInHomeAddressRequired.IsTrueNullableBool() && x.CheckInHomeAddressCondition == HomeAddressRequirementType.CheckAddressRequired))
                {
                    return HomeAddressRequirementType.CheckAddressRequired;
                }

                return HomeAddressRequirementType.HomeAddressNotRequired;
            }
        }

        /// <summary>
        /// Unlike GetHomeAddressRequirementCondition, this lets callers ask about any condition
        /// value, matched with Equals against the chosen mode's condition field of a rule that also
        /// requires the address.
        /// </summary>
        public bool HasHomeAddressRequirementForCondition(bool isBatch, HomeAddressRequirementType condition)
        {
            if (isBatch)
            {
                return this.ToList().Any(x => x.IsBatchHomeAddressRequired.IsTrueNullableBool() && x.BatchHomeAddressCondition.Equals(condition));
            }
            else
            {
                return this.ToList().Any(x => x.IsCheckInHomeAddressRequired.IsTrueNullableBool() && x.CheckInHomeAddressCondition.Equals(condition));
            }
        }

        /// <summary>
        /// Same reduction as the home address version: a required destination address with a
        /// different condition still gives NotRequired.
        /// </summary>
        public DestinationAddressRequirementType GetDestinationAddressRequirementCondition(bool isBatch)
        {
            if (isBatch)
            {
                if (this.ToList().Any(x => x.IsBatchDestinationAddressRequired.IsTrueNullableBool() && x.BatchDestinationAddressCondition == DestinationAddressRequirementType.CheckAddressRequired))
                {
                    return DestinationAddressRequirementType.CheckAddressRequired;
                }

                return DestinationAddressRequirementType.NotRequired;
            }
            else
            {
                if (this.ToList().Any(x => x.IsCheckInDestinationAddressRequired.IsTrueNullableBool() && x.CheckInDestinationAddressCondition == DestinationAddressRequirementType.CheckAddressRequired))
                {
                    return DestinationAddressRequirementType.CheckAddressRequired;
                }

                return DestinationAddressRequirementType.NotRequired;
            }
        }

        /// <summary>
        /// True when some rule requires a destination address for the chosen mode and its condition
        /// for that mode equals the one asked for.
        /// </summary>
        public bool HasDestinationAddressRequirementForCondition(bool isBatch, DestinationAddressRequirementType condition)
        {
            if (isBatch)
            {
                return this.ToList().Any(x => x.IsBatchDestinationAddressRequired.IsTrueNullableBool() && x.BatchDestinationAddressCondition.Equals(condition));
            }
            else
            {
                return this.ToList().Any(x => x.IsCheckInDestinationAddressRequired.IsTrueNullableBool() && x.CheckInDestinationAddressCondition.Equals(condition));
            }
        }

        /// <summary>
        /// Only the flag for the chosen mode is read, so a rule requiring contact details for
        /// check-in alone does not count for batch.
        /// </summary>
        public bool HasContactDetailsRequirement(bool isBatch)
        {
            if (isBatch)
            {
                return this.ToList().Any(x => x.IsBatchContactDetailsRequired.IsTrueNullableBool());
            }
            else
            {
                return this.ToList().Any(x => x.IsCheckInContactDetailsRequired.IsTrueNullableBool());
            }
        }

        /// <summary>
        /// A rule's configs are only queried when its HasCommunicationConfigs flag is set, and the
        /// first rule whose configs match the filter ends the search.
        /// </summary>
        public bool HasCommunicationConfigs(SecurityRuleCommunicationConfigFilter filter)
        {
            return this.Any(x => x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(filter));
        }

        /// <summary>
        /// Builds a filter for interactive transmission in the given environment and asks each
        /// rule's configs about it.
        /// </summary>
        public bool HasInteractiveCommunicationConfig(bool isProductionEnvironment)
        {
            return this.Any(x => x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter { TransmissionType = ApisTransmissionType.Interactive, IsProductionEnvironment = isProductionEnvironment }));
        }

        /// <summary>
        /// Batch submission and an interactive config must sit on the same rule; one rule with each
        /// does not count.
        /// </summary>
        public bool HasInteractiveFlightBatchPreVetRequirement(bool isProductionEnvironment)
        {
            return this.Any(x => x.IsBatchSubmissionRequired && x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter { TransmissionType = ApisTransmissionType.Interactive, IsProductionEnvironment = isProductionEnvironment }));
        }

        /// <summary>
        /// Counterpart that looks for a non-interactive config on a rule that also requires batch
        /// submission.
        /// </summary>
        public bool HasNonInteractiveFlightBatchPreVetRequirement(bool isProductionEnvironment)
        {
            return this.Any(x => x.IsBatchSubmissionRequired && x.HasCommunicationConfigs && x.CommunicationConfigs.HasCommunicationConfig(new SecurityRuleCommunicationConfigFilter { TransmissionType = ApisTransmissionType.NonInteractive, IsProductionEnvironment = isProductionEnvironment }));
        }

        #endregion

        #endregion

        #region Properties

        public bool AllowToBuildFcmFromMclOnly => this.Any(x => x.IsFcmFromMcl);

        public bool HasSecurityClearanceRequirement => this.Any(x => x.IsSecurityClearanceForCloseOutRequired);

        /// <summary>
        /// The strictest mode wins: Near returns at once, otherwise Manual if any rule has it,
        /// otherwise Never, which also covers an empty list; for example [Manual, Never, Near]
        /// returns Near at the third rule and [Never, Manual] returns Manual.
        /// </summary>
        public WatchlistVetMode WatchlistVetModeRequirement
        {
            get
            {
                bool hasManualVet = false;

                foreach (CrewMemberSecurityRule rule in this)
                {
                    if (rule.WatchlistVetMode == WatchlistVetMode.Near)
                    {
                        return WatchlistVetMode.Near;
                    }
                    else if (rule.WatchlistVetMode == WatchlistVetMode.Manual)
                    {
                        hasManualVet = true;
                    }
                }

                return hasManualVet ? WatchlistVetMode.Manual : WatchlistVetMode.Never;
            }
        }

        public bool HasFlightBatchPreVetRequirement => this.Any(x => x.IsBatchSubmissionRequired);

        public bool HasFlightPreDepartureCloseOutRequirement => this.Any(x => x.IsFlightPreDepartureCloseOutRequired);

        public bool HasFlightPostDepartureCloseOutRequirement => this.Any(x => x.IsFlightPostDepartureCloseOutRequired);

        /// <summary>
        /// True when any rule sets either close-out flag, not necessarily the same rule for both.
        /// </summary>
        public bool HasFlightCloseOutRequirement => HasFlightPreDepartureCloseOutRequirement || HasFlightPostDepartureCloseOutRequirement;

        /// <summary>
        /// Each trigger property is true when at least one rule carries that trigger.
        /// </summary>
        public bool HasFlightCancellationRequirement => this.Any(x => x.HasFlightCancelTrigger);

        public bool HasFlightChangeRequirement => this.Any(x => x.HasFlightChangeTrigger);

        public bool HasCrewMemberAddRequirement => this.Any(x => x.HasCrewMemberAddTrigger);

        public bool HasCrewMemberChangeRequirement => this.Any(x => x.HasCrewMemberChangeTrigger);

        public bool HasCrewMemberCancellationRequirement => this.Any(x => x.HasCrewMemberCancelTrigger);

        #endregion

        #endregion
    }
}
