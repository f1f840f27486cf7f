/*
 * Defines a serializable travel category keyed by a Guid, with optional origin and destination
 * country codes, a code, a name, a description and an active flag. Every setter hands its value to
 * the base ChangeProperty under the property's name, and the string setters first pass it through
 * FormatString. Required-field rules for Code and Name are added on top of the base rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class PassengerTravelCategory : BaseObject
    {
        #region Variables

        /// <summary>
        /// Guid.Empty until ID is assigned;
        /// PassengerTravelCategories.GetPassengerTravelCategoryByID matches on this value.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// An empty origin or destination code acts as a wildcard in
        /// PassengerTravelCategories.GetPassengerTravelCategoriesByFlightRouting, which accepts any
        /// route for a null or empty field.
        /// </summary>
        private string _originCountryCode;
        private string _destinationCountryCode;
        private string _code;
        private string _name;
        private string _description;
        private bool _isActive;

        #endregion

        #region Constructors

        public PassengerTravelCategory()
        {
            // Strings start empty rather than null. A new category therefore fails both required
            // rules, matches every route, and stays out of the active and routing lookups until
            // IsActive is set.
            _id = Guid.Empty;
            _originCountryCode = String.Empty;
            _destinationCountryCode = String.Empty;
            _code = String.Empty;
            _name = String.Empty;
            _description = String.Empty;
            _isActive = false;
        }

        #endregion

        #region Rules Management

        protected override List<ValidationRule> CreateValidationRules()
        {
            // Starting from the base list means the two rules below extend the inherited rules
            // rather than replace them.
            List<ValidationRule> validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("Code", "Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCode)));
            validationRules.Add(new SimpleValidationRule("Name", "Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));
            return validationRules;
        }

        #endregion

        #region Rule Implementations

        public bool IsValidCode()
        {
            // Returns false for both null and empty; a value of only spaces passes.
            return !String.IsNullOrEmpty(_code);
        }

        public bool IsValidName()
        {
            return !String.IsNullOrEmpty(_name);
        }

        #endregion

        #region Properties

        [AuditTrail]
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty<Guid>("ID", ref _id, value); }
        }

        [AuditTrail]
        public string OriginCountryCode
        {
            get { return _originCountryCode; }
            set
            {
                // FormatString receives true and 3 here, true and 4 for Code, and false with 50 or
                // 500 for Name and Description, before ChangeProperty stores the result.
                ChangeProperty<string>("OriginCountryCode", ref _originCountryCode,
                    FormatString(value, true, 3)
                    );
            }
        }

        [AuditTrail]
        public string DestinationCountryCode
        {
            get { return _destinationCountryCode; }
            set
            {
                ChangeProperty<string>("DestinationCountryCode", ref _destinationCountryCode,
                    FormatString(value, true, 3)
                    );
            }
        }

        [AuditTrail]
        public string Code
        {
            get { return _code; }
            set
            {
                ChangeProperty<string>("Code", ref _code,
                    FormatString(value, true, 4)
                    );
            }
        }

        [AuditTrail]
        public string Name
        {
            get { return _name; }
            set
            {
                ChangeProperty<string>("Name", ref _name,
                    FormatString(value, false, 50)
                    );
            }
        }

        [AuditTrail]
        public string Description
        {
            get { return _description; }
            set
            {
                ChangeProperty<string>("Description", ref _description,
                    FormatString(value, false, 500)
                    );
            }
        }

        [AuditTrail]
        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty<bool>("IsActive", ref _isActive, value); }
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            // Both parts must be present. Code "ABC" with Name "Test" gives "ABC - Test", while a
            // missing name gives an empty string rather than "ABC - ".
            if (!String.IsNullOrEmpty(_code) && !String.IsNullOrEmpty(_name))
            {
                return string.Format("{0} - {1}", _code, _name);
            }

            return String.Empty;
        }

        #endregion
    }
}
