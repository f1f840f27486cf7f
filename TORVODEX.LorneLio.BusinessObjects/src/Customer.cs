/*
 * Models a customer tied to an optional carrier code, with audited properties and regex-based
 * validation. Each setter passes the incoming text through the inherited FormatString and then
 * ChangeProperty. CreateValidationRules adds IsValidCode, IsValidName and IsValidEmail to the base
 * rules, and those checks read the stored fields. An empty carrier code is allowed, and
 * CarrierSelection shows it as a wildcard.
 */
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Summary description for Customer.
	/// </summary>
    [Serializable()]
	public class Customer : BaseObject
    {
        #region Fields

        private Guid _id;
        /// <summary>
        /// Empty means the customer is not bound to one carrier; Customers.GetCustomersByCarrier
        /// returns such entries as a fallback for any carrier.
        /// </summary>
        private string _carrierCode;
        private string _code;
        private string _name;
        private string _email;

		#endregion

		#region Constructors

		public Customer() : base()
		{
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _code = string.Empty;
            _name = string.Empty;
            _email = string.Empty;
		}
		#endregion

		#region Framework Properties

		/// <summary>
		/// Extends the inherited rule list rather than replacing it. IsValidCarrierCode is not
		/// registered here, so a missing carrier code does not fail these rules.
		/// </summary>
		protected override List<TORVODEX.Shared.BOs.ValidationRule> CreateValidationRules()
		{
			List<TORVODEX.Shared.BOs.ValidationRule> validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("Code", "Customer Code is invalid (must be between 3-10 characters)", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCode)));
            validationRules.Add(new SimpleValidationRule("Name", "Customer Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));
            validationRules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidEmail)));

            return validationRules;
		}
		#endregion

		#region Validation Rules

		public bool IsValidCarrierCode()
		{
            return (!string.IsNullOrEmpty(_carrierCode));
		}

        public bool IsValidCode()
        {
            // Accepts only 3 to 10 uppercase letters A-Z, with no digits allowed. "ABC" passes,
            // while "abc", "AB" and "AB1" fail, so whatever FormatString stores must already be
            // uppercase to pass.
            return Regex.IsMatch(_code, @"^([A-Z]{3,10})$");
        }

        public bool IsValidName()
        {
            // Allows 1 to 50 characters drawn from uppercase letters, digits, parentheses, slash,
            // hyphen, ampersand, apostrophe, period and whitespace. An empty name or one with
            // lowercase letters fails.
            return Regex.IsMatch(_name, @"^([A-Z0-9\(\)\/\-\&\'\.\s]{1,50})$");
        }

        public bool IsValidEmail()
        {
            return Regex.IsMatch(_email, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$");
        }

        #endregion

        #region Public Properties (includes Business Rules)

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        /// <summary>
        /// Carrier Code validation.
        /// </summary>
        [AuditTrail()]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
        }

        /// <summary>
        /// Carrier Selection display.
        /// </summary>
        public string CarrierSelection
        {
            // Substitutes a wildcard label for display only; the stored carrier code stays empty.
            get { return ((string.IsNullOrEmpty(_carrierCode)) ? "*** ANY ***" : _carrierCode); }
        }

        /// <summary>
        /// Customer Code validation.
        /// </summary>
        [AuditTrail()]
        public string Code
        {
            get { return _code; }
            set { ChangeProperty("Code", ref _code, FormatString(value, true, 10)); }
        }

        /// <summary>
        /// Customer Name validation.
        /// </summary>
        [AuditTrail()]
        public string Name
        {
            get { return _name; }
            set { ChangeProperty("Name", ref _name, FormatString(value, true, 50)); }
        }

        /// <summary>
        /// Email Address validation.
        /// </summary>
        [AuditTrail()]
        public string Email
        {
            get { return _email; }
            set { ChangeProperty("Email", ref _email, FormatString(value, false, 200)); }
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return (string.Format("Code: {0}, Name: {1}", _code, _name));
        }

        #endregion
    }
}
