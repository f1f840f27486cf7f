/*
 * Holds one payment gateway configuration: the carrier it serves, the processor type, account
 * credentials, the origin country it may be preset for, its currency support, production and
 * active flags, and a string dictionary of processor-specific extra settings. Every property
 * setter hands the new value to the base ChangeProperty. GatewayName and AccountID are first
 * passed through FormatString with a limit argument of 50. CreateValidationRules registers five
 * rules whose delegates are the IsValid methods, and each of those reads the backing fields
 * directly. GenerateCustomPropertiesByProcessor builds a blank key template for a processor, which
 * a caller can assign to CustomProperties; the class never calls it itself.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.Serialization;
    using Shared.Attributes;
    using Shared.BOs;
    using Shared.Extensions;
    using System;
    using System.Collections.Generic;

    using Enums;

    [Serializable]
    public class PaymentGateway : BaseObject
    {
        private Guid _id;
        /// <summary>
        /// An empty carrier code is shown as "*** ANY ***" by CarrierSelection and fails the
        /// CarrierCode rule.
        /// </summary>
        private string _carrierCode;
        private PaymentGatewayType _processor;
        private string _gatewayName;
        private string _accountID;
        private string _authenticationKey;
        /// <summary>
        /// Read by PaymentGateways.GetAutoPresetGateway, where an empty value matches any origin
        /// country.
        /// </summary>
        private string _autoPresetOriginCountry;
        /// <summary>
        /// When true, SupportedCurrencyCode may stay empty and still pass validation.
        /// </summary>
        private bool _isMultiCurrencySupported;
        private string _supportedCurrencyCode;
        /// <summary>
        /// Keys and values are plain strings; the setter accepts null, which HasCustomProperties
        /// allows for.
        /// </summary>
        private SerializableDictionary<string, string> _customProperties;
        private bool _isProduction;
        private bool _isActive;

        /// <summary>
        /// Every field starts empty, NotSet or false, so a new instance fails all five rules added
        /// in CreateValidationRules. It keeps failing until CarrierCode, Processor, GatewayName,
        /// AccountID and either IsMultiCurrencySupported or SupportedCurrencyCode are set.
        /// </summary>
        public PaymentGateway()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _processor = PaymentGatewayType.NotSet;
            _gatewayName = string.Empty;
            _accountID = string.Empty;
            _authenticationKey = string.Empty;
            _autoPresetOriginCountry = string.Empty;
            _isMultiCurrencySupported = false;
            _supportedCurrencyCode = string.Empty;
            _customProperties = new SerializableDictionary<string, string>();
            _isProduction = false;
            _isActive = false;
        }

        /// <summary>
        /// Extends the base rule list rather than replacing it. Each rule ties a property name and
        /// message to a parameterless check below, and that check reads the current field value
        /// when the rule runs.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("CarrierCode", "Carrier is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCarrier)));
            validationRules.Add(new SimpleValidationRule("Processor", "Payment Processor is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidProcessor)));
            validationRules.Add(new SimpleValidationRule("GatewayName", "Payment Gateway Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidGatewayName)));
            validationRules.Add(new SimpleValidationRule("AccountID", "Account ID is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidAccountID)));
            validationRules.Add(new SimpleValidationRule("SupportedCurrencyCode", "Supported Currency is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSupportedCurrency)));

            return validationRules;
        }

        public bool IsValidCarrier()
        {
            return !string.IsNullOrEmpty(_carrierCode);
        }

        public bool IsValidProcessor()
        {
            // NotSet is the constructor default, so a processor must be chosen explicitly to pass.
            return _processor != PaymentGatewayType.NotSet;
        }

        public bool IsValidGatewayName()
        {
            return !string.IsNullOrEmpty(_gatewayName);
        }

        public bool IsValidAccountID()
        {
            return !string.IsNullOrEmpty(_accountID);
        }

        /// <summary>
        /// Passes if either the flag or the code is present. Multi-currency true with an empty code
        /// passes, false with a non-empty code passes, and false with an empty code fails.
        /// </summary>
        public bool IsValidSupportedCurrency()
        {
            return _isMultiCurrencySupported || !string.IsNullOrEmpty(_supportedCurrencyCode);
        }

        #region Properties

        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                base.ChangeProperty("ID", ref _id, value);
            }
        }

        [AuditTrail()]
        public string CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                base.ChangeProperty("CarrierCode", ref _carrierCode, value);
            }
        }

        /// <summary>
        /// Read-only display text for the carrier, falling back to the "*** ANY ***" placeholder
        /// when the code is null or empty.
        /// </summary>
        public string CarrierSelection
        {
            get
            {
                if (!string.IsNullOrEmpty(_carrierCode))
                {
                    return _carrierCode;
                }

                return "*** ANY ***";
            }
        }

        [AuditTrail()]
        public PaymentGatewayType Processor
        {
            get
            {
                return _processor;
            }
            set
            {
                base.ChangeProperty("Processor", ref _processor, value);
            }
        }

        /// <summary>
        /// Read-only text taken from the GetDescription extension on the current enum value.
        /// </summary>
        public string ProcessorName
        {
            get
            {
                return _processor.GetDescription();
            }
        }

        [AuditTrail()]
        public string GatewayName
        {
            get
            {
                return _gatewayName;
            }
            set
            {
                // The value goes through FormatString with a limit argument of 50 before
                // ChangeProperty receives it.
                base.ChangeProperty("GatewayName", ref _gatewayName, base.FormatString(value, false, 50));
            }
        }

        [AuditTrail()]
        public string AccountID
        {
            get
            {
                return _accountID;
            }
            set
            {
                base.ChangeProperty("AccountID", ref _accountID, base.FormatString(value, false, 50));
            }
        }

        /// <summary>
        /// Unlike the neighbouring properties, this one carries no AuditTrail attribute, and its
        /// value is stored without FormatString.
        /// </summary>
        public string AuthenticationKey
        {
            get
            {
                return _authenticationKey;
            }
            set
            {
                base.ChangeProperty("AuthenticationKey", ref _authenticationKey, value);
            }
        }

        [AuditTrail()]
        public string AutoPresetOriginCountry
        {
            get
            {
                return _autoPresetOriginCountry;
            }
            set
            {
                base.ChangeProperty("AutoPresetOriginCountry", ref _autoPresetOriginCountry, value);
            }
        }

        /// <summary>
        /// Same fallback as CarrierSelection; here the placeholder stands for an empty preset
        /// country, which GetAutoPresetGateway treats as matching any origin.
        /// </summary>
        public string AutoPresetOriginCountrySelection
        {
            get
            {
                if (!string.IsNullOrEmpty(_autoPresetOriginCountry))
                {
                    return _autoPresetOriginCountry;
                }

                return "*** ANY ***";
            }
        }

        [AuditTrail()]
        public bool IsMultiCurrencySupported
        {
            get
            {
                return _isMultiCurrencySupported;
            }
            set
            {
                base.ChangeProperty("IsMultiCurrencySupported", ref _isMultiCurrencySupported, value);
            }
        }

        [AuditTrail()]
        public string SupportedCurrencyCode
        {
            get
            {
                return _supportedCurrencyCode;
            }
            set
            {
                base.ChangeProperty("SupportedCurrencyCode", ref _supportedCurrencyCode, value);
            }
        }

        public SerializableDictionary<string, string> CustomProperties
        {
            get
            {
                return _customProperties;
            }
            set
            {
                base.ChangeProperty("CustomProperties", ref _customProperties, value);
            }
        }

        /// <summary>
        /// Checks for null first, so a CustomProperties set to null reads as false rather than
        /// throwing.
        /// </summary>
        public bool HasCustomProperties
        {
            get
            {
                return _customProperties != null && _customProperties.Count > 0;
            }
        }

        [AuditTrail()]
        public bool IsProduction
        {
            get
            {
                return _isProduction;
            }
            set
            {
                base.ChangeProperty("IsProduction", ref _isProduction, value);
            }
        }

        [AuditTrail()]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                base.ChangeProperty("IsActive", ref _isActive, value);
            }
        }
        #endregion

        /// <summary>
        /// Uses CarrierSelection, so a gateway with no carrier prints "Carrier: *** ANY ***".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Carrier: {0}, Gateway: {1}", this.CarrierSelection, GatewayName);
        }

        /// <summary>
        /// Returns a new dictionary on each call and reads no instance state; the argument decides
        /// the keys, not the Processor property. Braintree gets TransactionSign, and Wonderful gets
        /// FDMSKeyId and HashSecret. Nexi, MercadoPago and CyberSource each get MerchantID. All
        /// values are empty, and any other type, NotSet included, yields an empty dictionary.
        /// </summary>
        public SerializableDictionary<string, string> GenerateCustomPropertiesByProcessor(PaymentGatewayType paymentGatewayType)
        {
            SerializableDictionary<string, string> customProperties = new SerializableDictionary<string, string>();

            switch (paymentGatewayType)
            {
                case PaymentGatewayType.Braintree:
                    customProperties.Add("TransactionSign", "");
                    break;

                case PaymentGatewayType.Nexi:
                    customProperties.Add("MerchantID", "");
                    break;

                case PaymentGatewayType.Wonderful:
                    customProperties.Add("FDMSKeyId", "");
                    customProperties.Add("HashSecret", "");
                    break;

                case PaymentGatewayType.MercadoPago:
                    customProperties.Add("MerchantID", "");
                    break;

                case PaymentGatewayType.CyberSource:
                    customProperties.Add("MerchantID", "");
                    break;
            }

            return customProperties;
        }
    }
}
