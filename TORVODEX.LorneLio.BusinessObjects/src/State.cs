/*
 * Represents a state or province by its country code, two-letter code and name, with validation
 * rules for the code and the name. The two-letter code and the name pass through FormatString
 * before they are stored. ToString shows them only when both are present.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class State : BaseObject
    {
        private string _countryCode;
        private string _2letterCode;
        private string _stateName;

        public State() : base()
        {
            _countryCode = string.Empty;
            _2letterCode = string.Empty;
            _stateName = string.Empty;
        }

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("TwoLetterCode", "2-Letter Code is required", IsValidTwoLetterCode));
            rules.Add(new SimpleValidationRule("StateName", "State Name is required", IsValidStateName));
            return rules;
        }

        /// <summary>
        /// Validate the code
        /// </summary>
        public bool IsValidTwoLetterCode()
        {
            // Exactly two uppercase ASCII letters: 'NY' passes, while 'ny', 'N' and 'NYC' fail.
            return System.Text.RegularExpressions.Regex.IsMatch(_2letterCode, @"^([A-Z]{2})$");
        }

        /// <summary>
        /// Validate the Name
        /// </summary>
        public bool IsValidStateName()
        {
            // Allows 1 to 50 uppercase letters, digits, whitespace and the characters ( ) / - & '
            // and period. For example, 'ST. JOHN'S' passes, while lowercase text or an empty name
            // fails.
            return System.Text.RegularExpressions.Regex.IsMatch(_stateName, @"^([A-Z0-9\(\)\/\-\&\'\.\s]{1,50})$");
        }

        public string CountryCode
        {
            get
            {
                return _countryCode;
            }
            set
            {
                // Stored as given, with no formatting, and no rule checks it.
                ChangeProperty("CountryCode", ref _countryCode, value);
            }
        }

        public string TwoLetterCode
        {
            get
            {
                return _2letterCode;
            }
            set
            {
                ChangeProperty("TwoLetterCode", ref _2letterCode, FormatString(value, false, 0));
            }
        }

        public string StateName
        {
            get
            {
                return _stateName;
            }
            set
            {
                ChangeProperty("StateName", ref _stateName, FormatString(value, false, 0));
            }
        }

        public override string ToString()
        {
            // Both parts must be non-empty: 'NY' with 'NEW YORK' gives 'NY, NEW YORK', and any
            // other case gives an empty string.
            if (!string.IsNullOrEmpty(_2letterCode) && !string.IsNullOrEmpty(_stateName))
            {
                return string.Format("{0}, {1}", _2letterCode, _stateName);
            }
            return string.Empty;
        }
    }
}
