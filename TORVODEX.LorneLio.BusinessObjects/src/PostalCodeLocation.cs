/*
 * Represents a postal code with its country, city and state, checked through the base validation
 * rules. Setters pass values through FormatString with limit arguments of 3, 10, 100 and 20 before
 * ChangeProperty. The limits of 100 and 20 equal the maximum lengths the City and State patterns
 * accept.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.BOs;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    [Serializable]
    public class PostalCodeLocation : BaseObject
    {
        private string _countryCode;
        private string _postalCode;
        private string _city;
        private string _state;

        public PostalCodeLocation()
        {
            _countryCode = string.Empty;
            _postalCode = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
        }

        /// <summary>
        /// Adds four rules to the base list. A new instance fails all four, since every field
        /// starts empty and the City and State patterns need at least one character.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("CountryCode", "Country is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCountryCode)));
            validationRules.Add(new SimpleValidationRule("PostalCode", "Postal Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidPostalCode)));
            validationRules.Add(new SimpleValidationRule("City", "City is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCity)));
            validationRules.Add(new SimpleValidationRule("State", "State is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidState)));

            return validationRules;
        }

        public bool IsValidCountryCode()
        {
            return !string.IsNullOrEmpty(_countryCode);
        }

        public bool IsValidPostalCode()
        {
            return !string.IsNullOrEmpty(_postalCode);
        }

        public bool IsValidCity()
        {
            // Accepts 1 to 100 characters drawn from uppercase A–Z, parentheses, slash, hyphen,
            // ampersand, apostrophe, period and whitespace. "ST. JOHN'S" passes, while "St.
            // John's", "ZONE 5" or an accented letter fail. A null city makes Regex.IsMatch throw.
            return Regex.IsMatch(_city, @"^([A-Z\(\)\/\-\&\'\.\s]{1,100})$");
        }

        public bool IsValidState()
        {
            // Same character set as City, limited to 1 to 20 characters.
            return Regex.IsMatch(_state, @"^([A-Z\(\)\/\-\&\'\.\s]{1,20})$");
        }

        #region Properties
        public string CountryCode
        {
            get
            {
                return _countryCode;
            }
            set
            {
                base.ChangeProperty("CountryCode", ref _countryCode, base.FormatString(value, true, 3));
            }
        }

        public string PostalCode
        {
            get
            {
                return _postalCode;
            }
            set
            {
                base.ChangeProperty("PostalCode", ref _postalCode, base.FormatString(value, true, 10));
            }
        }
        
        public string City
        {
            get
            {
                return _city;
            }

            set
            {
                base.ChangeProperty("City", ref _city, base.FormatString(value, true, 100));
            }
        }

        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                base.ChangeProperty("State", ref _state, base.FormatString(value, true, 20));
            }
        }

        #endregion

        /// <summary>
        /// Prints the raw fields in the order country, city, state, postal code.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Country: {0}, City: {1}, State: {2}, Postal Code: {3}",
                _countryCode, _city, _state, _postalCode);
        }
    }
}
