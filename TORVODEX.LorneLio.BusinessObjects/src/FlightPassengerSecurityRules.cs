using System;
using System.Linq;
using System.Xml.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents the PassengerSecurityRules applicable for a Flight.
    /// A Flight can have four(4) routings.  A routing may have
    /// a security rule or not.  Hence the PassengerSecurityRules which is a 
    /// collection of security rules is inadequate to hold such a variable property
    /// as each routing would have to be matched either by index or by country entity to
    /// get the security rule.  Indexing is fickle, and by country entity will not
    /// work for international to international flights.
    /// </summary>
    [Serializable]
    public class FlightPassengerSecurityRules
    {
        #region Constructors
        /// <summary>
        /// Every routing starts without a rule; null means no rule for that routing.
        /// </summary>
        public FlightPassengerSecurityRules()
        {
            this._domesticSecurityRule = null;
            this._outboundSecurityRule = null;
            this._inboundSecurityRule = null;
            this._intToIntSecurityRules = null;
            this._overflightSecurityRules = null;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets or sets the PassengerSecurityRule for a Flight's domestic routing.
        /// </summary>
        public PassengerSecurityRule DomesticSecurityRule
        {
            get { return this._domesticSecurityRule; }
            set { this._domesticSecurityRule = value; }
        }
        /// <summary>
        /// Gets or sets the PassengerSecurityRule for a Flight's outbound routing.
        /// </summary>
        public PassengerSecurityRule OutboundSecurityRule
        {
            get { return this._outboundSecurityRule; }
            set { this._outboundSecurityRule = value; }
        }
        /// <summary>
        /// Gets or sets the PassengerSecurityRule for a Flight's inbound routing.
        /// </summary>
        public PassengerSecurityRule InboundSecurityRule
        {
            get { return this._inboundSecurityRule; }
            set { this._inboundSecurityRule = value; }
        }
        /// <summary>
        /// Gets or sets the PassengerSecurityRules (Collection) for a 
        /// Flight's Int - Int routing.
        /// </summary>
        public PassengerSecurityRules IntToIntSecurityRules
        {
            get { return this._intToIntSecurityRules; }
            set { this._intToIntSecurityRules = value; }
        }
        /// <summary>
        /// Indicates whether there is any security rules for Int-Int routings.
        /// </summary>
        public bool HasIntToIntSecurityRules
        {
            get
            {
                // A non-null but empty collection counts as having no rules.
                return (this._intToIntSecurityRules != null &&
                    this._intToIntSecurityRules.Count > 0);
            }
        }
        /// <summary>
        /// Gets or sets the PassengerSecurityRules (Collection) for a
        /// Flight's Overflight routing.
        /// </summary>
        public PassengerSecurityRules OverflightSecurityRules
        {
            get { return this._overflightSecurityRules; }
            set { this._overflightSecurityRules = value; }
        }
        /// <summary>
        /// Indicates whether there is any security rules for Overflight routings.
        /// </summary>
        public bool HasOverflightSecurityRules
        {
            get
            {
                return (this._overflightSecurityRules != null &&
                    this._overflightSecurityRules.Count > 0);
            }
        }
        /// <summary>
        /// Indicates whether this flight has any of the four(4) routing security rules setup.
        /// </summary>
        public bool HasSecurityRules
        {
            get
            {
                // True if any single routing or either collection holds at least one rule.
                return (this._domesticSecurityRule != null ||
                        this._outboundSecurityRule != null || 
                        this._inboundSecurityRule != null ||
                        this.HasIntToIntSecurityRules || this.HasOverflightSecurityRules);
            }
        }
        /// <summary>
        /// Returns a collection of all security rules (max. four(4)) of a Flight's routing.
        /// </summary>
        public PassengerSecurityRules CombinedSecurityRule
        {
            get
            {
                // With no rules at all the result holds one new default rule rather than being
                // empty, so callers always get at least one entry.
                PassengerSecurityRules psrs = new PassengerSecurityRules();
                if (!this.HasSecurityRules)
                    psrs.AddSecurityRule(new PassengerSecurityRule());
                else
                {
                    psrs.AddSecurityRule(this.DomesticSecurityRule);
                    psrs.AddSecurityRule(this.OutboundSecurityRule);
                    psrs.AddSecurityRule(this.InboundSecurityRule);
                    psrs.AddSecurityRules(this.IntToIntSecurityRules);
                    psrs.AddSecurityRules(this.OverflightSecurityRules);
                }
                return psrs;
            }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Returns the relevant security rule by a given country entity.
        /// </summary>
        /// <param name="countryEntity">ICAO Country Code.</param>
        /// <returns>PassengerSecurityRule (if exists), else null</returns>
        public PassengerSecurityRule GetSecurityRuleByCountryEntity(string countryEntity)
        {
            // Checks routings in a fixed order and returns the first match, so a country present
            // in several routings resolves to the earliest one checked.
            if (this._domesticSecurityRule != null &&
                this._domesticSecurityRule.CountryEntity.Equals(countryEntity,
                    StringComparison.OrdinalIgnoreCase))
                return this.DomesticSecurityRule;
            if (this._outboundSecurityRule != null &&
                this._outboundSecurityRule.CountryEntity.Equals(countryEntity,
                    StringComparison.OrdinalIgnoreCase))
                return this.OutboundSecurityRule;
            if (this._inboundSecurityRule != null &&
                this._inboundSecurityRule.CountryEntity.Equals(countryEntity,
                    StringComparison.OrdinalIgnoreCase))
                return this.InboundSecurityRule;
            // Any guards the lookup so a non-matching list yields the next check instead of null.
            if (this.HasIntToIntSecurityRules && this.IntToIntSecurityRules.Any(x =>                    
                    x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase)))
                return this.IntToIntSecurityRules.SingleOrNull(x =>
                    x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
            if (this.HasOverflightSecurityRules && this.OverflightSecurityRules.Any(x =>
                    x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase)))
                return this.OverflightSecurityRules.SingleOrNull(x =>
                    x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
            return null;
        }
        /// <summary>
        /// Returns the relevant security rule by a given flight routing.
        /// </summary>
        /// <param name="routing">Flight Routing.</param>
        /// <returns>PassengerSecurityRule (if exists), else null</returns>
        public PassengerSecurityRule GetSecurityRuleByRouting(FlightRouting routing)
        {
            // For the collection routings only the first rule is returned, even when several
            // exist.
            switch (routing)
            {
                case FlightRouting.Domestic:
                    return this.DomesticSecurityRule;
                case FlightRouting.Outbound:
                    return this.OutboundSecurityRule;
                case FlightRouting.Inbound:
                    return this.InboundSecurityRule;
                case FlightRouting.IntermediateFromTo:
                    return ((this.HasIntToIntSecurityRules == true) ?
                        this.IntToIntSecurityRules.First() : null);
                case FlightRouting.Overflight:
                    return ((this.HasOverflightSecurityRules == true) ?
                        this.OverflightSecurityRules.First() : null);
            }
            return null;
        }
        /// <summary>
        /// Returns the relevant flight routing that has the given security rule.
        /// </summary>
        /// <param name="securityRule">PassengerSecurityRule</param>
        /// <returns>FlightRouting, if exists. Else None.</returns>
        public FlightRouting GetRoutingBySecurityRule(PassengerSecurityRule securityRule)
        {
            // Matches by rule ID, not by reference, so a copy of a stored rule is still found.
            if (securityRule == null)
                return FlightRouting.NotSet;
            if (this._domesticSecurityRule != null &&
                (this._domesticSecurityRule.ID == securityRule.ID))
                return FlightRouting.Domestic;
            if (this._outboundSecurityRule != null &&
                (this._outboundSecurityRule.ID == securityRule.ID))
                return FlightRouting.Outbound;
            if (this._inboundSecurityRule != null &&
                (this._inboundSecurityRule.ID == securityRule.ID))
                return FlightRouting.Inbound;
            if (this._intToIntSecurityRules != null &&
                (this._intToIntSecurityRules.Any(x => x.ID == securityRule.ID)))
                return FlightRouting.IntermediateFromTo;
            if (this._overflightSecurityRules != null &&
                (this._overflightSecurityRules.Any(x => x.ID == securityRule.ID)))
                return FlightRouting.Overflight;
            return FlightRouting.NotSet;
        }
        #endregion Public Methods

        #region Member Variables
        private PassengerSecurityRule _domesticSecurityRule;
        private PassengerSecurityRule _outboundSecurityRule;
        private PassengerSecurityRule _inboundSecurityRule;
        private PassengerSecurityRules _intToIntSecurityRules;
        private PassengerSecurityRules _overflightSecurityRules;
        #endregion Member Variables
    }
}
