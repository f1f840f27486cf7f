/*
 * Holds the crew member security rules for one flight: one rule each for domestic, outbound and
 * inbound routing, and lists of rules for international-to-international and overflight routing.
 * Lookups run by country entity, by routing, or from a rule back to its routing. The
 * country-entity and rule-to-routing lookups check the slots in the fixed order domestic,
 * outbound, inbound, int-to-int, overflight and stop at the first match. CombinedSecurityRule
 * flattens every slot into one new list for callers that want a single collection.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using System.Linq;
    using TORVODEX.Shared.BOs;
    using TORVODEX.Shared.Enums;
    using TORVODEX.Shared.Extensions;
    using TORVODEX.Shared.Filters;
    using TORVODEX.Shared.PCM;
    using TORVODEX.LorneLio.Enums;

    [Serializable]
    public class FlightCrewMemberSecurityRules
    {
        private CrewMemberSecurityRule _domesticSecurityRule;
        private CrewMemberSecurityRule _outboundSecurityRule;
        private CrewMemberSecurityRule _inboundSecurityRule;
        private CrewMemberSecurityRules _intToIntSecurityRules;
        private CrewMemberSecurityRules _overflightSecurityRules;

        public FlightCrewMemberSecurityRules()
        {
            _domesticSecurityRule = null;
            _outboundSecurityRule = null;
            _inboundSecurityRule = null;
            _intToIntSecurityRules = null;
            _overflightSecurityRules = null;
        }

        public CrewMemberSecurityRule DomesticSecurityRule
        {
            get { return _domesticSecurityRule; }
            set { _domesticSecurityRule = value; }
        }

        public CrewMemberSecurityRule OutboundSecurityRule
        {
            get { return _outboundSecurityRule; }
            set { _outboundSecurityRule = value; }
        }

        public CrewMemberSecurityRule InboundSecurityRule
        {
            get { return _inboundSecurityRule; }
            set { _inboundSecurityRule = value; }
        }

        public CrewMemberSecurityRules IntToIntSecurityRules
        {
            get { return _intToIntSecurityRules; }
            set { _intToIntSecurityRules = value; }
        }

        /// <summary>
        /// An assigned but empty list counts as absent here and in HasOverflightSecurityRules, so
        /// both are true only for a list holding at least one rule.
        /// </summary>
        public Boolean HasIntToIntSecurityRules
        {
            get { return (_intToIntSecurityRules != null && _intToIntSecurityRules.Count > 0); }
        }

        public CrewMemberSecurityRules OverflightSecurityRules
        {
            get { return _overflightSecurityRules; }
            set { _overflightSecurityRules = value; }
        }

        public Boolean HasOverflightSecurityRules
        {
            get { return (_overflightSecurityRules != null && _overflightSecurityRules.Count > 0); }
        }

        public Boolean HasSecurityRules
        {
            get
            {
                return (_domesticSecurityRule != null || _outboundSecurityRule != null || _inboundSecurityRule != null ||
                     HasIntToIntSecurityRules || HasOverflightSecurityRules);
            }
        }

        /// <summary>
        /// Builds a new list on every read, so adding to or removing from the result does not
        /// change this object's slots. With no rules at all, the result holds one
        /// default-constructed CrewMemberSecurityRule rather than nothing.
        /// </summary>
        public CrewMemberSecurityRules CombinedSecurityRule
        {
            get
            {
                CrewMemberSecurityRules combinedSecurityRules = new CrewMemberSecurityRules();
                if (!HasSecurityRules)
                {
                    combinedSecurityRules.AddSecurityRule(new CrewMemberSecurityRule());
                }
                else
                {
                    // The three single slots are passed as they are, including any that are null,
                    // followed by the contents of both lists.
                    combinedSecurityRules.AddSecurityRule(this.DomesticSecurityRule);
                    combinedSecurityRules.AddSecurityRule(this.OutboundSecurityRule);
                    combinedSecurityRules.AddSecurityRule(this.InboundSecurityRule);
                    combinedSecurityRules.AddSecurityRules(this.IntToIntSecurityRules);
                    combinedSecurityRules.AddSecurityRules(this.OverflightSecurityRules);
                }

                return combinedSecurityRules;
            }
        }

        /// <summary>
        /// Matches CountryEntity with an ordinal, case-insensitive comparison, so "abc" finds a
        /// rule stored as "ABC". If two slots share a country entity, the earlier slot in the fixed
        /// order wins; for example, domestic beats inbound. Returns null when no slot matches.
        /// </summary>
        public CrewMemberSecurityRule GetSecurityRuleByCountryEntity(String countryEntity)
        {
            if (_domesticSecurityRule != null && _domesticSecurityRule.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase))
            {
                return this.DomesticSecurityRule;
            }
            else if (_outboundSecurityRule != null && _outboundSecurityRule.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase))
            {
                return this.OutboundSecurityRule;
            }
            else if (_inboundSecurityRule != null && _inboundSecurityRule.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase))
            {
                return this.InboundSecurityRule;
            }
            else if (this.HasIntToIntSecurityRules && this.IntToIntSecurityRules.Any(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase)))
            {
                // Any confirms a match before SingleOrNull runs with the same predicate, so this
                // branch is taken only when the list holds a rule for the country.
                return this.IntToIntSecurityRules.SingleOrNull(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
            }
            else if (this.HasOverflightSecurityRules && this.OverflightSecurityRules.Any(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase)))
            {
                return this.OverflightSecurityRules.SingleOrNull(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For the two list routings, only the first rule is returned, and a null or empty list
        /// gives null. Routing values not handled here, such as NotSet, also give null.
        /// </summary>
        public CrewMemberSecurityRule GetSecurityRuleByRouting(FlightRouting routing)
        {
            switch (routing)
            {
                case FlightRouting.Domestic:
                    return this.DomesticSecurityRule;

                case FlightRouting.Outbound:
                    return this.OutboundSecurityRule;

                case FlightRouting.Inbound:
                    return this.InboundSecurityRule;

                case FlightRouting.InternationalToInternational:
                    return (this.HasIntToIntSecurityRules ? this.IntToIntSecurityRules.First() : null);

                case FlightRouting.Overflight:
                    return (this.HasOverflightSecurityRules ? this.OverflightSecurityRules.First() : null);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Matches by ID rather than by reference, so a separate object carrying a stored rule's ID
        /// still resolves to that rule's routing. A null rule, or an ID found in no slot, gives
        /// NotSet.
        /// </summary>
        public FlightRouting GetRoutingBySecurityRule(CrewMemberSecurityRule securityRule)
        {
            if (securityRule == null)
            {
                return FlightRouting.NotSet;
            }
            else if (_domesticSecurityRule != null && _domesticSecurityRule.ID == securityRule.ID)
            {
                return FlightRouting.Domestic;
            }
            else if (_outboundSecurityRule != null && _outboundSecurityRule.ID == securityRule.ID)
            {
                return FlightRouting.Outbound;
            }
            else if (_inboundSecurityRule != null && _inboundSecurityRule.ID == securityRule.ID)
            {
                return FlightRouting.Inbound;
            }
            else if (_intToIntSecurityRules != null  && _intToIntSecurityRules.Any(x => x.ID == securityRule.ID))
            {
                return FlightRouting.InternationalToInternational;
            }
            else if (_overflightSecurityRules != null && _overflightSecurityRules.Any(x => x.ID == securityRule.ID))
            {
                return FlightRouting.Overflight;
            }
            else
            {
                return FlightRouting.NotSet;
            }
        }
    }
}
