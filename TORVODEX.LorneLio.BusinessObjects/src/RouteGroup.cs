/*
 * A named group of routes for one carrier, with an active flag and an optional Routes list. The
 * list starts null and is filled only by assignment, for example by RouteGroups.SetRoutes, and
 * RoutesCount returns 0 while it is null. Validation adds two rules: the name and the carrier code
 * must both be non-empty after formatting. CarrierCode is formatted with false and 3, and Name
 * with false and 30. ToString gives "Carrier: C, Group: N".
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class RouteGroup : BaseObject 
    {
        #region Private Members
        private Guid _id;
        private string _carrierCode;
        private string _name;
        private bool _isActive;
        /// <summary>
        /// This stays null until a list is assigned, so any code that reads Routes has to check for
        /// null first, as RoutesCount and RouteGroups.GetRouteGroupByRoute do.
        /// </summary>
        private Routes _routes;
        #endregion

        #region Constructors
        public RouteGroup() 
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _name = string.Empty;
            _isActive = false;
            _routes = null;
        }

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("Name", "Route Group Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));
            // Each rule is reported under its own property, so a group missing both values
            // produces two separate errors.
            rules.Add(new SimpleValidationRule("CarrierCode", "Carrier is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCarrierCode)));

            return rules;
        }
        #endregion

        #region Public Methods
        public bool IsValidName()
        {
            return !string.IsNullOrEmpty(_name);
        }
        public bool IsValidCarrierCode()
        {
            return !string.IsNullOrEmpty(_carrierCode);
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
        public string Name
        {
            get { return _name; }
            set 
            { 
                ChangeProperty<string>("Name", ref _name, FormatString(value, false, 30)); 
            }
        }
        public bool IsActive
        {
            get { return _isActive; }
            set 
            { 
                ChangeProperty<bool>("IsActive", ref _isActive, value); 
            }
        }
        public Routes Routes
        {
            get { return _routes; }
            set 
            { 
                // Assigning replaces the whole list reference rather than merging in the new
                // routes.
                ChangeProperty<Routes>("Routes", ref _routes, value); 
            }
        }
        /// <summary>
        /// This reports 0 both when Routes is null and when it is an empty list.
        /// </summary>
        public int RoutesCount
        {
            get
            {
                if (this.Routes == null)
                    return 0;
                else
                    return this.Routes.Count;
            }
        }
        #endregion

        #region Overriden Method
        public override string ToString()
        {
            return string.Format("Carrier: {0}, Group: {1}", this.CarrierCode, this.Name);
        }
        #endregion
    }
}
