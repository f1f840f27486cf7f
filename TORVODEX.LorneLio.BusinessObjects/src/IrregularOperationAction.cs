/*
 * Defines a named irregular-operation action, which may be tied to a carrier code, with validation
 * and change tracking from BaseObject. Validation adds two rules that require a non-empty carrier
 * code and a non-empty name. Name is the only property here marked with AuditTrail.
 * CarrierSelection shows an empty carrier code as a wildcard label, and IrregularOperationActions
 * treats actions with an empty carrier code as fallbacks for every carrier.
 */
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IrregularOperationAction : BaseObject
    {
        #region Member Variables

        private Guid _id;
        private string _carrierCode;
        private string _name;
               
        #endregion Member Variables

        #region Constructor

        public IrregularOperationAction()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _name = string.Empty;
        }

        #endregion Constructor

        #region Validation Helpers

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();
            // Both rules are added to the base list. With CarrierCode empty, IsValidCarrierCode
            // returns false, so an action with no carrier fails this rule.
            validationRules.Add(new SimpleValidationRule("CarrierCode", "Carrier is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCarrierCode)));
            validationRules.Add(new SimpleValidationRule("Name", "Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));

            return validationRules;
        }

        public bool IsValidCarrierCode()
        {
            bool valid = false;

            if (!string.IsNullOrEmpty(_carrierCode))
            {
                valid = true;
            }

            return valid;
        }

        public bool IsValidName()
        {
            bool valid = false;

            if (!string.IsNullOrEmpty(_name))
            {
                valid = true;
            }

            return valid;
        }

        #endregion Validation Helpers

        #region BO Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            // Unlike Name, the carrier code is stored without FormatString, so it is kept exactly
            // as given, including case.
            set { ChangeProperty("CarrierCode", ref _carrierCode, value); }
        }

        public string CarrierSelection
        {
            get 
            {
                // For display only: returns the code, or the literal *** ANY *** when the code is
                // null or empty. It has no setter and is not raised through ChangeProperty.
                return !string.IsNullOrEmpty(_carrierCode) ? _carrierCode : "*** ANY ***";
            }
        }

        [AuditTrail()]
        public string Name
        {
            get { return _name; }
            set { ChangeProperty("Name", ref _name, FormatString(value, false, 50)); }
        }

        #endregion BO Properties
    }
}
