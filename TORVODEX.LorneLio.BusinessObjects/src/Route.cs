/*
 * A single carrier route between two airport codes, linked to its owning group through
 * RouteGroupID. The carrier code and both airport codes pass through FormatString with false and 3
 * before they are stored. Validation adds one rule, reported against AirportIATA2, that fails
 * unless both airport codes are non-empty. This means a missing first airport is also reported
 * under AirportIATA2. ToString gives "Carrier: C, Route: A-B", built from the three stored codes.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Route : BaseObject 
    {
        #region Private Members
        private Guid _id;
        private string _carrierCode;
        /// <summary>
        /// This must equal a RouteGroup.ID for the route to be attached by RouteGroups.SetRoutes
        /// and found by GetRouteGroupByRoute.
        /// </summary>
        private Guid _routeGroupID;
        private string _airportIATA1;
        private string _airportIATA2;
        #endregion

        #region Constructors
        public Route() 
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _routeGroupID = Guid.Empty;
            _airportIATA1 = string.Empty;
            _airportIATA2 = string.Empty;
        }
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("AirportIATA2", "Airport IATA is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidRoute)));

            return rules;
        }
        #endregion

        #region Public Methods
        public bool IsValidRoute()
        {
            // A null code fails this test the same way an empty code does.
            return (!string.IsNullOrEmpty(_airportIATA1) && !string.IsNullOrEmpty(_airportIATA2));
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get { return _id; }
            set 
            { 
                ChangeProperty<Guid>("ID", ref _id, value); 
            }
        }
        public string CarrierCode
        {
            get { return _carrierCode; }
            set 
            {
                ChangeProperty<string>("CarrierCode", ref _carrierCode, FormatString(value, false, 3)); 
            }
        }
        public Guid RouteGroupID
        {
            get { return _routeGroupID; }
            set 
            { 
                ChangeProperty<Guid>("RouteGroupID", ref _routeGroupID, value); 
            }
        }
        /// <summary>
        /// RouteGroups.GetRouteGroupByRoute compares this stored value with ==, so a lookup matches
        /// only against the value as formatted here.
        /// </summary>
        public string AirportIATA1
        {
            get { return _airportIATA1; }
            set 
            { 
                ChangeProperty<string>("AirportIATA1", ref _airportIATA1, FormatString(value, false, 3)); 
            }
        }
        public string AirportIATA2
        {
            get { return _airportIATA2; }
            set 
            { 
                ChangeProperty<string>("AirportIATA2", ref _airportIATA2, FormatString(value, false, 3)); 
            }
        }
        #endregion

        #region Overriden Method
        public override string ToString()
        {
            return string.Format("Carrier: {0}, Route: {1}-{2}", this.CarrierCode, this.AirportIATA1, this.AirportIATA2);
        }
        #endregion
    }
}
