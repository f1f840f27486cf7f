/*
 * Holds one APIS communication configuration. It pairs match criteria (country, security rule,
 * flight type, routing, carrier, environment and transmission type) with an MQ flag and
 * per-carrier connection settings for web service, email and FTP. Each settings dictionary maps a
 * carrier code to a key/value settings map, and the string.Empty key is the fallback when no
 * carrier-specific entry exists; HasCommsDetails and GetConnectionSettings both use that lookup
 * order. Property setters go through ChangeProperty, while AddConnectionSettings and
 * UpdateConnectionSettings edit the dictionaries in place and set IsDirty themselves. The
 * companion list class filters configurations with a SecurityRuleCommunicationConfigFilter and
 * lets a blank carrier code on a configuration match any requested carrier.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class SecurityRuleCommunicationConfig : BaseObject
    {
        #region Construction Methods
        /// <summary>
        /// Starts every field at its empty or NotSet value. The Selection properties show these
        /// values as the ANY marker, and both validation rules fail until CountryEntity and
        /// TransmissionType are set.
        /// </summary>
        public SecurityRuleCommunicationConfig()
        {
            _id = Guid.Empty;
            _countryEntity = string.Empty;
            _securityRuleType = SecurityRuleType.NotSet;
            _securityRuleID = Guid.Empty;
            _flightType = FlightType.NotSet;
            _flightRouting = FlightRouting.NotSet;
            _carrierCode = string.Empty;
            _isProductionEnvironment = false;
            _transmissionType = ApisTransmissionType.NotSet;
            _hasMqInterface = false;
            // The three settings dictionaries start empty rather than null, so on a new object the
            // Has*Settings checks return false and the lookup methods reach ContainsKey on a real
            // dictionary.
            _webServiceSettings = new SerializableDictionary<string, SerializableDictionary<string, string>>();
            _emailSettings = new SerializableDictionary<string, SerializableDictionary<string, string>>();
            _ftpSettings = new SerializableDictionary<string, SerializableDictionary<string, string>>();
            _remarks = string.Empty;
            _createdBy = string.Empty;
            // Audit timestamps stay null until assigned, meaning no create or update time has been
            // recorded.
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
        }
        #endregion

        #region Validation
        /// <summary>
        /// Extends the base rules with two checks, each reported against the named property.
        /// IsValidCommsDetails is not among them and is evaluated only where it is called.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("CountryEntity", "Country is required", IsValidCountryEntity));
            rules.Add(new SimpleValidationRule("TransmissionType", "APIS Transmission Type is required", IsValidTransmissionType));
            return rules;
        }

        public bool IsValidCountryEntity()
        {
            // Checks the stored value after FormatString has run, so input that FormatString turns
            // into an empty string also fails.
            return (!string.IsNullOrEmpty(_countryEntity));
        }

        public bool IsValidTransmissionType()
        {
            return (_transmissionType != ApisTransmissionType.NotSet);
        }

        /// <summary>
        /// Passes when at least one channel is present: the MQ flag, or any non-empty settings
        /// dictionary whatever carrier keys it holds.
        /// </summary>
        public bool IsValidCommsDetails()
        {
            return (_hasMqInterface || HasWebServiceSettings || HasEmailSettings || HasFtpSettings);
        }
        #endregion

        #region Properties
        private Guid _id;
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        private string _countryEntity;
        [AuditTrail]
        public string CountryEntity
        {
            get { return _countryEntity; }
            // Input passes through FormatString before ChangeProperty receives it, so the stored
            // text may differ from what was assigned.
            set { ChangeProperty("CountryEntity", ref _countryEntity, FormatString(value, false, 0)); }
        }

        /// <summary>
        /// Display text used by ToString: an empty country shows as "*** ANY ***", otherwise the
        /// stored code.
        /// </summary>
        public string CountryEntitySelection
        {
            get
            {
                if (string.IsNullOrEmpty(_countryEntity))
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _countryEntity;
                }
            }
        }

        private SecurityRuleType _securityRuleType;
        [AuditTrail]
        public SecurityRuleType SecurityRuleType
        {
            get { return _securityRuleType; }
            set { ChangeProperty("SecurityRuleType", ref _securityRuleType, value); }
        }

        /// <summary>
        /// Shows the enum's description text; NotSet shows as the ANY marker.
        /// </summary>
        public string SecurityRuleTypeSelection
        {
            get
            {
                if (_securityRuleType == SecurityRuleType.NotSet)
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _securityRuleType.GetDescription();
                }
            }
        }

        /// <summary>
        /// True only for TransitFlight and SenderFlight; every other rule type, NotSet included,
        /// gives false.
        /// </summary>
        public bool IsFlightSecurityRule
        {
            get
            {
                return (_securityRuleType == SecurityRuleType.TransitFlight || _securityRuleType == SecurityRuleType.SenderFlight);
            }
        }

        private Guid _securityRuleID;
        [AuditTrail]
        public Guid SecurityRuleID
        {
            get { return _securityRuleID; }
            set { ChangeProperty("SecurityRuleID", ref _securityRuleID, value); }
        }

        /// <summary>
        /// Shows the raw GUID text rather than a rule name; Guid.Empty shows as the ANY marker.
        /// </summary>
        public string SecurityRuleSelection
        {
            get
            {
                if (_securityRuleID != Guid.Empty)
                {
                    return _securityRuleID.ToString();
                }
                else
                {
                    return "*** ANY ***";
                }
            }
        }

        private FlightType _flightType;
        [AuditTrail]
        public FlightType FlightType
        {
            get { return _flightType; }
            set { ChangeProperty("FlightType", ref _flightType, value); }
        }

        public string FlightTypeSelection
        {
            get
            {
                if (_flightType == FlightType.NotSet)
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _flightType.GetDescription();
                }
            }
        }

        private FlightRouting _flightRouting;
        [AuditTrail]
        public FlightRouting FlightRouting
        {
            get { return _flightRouting; }
            set { ChangeProperty("FlightRouting", ref _flightRouting, value); }
        }

        public string FlightRoutingSelection
        {
            get
            {
                if (_flightRouting == FlightRouting.NotSet)
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _flightRouting.GetDescription();
                }
            }
        }

        private string _carrierCode;
        /// <summary>
        /// A blank carrier code lets SecurityRuleCommunicationConfigs.GetCommunicationConfigs match
        /// this configuration for any requested carrier.
        /// </summary>
        [AuditTrail]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, false, 0)); }
        }

        public string CarrierSelection
        {
            get
            {
                if (string.IsNullOrEmpty(_carrierCode))
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _carrierCode;
                }
            }
        }

        private bool _isProductionEnvironment;
        [AuditTrail]
        public bool IsProductionEnvironment
        {
            get { return _isProductionEnvironment; }
            set { ChangeProperty("IsProductionEnvironment", ref _isProductionEnvironment, value); }
        }
        /// <summary>
        /// Maps false to "Test" and true to "Prod". There is no ANY state here because the flag
        /// always holds one of the two values.
        /// </summary>
        public string EnvironmentSelection
        {
            get
            {
                if (!_isProductionEnvironment)
                {
                    return "Test";
                }
                else
                {
                    return "Prod";
                }
            }
        }

        /// <summary>
        /// NotSet fails IsValidTransmissionType, so this must be set before the object validates.
        /// </summary>
        private ApisTransmissionType _transmissionType;
        [AuditTrail]
        public ApisTransmissionType TransmissionType
        {
            get { return _transmissionType; }
            set { ChangeProperty("TransmissionType", ref _transmissionType, value); }
        }

        public string TransmissionTypeSelection
        {
            get
            {
                if (_transmissionType == ApisTransmissionType.NotSet)
                {
                    return "*** ANY ***";
                }
                else
                {
                    return _transmissionType.GetDescription();
                }
            }
        }

        /// <summary>
        /// HasCommsDetails reports this flag for MQ without regard to carrier code.
        /// </summary>
        private bool _hasMqInterface;
        [AuditTrail]
        public bool HasMqInterface
        {
            get { return _hasMqInterface; }
            set { ChangeProperty("HasMqInterface", ref _hasMqInterface, value); }
        }

        /// <summary>
        /// The outer key is a carrier code, with string.Empty as the all-carrier default; the inner
        /// map holds that carrier's connection properties. Unlike the scalar properties, it carries
        /// no AuditTrail attribute.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<string, string>> _webServiceSettings;
        public SerializableDictionary<string, SerializableDictionary<string, string>> WebServiceSettings
        {
            get { return _webServiceSettings; }
            set { ChangeProperty("WebServiceSettings", ref _webServiceSettings, value); }
        }

        /// <summary>
        /// Guards against null because the setter accepts any value; an empty dictionary also
        /// counts as no settings.
        /// </summary>
        public bool HasWebServiceSettings
        {
            get
            {
                return (_webServiceSettings != null && _webServiceSettings.Count > 0);
            }
        }

        private SerializableDictionary<string, SerializableDictionary<string, string>> _emailSettings;
        public SerializableDictionary<string, SerializableDictionary<string, string>> EmailSettings
        {
            get { return _emailSettings; }
            set { ChangeProperty("EmailSettings", ref _emailSettings, value); }
        }

        public bool HasEmailSettings
        {
            get
            {
                return (_emailSettings != null && _emailSettings.Count > 0);
            }
        }

        private SerializableDictionary<string, SerializableDictionary<string, string>> _ftpSettings;
        public SerializableDictionary<string, SerializableDictionary<string, string>> FtpSettings
        {
            get { return _ftpSettings; }
            set { ChangeProperty("FtpSettings", ref _ftpSettings, value); }
        }

        public bool HasFtpSettings
        {
            get
            {
                return (_ftpSettings != null && _ftpSettings.Count > 0);
            }
        }

        private string _remarks;
        [AuditTrail]
        public string Remarks
        {
            get { return _remarks; }
            set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 1000)); }
        }

        private string _createdBy;
        [AuditTrail]
        public string CreatedBy
        {
            get { return _createdBy; }
            set { ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, false, 20)); }
        }

        private DateTime? _createdTimestampUTC;
        [AuditTrail]
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
        }

        private string _updatedBy;
        [AuditTrail]
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty("UpdatedBy", ref _updatedBy, FormatString(value, false, 20)); }
        }

        private DateTime? _updatedTimestampUTC;
        [AuditTrail]
        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Built from the Selection properties, so unset criteria print as the ANY marker. Carrier
        /// code and security rule ID are not included.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Country: {0}, Security Rule Type: {1}, Flight Type: {2}, Routing: {3}, Transmission: {4}, Environment: {5}", CountryEntitySelection, SecurityRuleTypeSelection, FlightTypeSelection, FlightRoutingSelection, TransmissionTypeSelection, EnvironmentSelection);
        }

        /// <summary>
        /// True if any of the four channels can serve the carrier. Evaluation stops at the first
        /// true result, and MQ is checked first.
        /// </summary>
        public bool HasCommsDetails(string carrierCode)
        {
            return (HasCommsDetails(CommsInterfaceType.MQ, carrierCode) || 
                    HasCommsDetails(CommsInterfaceType.WebService, carrierCode) || 
                    HasCommsDetails(CommsInterfaceType.Email, carrierCode) || 
                    HasCommsDetails(CommsInterfaceType.FTP, carrierCode));
        }

        /// <summary>
        /// MQ ignores carrierCode and returns the flag alone. For the dictionary channels, a
        /// carrier qualifies through its own key or through the string.Empty default key. With keys
        /// {"", "XY"}, both "XY" and "AB" return true; with only {"XY"}, "AB" returns false. Enum
        /// values outside the four cases fall to default and return false.
        /// </summary>
        public bool HasCommsDetails(CommsInterfaceType commsType, string carrierCode)
        {
            switch (commsType)
            {
                default:
                    return false;
                case CommsInterfaceType.MQ:
                    return _hasMqInterface;
                case CommsInterfaceType.WebService:
                    return (HasWebServiceSettings && (WebServiceSettings.ContainsKey(carrierCode) || WebServiceSettings.ContainsKey(string.Empty)));
                case CommsInterfaceType.Email:
                    return (HasEmailSettings && (EmailSettings.ContainsKey(carrierCode) || EmailSettings.ContainsKey(string.Empty)));
                case CommsInterfaceType.FTP:
                    return (HasFtpSettings && (FtpSettings.ContainsKey(carrierCode) || FtpSettings.ContainsKey(string.Empty)));
            }
        }

        /// <summary>
        /// Returns the carrier-specific map when present, otherwise the string.Empty default map,
        /// otherwise null. MQ always yields null because it has no settings dictionary.
        /// HasCommsDetails gates each branch, so ContainsKey is reached only on a non-null,
        /// non-empty dictionary.
        /// </summary>
        public SerializableDictionary<string, string> GetConnectionSettings(CommsInterfaceType commsType, string carrierCode)
        {
            SerializableDictionary<string, string> connectionSettings = null;

            if (commsType == CommsInterfaceType.WebService && HasCommsDetails(commsType, carrierCode))
            {
                if (WebServiceSettings.ContainsKey(carrierCode))
                {
                    connectionSettings = WebServiceSettings[carrierCode];
                }

                // Falls back to the default when the carrier key exists but holds a null map,
                // because the test is on the result and not on key presence. Example: with {"XY":
                // null, "": m}, carrier "XY" returns m. The same pattern repeats for email and FTP
                // below.
                if (connectionSettings == null && WebServiceSettings.ContainsKey(string.Empty))
                {
                    connectionSettings = WebServiceSettings[string.Empty];
                }
            }
            else if (commsType == CommsInterfaceType.Email && HasCommsDetails(commsType, carrierCode))
            {
                if (EmailSettings.ContainsKey(carrierCode))
                {
                    connectionSettings = EmailSettings[carrierCode];
                }

                if (connectionSettings == null && EmailSettings.ContainsKey(string.Empty))
                {
                    connectionSettings = EmailSettings[string.Empty];
                }
            }
            else if (commsType == CommsInterfaceType.FTP && HasCommsDetails(commsType, carrierCode))
            {
                if (FtpSettings.ContainsKey(carrierCode))
                {
                    connectionSettings = FtpSettings[carrierCode];
                }

                if (connectionSettings == null && FtpSettings.ContainsKey(string.Empty))
                {
                    connectionSettings = FtpSettings[string.Empty];
                }
            }

            return connectionSettings;
        }

        /// <summary>
        /// True only when the carrier's resolved email map (its own or the default) has an
        /// IsImageOnly entry whose text converts to true through ToNullSafeBool, with false passed
        /// as the fallback. No map, or no such entry, gives false.
        /// </summary>
        public bool IsTeletypeEmailInterface(string carrierCode)
        {
            SerializableDictionary<string, string> connectionSettings = GetConnectionSettings(CommsInterfaceType.Email, carrierCode);
            if (connectionSettings != null)
            {
                return connectionSettings.ContainsKey(EmailInterfacePropertyKey.IsImageOnly.ToString()) && connectionSettings[EmailInterfacePropertyKey.IsImageOnly.ToString()].ToNullSafeBool(false);
            }
            return false;
        }

        /// <summary>
        /// Adds or replaces the carrier's map; calling Remove first lets Add succeed when the key
        /// already exists. A null dictionary is recreated by writing the field directly. IsDirty is
        /// set by hand because editing the dictionary in place never passes through the property
        /// setter. MQ and other types are ignored and leave IsDirty unchanged.
        /// </summary>
        public void AddConnectionSettings(CommsInterfaceType commsType, string carrierCode, SerializableDictionary<string, string> connectionSettings)
        {
            if (commsType == CommsInterfaceType.WebService)
            {
                if (_webServiceSettings == null)
                {
                    _webServiceSettings = new SerializableDictionary<string, SerializableDictionary<string, string>>();
                }

                WebServiceSettings.Remove(carrierCode);
                WebServiceSettings.Add(carrierCode, connectionSettings);
                IsDirty = true;
            }
            else if (commsType == CommsInterfaceType.Email)
            {
                if (_emailSettings == null)
                {
                    _emailSettings = new SerializableDictionary<string, SerializableDictionary<string, string>>();
                }

                EmailSettings.Remove(carrierCode);
                EmailSettings.Add(carrierCode, connectionSettings);
                IsDirty = true;
            }
            else if (commsType == CommsInterfaceType.FTP)
            {
                if (_ftpSettings == null)
                {
                    _ftpSettings = new SerializableDictionary<string, SerializableDictionary<string, string>>();
                }

                FtpSettings.Remove(carrierCode);
                FtpSettings.Add(carrierCode, connectionSettings);
                IsDirty = true;
            }
        }

        /// <summary>
        /// Replaces an existing carrier entry only. If the dictionary is null or lacks the key,
        /// nothing changes and IsDirty keeps its value; new entries must come through
        /// AddConnectionSettings.
        /// </summary>
        public void UpdateConnectionSettings(CommsInterfaceType commsType, string carrierCode, SerializableDictionary<string, string> connectionSettings)
        {
            if (commsType == CommsInterfaceType.WebService)
            {
                if (_webServiceSettings != null && _webServiceSettings.ContainsKey(carrierCode))
                {
                    WebServiceSettings[carrierCode] = connectionSettings;
                    IsDirty = true;
                }
            }
            else if (commsType == CommsInterfaceType.Email)
            {
                if (_emailSettings != null && _emailSettings.ContainsKey(carrierCode))
                {
                    EmailSettings[carrierCode] = connectionSettings;
                    IsDirty = true;
                }
            }
            else if (commsType == CommsInterfaceType.FTP)
            {
                if (_ftpSettings != null && _ftpSettings.ContainsKey(carrierCode))
                {
                    FtpSettings[carrierCode] = connectionSettings;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Produces a new config that carries only the comms fields: the MQ flag and the three
        /// settings dictionaries, assigned through the property setters. ID, country, rule, flight,
        /// carrier, environment, transmission type, remarks and audit fields keep their constructor
        /// defaults, so the copy fails validation until they are set.
        /// </summary>
        public SecurityRuleCommunicationConfig Copy()
        {
            SecurityRuleCommunicationConfig securityRuleCommunicationConfig = new SecurityRuleCommunicationConfig();
            securityRuleCommunicationConfig.HasMqInterface = this.HasMqInterface;
            securityRuleCommunicationConfig.WebServiceSettings = this.WebServiceSettings;
            securityRuleCommunicationConfig.EmailSettings = this.EmailSettings;
            securityRuleCommunicationConfig.FtpSettings = this.FtpSettings;
            return securityRuleCommunicationConfig;
        }
        #endregion
    }

    /// <summary>
    /// List of configurations with add helpers that tolerate null and query methods driven by a
    /// filter.
    /// </summary>
    [Serializable]
    public class SecurityRuleCommunicationConfigs : BaseObjectList<SecurityRuleCommunicationConfig>
    {
        public SecurityRuleCommunicationConfigs()
        { 
        }

        /// <summary>
        /// Ignores null, so callers can pass a lookup result without checking it first.
        /// </summary>
        public void AddCommunicationConfig(SecurityRuleCommunicationConfig communicationConfig)
        {
            if (communicationConfig != null)
            {
                this.Add(communicationConfig);
            }
        }

        /// <summary>
        /// Ignores null or empty input; otherwise every item is appended through AddRange.
        /// </summary>
        public void AddCommunicationConfigs(SecurityRuleCommunicationConfigs communicationConfigs)
        {
            if (communicationConfigs != null && communicationConfigs.Count > 0)
            {
                this.AddRange(communicationConfigs);
            }
        }

        /// <summary>
        /// Any filter field left null or without a value places no constraint. Country and the
        /// single carrier code compare case-insensitively, while CarrierCodes uses its own
        /// Contains. A configuration with a blank CarrierCode passes both carrier tests, so
        /// filtering for "XY" returns the "XY" configs and the blank-carrier ones. The filter is
        /// read for each element, so a null filter fails on a non-empty list. Matches are gathered
        /// into a new list through ToObjectList.
        /// </summary>
        public SecurityRuleCommunicationConfigs GetCommunicationConfigs(SecurityRuleCommunicationConfigFilter filter)
        {
            return (this.Where(x =>
                    (!filter.SecurityRuleCommunicationConfigID.HasValue || x.ID.Equals(filter.SecurityRuleCommunicationConfigID))
                    && (filter.CountryEntity == null || filter.CountryEntity.Equals(x.CountryEntity, StringComparison.OrdinalIgnoreCase))
                    && (filter.CarrierCode == null || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase))
                    && (filter.CarrierCodes == null || string.IsNullOrEmpty(x.CarrierCode) || filter.CarrierCodes.Contains(x.CarrierCode))
                    && (!filter.SecurityRuleType.HasValue || x.SecurityRuleType.Equals(filter.SecurityRuleType))
                    && (!filter.FlightType.HasValue || x.FlightType.Equals(filter.FlightType))
                    && (!filter.FlightRouting.HasValue || x.FlightRouting.Equals(filter.FlightRouting))
                    && (!filter.SecurityRuleID.HasValue || x.SecurityRuleID.Equals(filter.SecurityRuleID))
                    && (!filter.IsProductionEnvironment.HasValue || x.IsProductionEnvironment.Equals(filter.IsProductionEnvironment))
                    && (!filter.TransmissionType.HasValue || x.TransmissionType.Equals(filter.TransmissionType))
                    ).ToObjectList<SecurityRuleCommunicationConfig, SecurityRuleCommunicationConfigs>());
        }

        /// <summary>
        /// Returns a config only when exactly one passes the filter; zero or several matches both
        /// give null. For example, a blank-carrier config and an "XY" config with otherwise equal
        /// criteria make a lookup for "XY" return null.
        /// </summary>
        public SecurityRuleCommunicationConfig GetCommunicationConfig(SecurityRuleCommunicationConfigFilter filter)
        {
            SecurityRuleCommunicationConfigs results = this.GetCommunicationConfigs(filter);
            if (results != null && results.Count == 1)
            {
                return results.First();
            }

            return null;
        }

        /// <summary>
        /// True when at least one configuration matches, so unlike GetCommunicationConfig it is not
        /// affected by multiple matches.
        /// </summary>
        public bool HasCommunicationConfig(SecurityRuleCommunicationConfigFilter filter)
        {
            SecurityRuleCommunicationConfigs results = this.GetCommunicationConfigs(filter);
            return (results != null && results.Count > 0);
        }

        /// <summary>
        /// Narrows only on transmission type and environment and leaves every other criterion open.
        /// Any second config with the same pair therefore makes the result null.
        /// </summary>
        public SecurityRuleCommunicationConfig GetCommunicationConfig(ApisTransmissionType transmissionType, bool isProductionEnvironment)
        {
            SecurityRuleCommunicationConfigFilter filter = new SecurityRuleCommunicationConfigFilter();
            filter.TransmissionType = transmissionType;
            filter.IsProductionEnvironment = isProductionEnvironment;
            return this.GetCommunicationConfig(filter);
        }

        /// <summary>
        /// Uses the same two criteria as the overload above, but succeeds on one or more matches.
        /// </summary>
        public bool HasNonInteractiveCommunicationConfig(ApisTransmissionType transmissionType, bool isProductionEnvironment)
        {
            SecurityRuleCommunicationConfigFilter filter = new SecurityRuleCommunicationConfigFilter();
            filter.TransmissionType = transmissionType;
            filter.IsProductionEnvironment = isProductionEnvironment;
            return this.HasCommunicationConfig(filter);
        }
    }
}
