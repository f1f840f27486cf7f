/*
 * Holds a collection of employee security rules and answers questions across the whole set. It can
 * look up a rule by country entity, build the distinct sorted countries, check for sync triggers,
 * and combine a data-requirement flag. The queries only read the list, while the two add methods
 * grow it and skip null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class EmployeeSecurityRules : BaseObjectList<EmployeeSecurityRule>
    {
        #region Constructors
        public EmployeeSecurityRules() { }
        #endregion

        #region Methods
        public void AddSecurityRule(EmployeeSecurityRule securityRule)
        {
            if (securityRule != null)
            {
                this.Add(securityRule);
            }
        }

        public void AddSecurityRules(EmployeeSecurityRules securityRules)
        {
            if (securityRules != null && securityRules.Count > 0)
            {
                this.AddRange(securityRules);
            }
        }

        public EmployeeSecurityRule GetSecurityRuleForCountryEntity(string countryEntity)
        {
            // Each rule's CountryEntity must be non-null, since Equals is called on it, and the
            // match ignores case.
            return this.SingleOrNull(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
        }

        public Countries GetSecurityRuleCountries()
        {
            Countries securityRuleCountries = new Countries();

            //get all unique countries
            foreach (EmployeeSecurityRule securityRule in this)
            {
                // Uniqueness is a case-sensitive comparison against the value already held by each
                // Country, and each rule rescans the list built so far.
                if (!securityRuleCountries.Any(x => x.SecurityRuleCountryEntityValue.Equals(securityRule.CountryEntity)))
                {
                    securityRuleCountries.Add(new Country { Union = securityRule.CountryEntity });
                }
            }

            //get list of countries
            securityRuleCountries = securityRuleCountries.OrderBy(x => x.SecurityRuleCountryEntityValue).ToObjectList<Country, Countries>();

            // A new list sorted by SecurityRuleCountryEntityValue is returned, and an empty rule
            // list gives an empty Countries.
            return securityRuleCountries;
        }

        public bool HasTrigger(EmployeeSyncStatus? triggerType = null)
        {
            // A null status, or any other value such as NotSet, falls to the last branch, which
            // accepts any of the three triggers; an empty list gives false.
            if (triggerType == EmployeeSyncStatus.Add)
            {
                return this.Any(x => x.HasEmployeeAddTrigger);
            }
            else if (triggerType == EmployeeSyncStatus.Change)
            {
                return this.Any(x => x.HasEmployeeChangeTrigger);
            }
            else if (triggerType == EmployeeSyncStatus.Delete)
            {
                return this.Any(x => x.HasEmployeeDeleteTrigger);
            }
            else
            {
                return this.Any(x => x.HasEmployeeAddTrigger || x.HasEmployeeChangeTrigger || x.HasEmployeeDeleteTrigger);
            }
        }

        public bool? GetEmployeeDataRequirement(Expression<Func<EmployeeSecurityRule, Object>> expression)
        {
            bool? returnValue = false;

            this.ToList().ForEach(x =>
            {
                // Results combine by nullable OR, so a true makes the result true and a null turns
                // false into null. For example, false then null gives null, and a later true gives
                // true. The boxed result must be a bool or null, or the cast throws.
                returnValue = returnValue | (bool?)expression.Compile().Invoke(x);
            });

            return returnValue;
        }
        #endregion
    }
}
