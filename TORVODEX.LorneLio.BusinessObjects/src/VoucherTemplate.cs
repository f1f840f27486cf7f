/*
 * Holds one voucher template's fields and checks that the carrier, type and name are set.
 * CreateValidationRules adds three rules to the base ones, and each rule calls a public IsValid
 * method that can also be called directly. Most string setters pass the value through FormatString
 * with a per-field limit before ChangeProperty stores it; CurrencyCode and CreatedBy are stored as
 * given.
 */
using System;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Template for a carrier's voucher; carrier, type and name must be set for it to validate.
    /// </summary>
    [Serializable]
    public class VoucherTemplate : BaseObject
    {
        private Guid _id;
        private string _carrierCode;
        /// <summary>
        /// Starts as NotSet, which IsValidVoucherType rejects, so the Type rule fails until a real
        /// type is assigned.
        /// </summary>
        private VoucherType _type;
        private string _name;
        private string _invoiceTo;
        private string _description;
        private string _smallPrint;
        private short _daysValid;
        private bool _isPredefinedAmount;
        private string _currencyCode;
        private decimal _amount;
        private bool _isActive;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;

        /// <summary>
        /// Every string starts as "" rather than null, so the IsNullOrEmpty checks and string use
        /// work on a new instance. A fresh template fails all three rules: the carrier is empty,
        /// the type is NotSet and the name is empty.
        /// </summary>
        public VoucherTemplate()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _type = VoucherType.NotSet;
            _name = string.Empty;
            _invoiceTo = string.Empty;
            _description = string.Empty;
            _smallPrint = string.Empty;
            _daysValid = 0;
            _isPredefinedAmount = false;
            _currencyCode = string.Empty;
            _amount = 0;
            _isActive = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
        }

        protected override System.Collections.Generic.List<ValidationRule> CreateValidationRules()
        {
            // The base rules are kept, and this type's rules are added after them.
            System.Collections.Generic.List<ValidationRule> rules = base.CreateValidationRules();

            // The anonymous method reads the field each time the rule runs, not when it is
            // registered, so it sees any later change made through the setter.
            rules.Add(new SimpleValidationRule(
                "CarrierCode", "Carrier is required",
                delegate { return IsValidCarrier(); }));

            rules.Add(new SimpleValidationRule(
                "Type", "Voucher Type is required",
                delegate { return IsValidVoucherType(); }));

            rules.Add(new SimpleValidationRule(
                "Name", "Voucher Name is required",
                delegate { return IsValidVoucherName(); }));

            return rules;
        }

        public bool IsValidCarrier()
        {
            // Only null and "" fail, so this check alone accepts a code made only of spaces.
            return !string.IsNullOrEmpty(_carrierCode);
        }

        public bool IsValidVoucherType()
        {
            // Any value other than NotSet passes, including a number cast to VoucherType that the
            // enum does not define.
            return (_type != VoucherType.NotSet);
        }

        public bool IsValidVoucherName()
        {
            // A null or empty name fails; no length check is made here, since the setter's
            // FormatString call is given the limit.
            return !string.IsNullOrEmpty(_name);
        }

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            // Passed to FormatString with a limit of 0, unlike the other fields that carry a
            // positive limit.
            set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 0)); }
        }

        public VoucherType Type
        {
            get { return _type; }
            set { ChangeProperty("Type", ref _type, value); }
        }

        public string Name
        {
            get { return _name; }
            // The name is passed to FormatString with a limit of 30, so it is kept short compared
            // with the 200 given to the text fields below.
            set { ChangeProperty("Name", ref _name, FormatString(value, false, 30)); }
        }

        public string InvoiceTo
        {
            get { return _invoiceTo; }
            set { ChangeProperty("InvoiceTo", ref _invoiceTo, FormatString(value, false, 200)); }
        }

        public string Description
        {
            get { return _description; }
            set { ChangeProperty("Description", ref _description, FormatString(value, false, 200)); }
        }

        public string SmallPrint
        {
            get { return _smallPrint; }
            set { ChangeProperty("SmallPrint", ref _smallPrint, FormatString(value, false, 200)); }
        }

        /// <summary>
        /// Held as a short, so the largest value it can hold is 32767 days.
        /// </summary>
        public short DaysValid
        {
            get { return _daysValid; }
            set { ChangeProperty("DaysValid", ref _daysValid, value); }
        }

        public bool IsPredefinedAmount
        {
            get { return _isPredefinedAmount; }
            set { ChangeProperty("IsPredefinedAmount", ref _isPredefinedAmount, value); }
        }

        public string CurrencyCode
        {
            get { return _currencyCode; }
            // Unlike the text fields, the code is stored as given, with no FormatString call and
            // no validation rule.
            set { ChangeProperty("CurrencyCode", ref _currencyCode, value); }
        }

        /// <summary>
        /// Kept at 0 by default; IsPredefinedAmount sits beside it to mark whether this amount is
        /// fixed by the template.
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set { ChangeProperty("Amount", ref _amount, value); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            // Starts false in the constructor, so a new template is inactive until this is set.
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            // Stored as given without FormatString; the constructor starts it as "" and
            // CreatedTimestampUTC as null.
            set { ChangeProperty("CreatedBy", ref _createdBy, value); }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
        }
    }
}
