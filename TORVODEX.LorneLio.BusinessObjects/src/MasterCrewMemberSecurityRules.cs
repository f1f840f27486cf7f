using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a collection of security rule data objects.
    /// </summary>
    [Serializable()]
    public class MasterCrewMemberSecurityRules : BaseObjectList<MasterCrewMemberSecurityRule>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MasterCrewMemberSecurityRules"/> class.
        /// </summary>
        public MasterCrewMemberSecurityRules()
        {
        }

        /// <summary>
        /// Adds the security rule.
        /// </summary>
        /// <param name="securityRule">The security rule.</param>
        public void AddSecurityRule(MasterCrewMemberSecurityRule securityRule)
        {
            // Null rules are ignored silently.
            if (securityRule != null)
            {
                this.Add(securityRule);
            }
        }

        /// <summary>
        /// Adds the security rules.
        /// </summary>
        /// <param name="securityRules">The security rules.</param>
        public void AddSecurityRules(MasterCrewMemberSecurityRules securityRules)
        {
            // A null or empty collection is a no-op.
            if (securityRules != null && securityRules.Count > 0)
            {
                this.AddRange(securityRules);
            }
        }

        /// <summary>
        /// Returns the security rule for a country entity.
        /// </summary>
        /// <param name="countryEntity">The country entity.</param>
        /// <returns></returns>
        public MasterCrewMemberSecurityRule GetSecurityRuleForCountryEntity(String countryEntity)
        {
            // The country match ignores case.
            return this.SingleOrNull(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the security rule countries.
        /// </summary>
        /// <returns></returns>
        public Countries GetSecurityRuleCountries()
        {
            var countries = new Countries();

            foreach (var securityRule in this)
            {
                // Duplicates are detected on SecurityRuleCountryEntityValue with a case-sensitive
                // comparison. Only the first rule per value adds a country.
                if (!countries.Any(x => x.SecurityRuleCountryEntityValue.Equals(securityRule.CountryEntity)))
                {
                    countries.Add(new Country { Union = securityRule.CountryEntity });
                }
            }

            // Sorting happens after deduplication and returns a new collection.
            countries = countries.OrderBy(x => x.SecurityRuleCountryEntityValue).ToObjectList<Country, Countries>();
            return countries;
        }

        /// <summary>
        /// Check if there is any trigger.
        /// </summary>
        /// <returns></returns>
        public Boolean HasTrigger(MasterCrewMemberSyncStatus? triggerType = null)
        {
            // When triggerType is null, or any value other than Add, Change or Delete, the method
            // checks whether any rule has any trigger.
            if (triggerType == MasterCrewMemberSyncStatus.Add)
            {
                return this.Any(x => x.HasCrewMemberAddTrigger);
            }
            else if (triggerType == MasterCrewMemberSyncStatus.Change)
            {
                return this.Any(x => x.HasCrewMemberChangeTrigger);
            }
            else if (triggerType == MasterCrewMemberSyncStatus.Delete)
            {
                return this.Any(x => x.HasCrewMemberDeleteTrigger);
            }
            return this.Any(x => x.HasCrewMemberAddTrigger || x.HasCrewMemberChangeTrigger || x.HasCrewMemberDeleteTrigger);
        }

        /// <summary>
        /// Get the Crew member data requirement for the expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        public Boolean? GetMasterCrewMemberDataRequirement(System.Linq.Expressions.Expression<Func<MasterCrewMemberSecurityRule, object>> expression)
        {
            // Starts at false, so an empty collection returns false, not null.
            Boolean? isRequired = false;
            this.ToList().ForEach(x =>
            {
                // The expression is compiled again for every rule. Its result must be a Boolean or
                // null, or the cast throws.
                var val = (Boolean?)expression.Compile().Invoke(x);
                // Once the result is true it stays true. While it is false, each rule's value
                // replaces it, including null. Once it is null, only a later true replaces it. For
                // example, [false, null] gives null, [null, false] gives null, [false, false]
                // gives false, and [null, true] gives true.
                isRequired = isRequired.GetValueOrDefault() || !val.GetValueOrDefault() && !isRequired.HasValue ? isRequired : val;
            });
            return isRequired;
        }
    }
}
