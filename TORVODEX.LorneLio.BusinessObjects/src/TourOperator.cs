using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// TourOperator object
    /// </summary>
    [Serializable]
    public class TourOperator : BaseObject
    {
        #region Private Fields
        private string _tourOperatorName;
        private string _code;
        private string _email;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for TourOperator class
        /// </summary>
        public TourOperator()
        {
            _tourOperatorName = string.Empty;
            _code = string.Empty;
            _email = string.Empty;
        }
        #endregion

        #region Validations
        /// <summary>
        /// Create the validation rules
        /// </summary>
        /// <returns></returns>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> result = base.CreateValidationRules();

            result.Add(new SimpleValidationRule("TourOperatorName", "Tour Operator Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTourOperatorName)));
            result.Add(new SimpleValidationRule("Code", "Tour Operator Code is invalid (must be between 3-10 characters)", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCode)));
            result.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidEmail)));

            return result;
        }

        /// <summary>
        /// Delegate to check if TourOperatorName is valid in terms of length and format
        /// </summary>
        /// <returns>true if there is a value and false otherwise</returns>
        public bool IsValidTourOperatorName()
        {
            // The name may use only uppercase letters, digits, spaces and ( ) / - & ' . in 1 to 50
            // characters, so an empty name fails. Example: "SUN & SEA TOURS" passes and "Sun
            // Tours" fails.
            return Regex.IsMatch(_tourOperatorName, "^([A-Z0-9\\(\\)\\/\\-\\&\\'\\.\\s]{1,50})$");
        }

        /// <summary>
        /// Delegate to check if Code is valid in terms of length and format
        /// </summary>
        /// <returns>true if there is a value and false otherwise</returns>
        public bool IsValidCode()
        {
            // The code must be uppercase letters only, 3 to 10 of them. Example: "ABC" passes and
            // "AB1" fails.
            return Regex.IsMatch(_code, "^([A-Z]{3,10})$");
        }

        /// <summary>
        /// Delegate to check if Email is valid in terms of format (can be empty)
        /// </summary>
        /// <returns>true if is valid</returns>
        public bool IsValidEmail()
        {
            return Regex.IsMatch(_email, "^(\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*([;]\\s*\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)*)?$");
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets TourOperatorName
        /// </summary>
        [AuditTrail]
        public string TourOperatorName
        {
            get
            {
                return _tourOperatorName;
            }
            set
            {
                // The value passes through FormatString with a limit of 30 before ChangeProperty
                // compares and stores it.
                ChangeProperty("TourOperatorName", ref _tourOperatorName, FormatString(value, true, 30));
            }
        }

        /// <summary>
        /// Gets or sets Code
        /// </summary>
        [AuditTrail]
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // Formatting runs before storing, so the code that IsValidCode checks is the
                // formatted value, not the one assigned.
                ChangeProperty("Code", ref _code, FormatString(value, true, 10));
            }
        }

        /// <summary>
        /// Gets or sets Email
        /// </summary>
        [AuditTrail]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                // The limit of 500 applies to the whole semicolon-separated list, not to each
                // address.
                ChangeProperty("Email", ref _email, FormatString(value, false, 500));
            }
        }
        #endregion
    }
}
