/*
 * Describes a tax for a carrier and origin country, with an optional string of origin airports, a
 * percentage rate, an active flag and created and updated audit fields. Three validation rules
 * require the carrier code, the code and the origin country to be non-empty. Most text setters
 * pass the value through FormatString with a length argument before ChangeProperty records it,
 * while CarrierCode, OriginCountry and UpdatedBy store the value as given. TaxRateDisplay formats
 * the rate for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class Tax : BaseObject
    {
        private Guid _id;
        private string _carrierCode;
        private string _code;
        private string _number;
        private string _displayName;
        private string _description;
        private string _originCountry;
        private string _originAirports;
        private decimal _taxRate;
        private bool _isActive;
        private string _createdBy;
        private System.DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private System.DateTime? _updatedTimestampUTC;

        public Tax() : base()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _code = string.Empty;
            _number = string.Empty;
            _displayName = string.Empty;
            _description = string.Empty;
            _originCountry = string.Empty;
            _originAirports = string.Empty;
            // A new tax has a zero rate, is inactive and has no audit timestamps, and it fails all
            // three validation rules until the carrier, code and country are set.
            _taxRate = 0;
            _isActive = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
        }


        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            // Each rule checks only for non-empty text, so the content and length of the carrier,
            // code and country are not checked here.
            rules.Add(new SimpleValidationRule("CarrierCode", "Carrier is invalid", IsValidCarrierCode));
            rules.Add(new SimpleValidationRule("Code", "Code is invalid", IsValidCode));
            rules.Add(new SimpleValidationRule("OriginCountry", "Country is invalid", IsValidOriginCountry));
            return rules;
        }

        /// <summary>
        /// Validate the Carrier Code
        /// </summary>
        public bool IsValidCarrierCode()
        {
            return !string.IsNullOrEmpty(_carrierCode);
        }

        /// <summary>
        /// Validate the Code
        /// </summary>
        public bool IsValidCode()
        {
            return !string.IsNullOrEmpty(_code);
        }

        /// <summary>
        /// Validate the Origin Country Code
        /// </summary>
        public bool IsValidOriginCountry()
        {
            return !string.IsNullOrEmpty(_originCountry);
        }


        /// <summary>
        /// Guid.Empty from the constructor until assigned; nothing in this class checks it.
        /// </summary>
        public Guid ID
        {
            get
            {
                return this._id;
            }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        public string CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty("CarrierCode", ref _carrierCode, value);
            }
        }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // IsValidCode tests the stored result of FormatString, so the rule sees what
                // FormatString returned, not the raw input.
                ChangeProperty("Code", ref _code, FormatString(value, false, 6));
            }
        }

        public string Number
        {
            get
            {
                return _number;
            }
            set
            {
                ChangeProperty("Number", ref _number, FormatString(value, false, 20));
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                ChangeProperty("DisplayName", ref _displayName, FormatString(value, false, 20));
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                ChangeProperty("Description", ref _description, FormatString(value, false, 200));
            }
        }

        public string OriginCountry
        {
            get
            {
                return _originCountry;
            }
            set
            {
                ChangeProperty("OriginCountry", ref _originCountry, value);
            }
        }

        public string OriginAirports
        {
            get
            {
                return _originAirports;
            }
            set
            {
                // Held as a single string; the class does not split or check the airport codes it
                // contains.
                ChangeProperty("OriginAirports", ref _originAirports, FormatString(value, false, 500));
            }
        }

        public decimal TaxRate
        {
            get
            {
                return _taxRate;
            }
            set
            {
                // TaxRateDisplay prints this number followed by a percent sign without scaling it,
                // so 7.5 is shown as 7.500%.
                ChangeProperty("TaxRate", ref _taxRate, value);
            }
        }

        public string TaxRateDisplay
        {
            get
            {
                // Three decimals in the current culture: 7.5 gives '7.500%', 0.12345 rounds to
                // '0.123%', and a new tax shows '0.000%'.
                return string.Format("{0}%", _taxRate.ToString("0.000"));
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                ChangeProperty("IsActive", ref _isActive, value);
            }
        }

        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
            set
            {
                // CreatedBy goes through FormatString with a length argument of 20, while
                // UpdatedBy below is stored as given.
                ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, false, 20));
            }
        }

        public DateTime? CreatedTimestampUTC
        {
            get
            {
                return _createdTimestampUTC;
            }
            set
            {
                // Null means no creation time has been recorded, which is also the constructor
                // default.
                ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value);
            }
        }

        public string UpdatedBy
        {
            get
            {
                return _updatedBy;
            }
            set
            {
                ChangeProperty("UpdatedBy", ref _updatedBy, value);
            }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get
            {
                return _updatedTimestampUTC;
            }
            set
            {
                ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value);
            }
        }
    }
}
