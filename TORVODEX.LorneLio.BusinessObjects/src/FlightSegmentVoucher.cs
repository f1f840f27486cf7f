/*
 * Represents a voucher issued on a flight segment. It keeps its own copy of the name, wording,
 * validity days, currency and amount, which CopyVoucherTemplate takes from a template. Most
 * setters go through the base ChangeProperty, and text values pass through FormatString with a
 * length argument. The rules built in CreateValidationRules check the template ID, name, currency
 * and amount. The template object and the passenger vouchers are plain references that
 * FlightSegmentVouchers.SetVoucherTemplates and SetPassengerVouchers can fill in.
 */
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class FlightSegmentVoucher : BaseObject
    {
        #region ************** Variables **************
        private Guid _id;
        private Guid _flightSegmentID;
        private Guid _voucherTemplateID;
        private VoucherTemplate _voucherTemplate;
        private string _name;
        private string _invoiceTo;
        private string _description;
        private string _smallPrint;
        private int _daysValid;
        private string _currencyCode;
        private decimal _amount;
        private bool _isDeleted;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private PassengerVouchers _passengerVouchers;
        #endregion

        #region ************** Constructors **************
        public FlightSegmentVoucher()
            : base()
        {
            _id = Guid.Empty;
            _flightSegmentID = Guid.Empty;
            _voucherTemplateID = Guid.Empty;
            _voucherTemplate = null;
            _name = string.Empty;
            _invoiceTo = string.Empty;
            _description = string.Empty;
            _smallPrint = string.Empty;
            _daysValid = 0;
            _currencyCode = string.Empty;
            _amount = 0;
            _isDeleted = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            // Starts as an empty collection rather than null, though the setter accepts null
            // later.
            _passengerVouchers = new PassengerVouchers();
        }
        #endregion

        #region ************** Validation Rules **************
        protected override List<ValidationRule> CreateValidationRules()
        {
            // The base rules come first, and the four checks below are appended to them.
            var rules = base.CreateValidationRules();
            // voucher template is required
            rules.Add(new SimpleValidationRule("VoucherTemplateID", "Voucher template is required", IsValidTemplate));
            // name is required
            rules.Add(new SimpleValidationRule("Name", "Name is required", IsValidName));
            // currency is required
            rules.Add(new SimpleValidationRule("Currency", "Currency is required", IsValidCurrency));
            // amount is required
            rules.Add(new SimpleValidationRule("Amount", "Amount is required", IsValidAmount));
            return rules;
        }
        #endregion

        #region ************** Validation **************
        public bool IsValidTemplate()
        {
            // Guid.Empty is the unset value given by the constructor. The ID has to be assigned
            // explicitly for this rule to pass.
            return _voucherTemplateID != Guid.Empty;
        }

        public bool IsValidName()
        {
            return !string.IsNullOrEmpty(_name);
        }

        public bool IsValidCurrency()
        {
            return !string.IsNullOrEmpty(_currencyCode);
        }

        public bool IsValidAmount()
        {
            // Only exactly 0 fails, so a negative amount such as -5 passes.
            return _amount != 0;
        }
        #endregion

        #region ************** Public Properties **************
        public Guid ID
        {
            get { return _id; }
            set
            {
                this.ChangeProperty<Guid>("ID", ref _id, value);
            }
        }

        public Guid FlightSegmentID
        {
            get { return _flightSegmentID; }
            set
            {
                this.ChangeProperty<Guid>("FlightSegmentID", ref _flightSegmentID, value);
            }
        }

        [AuditTrail]
        public Guid VoucherTemplateID
        {
            get { return _voucherTemplateID; }
            set
            {
                this.ChangeProperty<Guid>("VoucherTemplateID", ref _voucherTemplateID, value);
            }
        }

        public VoucherTemplate VoucherTemplate
        {
            get { return _voucherTemplate; }
            // Assigned directly without ChangeProperty, and setting it does not update
            // VoucherTemplateID.
            set { _voucherTemplate = value; }
        }

        public VoucherType VoucherType
        {
            // Reads the type from the loaded template object, so it reports NotSet whenever no
            // template has been attached, even if VoucherTemplateID is set.
            get { return _voucherTemplate == null ? VoucherType.NotSet : _voucherTemplate.Type; }
        }

        [AuditTrail]
        public string Name
        {
            get { return _name; }
            set
            {
                // Only allow a maximum of 30 characters
                this.ChangeProperty<string>("Name", ref _name, FormatString(value, false, 30));
            }
        }

        [AuditTrail]
        public string InvoiceTo
        {
            get { return _invoiceTo; }
            set
            {
                // Handled the same way as Name but with a 200 limit, and Description and
                // SmallPrint match it.
                this.ChangeProperty<string>("InvoiceTo", ref _invoiceTo, FormatString(value, false, 200));
            }
        }

        [AuditTrail]
        public string Description
        {
            get { return _description; }
            set
            {
                this.ChangeProperty<string>("Description", ref _description, FormatString(value, false, 200));
            }
        }

        [AuditTrail]
        public string SmallPrint
        {
            get { return _smallPrint; }
            set
            {
                this.ChangeProperty<string>("SmallPrint", ref _smallPrint, FormatString(value, false, 200));
            }
        }

        [AuditTrail]
        public int DaysValid
        {
            get { return _daysValid; }
            set
            {
                this.ChangeProperty<int>("DaysValid", ref _daysValid, value);
            }
        }

        [AuditTrail]
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set
            {
                // Unlike the text properties, the currency code is stored without passing through
                // FormatString.
                this.ChangeProperty<string>("CurrencyCode", ref _currencyCode, value);
            }
        }

        [AuditTrail]
        public decimal Amount
        {
            get { return _amount; }
            set
            {
                this.ChangeProperty<decimal>("Amount", ref _amount, value);
            }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                this.ChangeProperty<bool>("IsDeleted", ref _isDeleted, value);
            }
        }

        [AuditTrail]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                this.ChangeProperty<string>("CreatedBy", ref _createdBy, value);
            }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set
            {
                this.ChangeProperty<DateTime?>("CreatedTimestampUTC", ref _createdTimestampUTC, value);
            }
        }

        public PassengerVouchers PassengerVouchers
        {
            get { return _passengerVouchers; }
            set { _passengerVouchers = value; }
        }
        #endregion

        #region ************** Public Methods **************
        public void CopyVoucherTemplate(VoucherTemplate voucherTemplate)
        {
            // All fields are written directly, bypassing ChangeProperty and FormatString, so the
            // copied Name is not cut to the setter's 30 characters. VoucherTemplateID is left
            // unchanged, so IsValidTemplate still fails unless the ID is set separately. A null
            // template throws at the next line, after _voucherTemplate has already been set to
            // null.
            _voucherTemplate = voucherTemplate;
            _name = voucherTemplate.Name;
            _invoiceTo = voucherTemplate.InvoiceTo;
            _description = voucherTemplate.Description;
            _smallPrint = voucherTemplate.SmallPrint;
            _daysValid = voucherTemplate.DaysValid;
            _currencyCode = voucherTemplate.CurrencyCode;
            _amount = voucherTemplate.Amount;
        }
        #endregion
    }
}
