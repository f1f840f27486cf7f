/*
 * Models a delay code that carries a carrier code, a textual numeric code, a name and remarks.
 * Setters pass input through the inherited FormatString and ChangeProperty. CreateValidationRules
 * adds four non-empty checks to the base rules, and Remarks has none.
 * DelayCodes.GetCarrierDelayCodes uses the carrier code to choose between carrier-specific and
 * shared entries.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Summary description for DelayCode.
	/// </summary>
    [Serializable()]
    public class DelayCode : BaseObject
    {
        #region Fields

        private Guid _id;
        /// <summary>
        /// DelayCodes.GetCarrierDelayCodes treats an empty value as shared by all carriers,
        /// although the CarrierCode rule reports an empty value as missing.
        /// </summary>
        private string _carrierCode;
        private string _code;
        /// <summary>
        /// Held as text, and its rule only checks that it is non-empty, so non-digit text passes.
        /// </summary>
        private string _numericCode;
        private string _name;
        private string _remarks;

        #endregion

		#region Constructors

		public DelayCode() : base()
		{
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _code = string.Empty;
            _numericCode = string.Empty;
            _name = string.Empty;
            _remarks = string.Empty;
		}
		#endregion

		#region Framework Properties

		/// <summary>
		/// Unlike Customer, CarrierCode is a registered required field here, and Remarks stays
		/// optional.
		/// </summary>
		protected override List<TORVODEX.Shared.BOs.ValidationRule> CreateValidationRules()
		{
			List<TORVODEX.Shared.BOs.ValidationRule> validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("CarrierCode", "Carrier Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCarrierCode)));
            validationRules.Add(new SimpleValidationRule("Code", "Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCode)));
            validationRules.Add(new SimpleValidationRule("NumericCode", "Numeric Code is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidNumericCode)));
            validationRules.Add(new SimpleValidationRule("Name", "Name is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));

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
            return(!string.IsNullOrEmpty(_code));
        }

        public bool IsValidNumericCode()
        {
            return (!string.IsNullOrEmpty(_numericCode));
        }

        public bool IsValidName()
        {
            return (!string.IsNullOrEmpty(_name));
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
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, false, 3)); }
        }

        /// <summary>
        /// Carrier Selection display.
        /// </summary>
        public string CarrierSelection
        {
            // Shows a wildcard label when the carrier code is empty, matching the shared entries
            // that DelayCodes returns for every carrier.
            get { return ((string.IsNullOrEmpty(_carrierCode)) ? "*** ANY ***" : _carrierCode); }
        }

        /// <summary>
        /// Code validation.
        /// </summary>
        public string Code
        {
            get { return _code; }
            // Code, NumericCode, Name and Remarks all use the two-argument FormatString call, with
            // no length argument, unlike CarrierCode.
            set { ChangeProperty("Code", ref _code, FormatString(value, false)); }
        }

        /// <summary>
        /// Numeric Code validation.
        /// </summary>
        public string NumericCode
        {
            get { return _numericCode; }
            set { ChangeProperty("NumericCode", ref _numericCode, FormatString(value, false)); }
        }

        /// <summary>
        /// Name validation.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { ChangeProperty("Name", ref _name, FormatString(value, false)); }
        }

        /// <summary>
        /// Remarks validation.
        /// </summary>
        public string Remarks
        {
            get { return _remarks; }
            set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false)); }
        }

        #endregion
    }
}
