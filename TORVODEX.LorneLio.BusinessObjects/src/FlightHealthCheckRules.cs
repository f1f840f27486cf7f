/*
 * Groups up to three health-check rules for a flight, one slot each for domestic, outbound and
 * inbound routing, and any slot may be null. Callers either take all set rules as one
 * HealthCheckRules collection, or look up a single rule by routing or by country entity. The
 * lookup by country entity also requires the rule's own FlightRouting to match its slot, while the
 * lookup by routing just returns whatever the slot holds.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class FlightHealthCheckRules
    {
        private HealthCheckRule _domesticHealthCheckRule;
        private HealthCheckRule _outboundHealthCheckRule;
        private HealthCheckRule _inboundHealthCheckRule;

        public FlightHealthCheckRules()
        {
            _domesticHealthCheckRule = null;
            _outboundHealthCheckRule = null;
            _inboundHealthCheckRule = null;
        }

        #region Public Properties
        public HealthCheckRule DomesticHealthCheckRule
        {
            get { return _domesticHealthCheckRule; }
            set { _domesticHealthCheckRule = value; }
        }

        public HealthCheckRule OutboundHealthCheckRule
        {
            get { return _outboundHealthCheckRule; }
            set { _outboundHealthCheckRule = value; }
        }

        public HealthCheckRule InboundHealthCheckRule
        {
            get { return _inboundHealthCheckRule; }
            set { _inboundHealthCheckRule = value; }
        }

        public bool HasHealthCheckRules
        {
            get
            {
                return (this._domesticHealthCheckRule != null ||
                        this._outboundHealthCheckRule != null ||
                        this._inboundHealthCheckRule != null);
            }
        }

        public HealthCheckRules CombinedHealthCheckRule
        {
            get
            {
                HealthCheckRules healthCheckRule = new HealthCheckRules();
                // With every slot empty, the property returns null rather than an empty
                // collection. Otherwise it builds a new collection on each access, adding the set
                // rules in the order domestic, outbound, inbound.
                if (!HasHealthCheckRules)
                {
                    return null;
                }

                if (_domesticHealthCheckRule != null)
                {
                    healthCheckRule.AddHealthCheckRule(DomesticHealthCheckRule);
                }
                if (_outboundHealthCheckRule != null)
                {
                    healthCheckRule.AddHealthCheckRule(OutboundHealthCheckRule);
                }
                if (_inboundHealthCheckRule != null)
                {
                    healthCheckRule.AddHealthCheckRule(InboundHealthCheckRule);
                }

                return healthCheckRule;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Slots are checked in the order domestic, outbound, inbound, and the first match wins. A
        /// match needs a case-insensitive country-entity match and a rule whose FlightRouting
        /// equals its slot, so a rule placed in the wrong slot is never found here. A null
        /// countryEntity matches nothing, and the method returns null.
        /// </summary>
        public HealthCheckRule GetHealthCheckRuleByCountryEntity(string countryEntity)
        {
			if (_domesticHealthCheckRule != null && _domesticHealthCheckRule.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase) && _domesticHealthCheckRule.FlightRouting == FlightRouting.Domestic)
            {
                return DomesticHealthCheckRule;
            }

			if (_outboundHealthCheckRule != null && _outboundHealthCheckRule.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase) && _outboundHealthCheckRule.FlightRouting == FlightRouting.Outbound)
            {
                return OutboundHealthCheckRule;
            }

			if (_inboundHealthCheckRule != null && _inboundHealthCheckRule.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase) && _inboundHealthCheckRule.FlightRouting == FlightRouting.Inbound)
            {
                return InboundHealthCheckRule;
            }

            return null;
        }

        /// <summary>
        /// Returns the slot's contents without checking the rule's own FlightRouting or country. An
        /// unset slot, or any routing value other than the three listed, gives null.
        /// </summary>
        public HealthCheckRule GetHealthCheckRuleByRouting(FlightRouting routing)
        {
            switch (routing)
            {
				case FlightRouting.Domestic:
                    return DomesticHealthCheckRule;
                case FlightRouting.Outbound:
                    return OutboundHealthCheckRule;
                case FlightRouting.Inbound:
                    return InboundHealthCheckRule;
                default:
                    return null;
            }
        }
        #endregion
    }
}
