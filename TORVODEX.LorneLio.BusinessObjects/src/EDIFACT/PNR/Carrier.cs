/*
 * Holds one airline carrier's codes, name, postal address, e-mail, images, APIS contact details
 * and MQ service credentials, and registers regex-based validation rules with the BaseObject rule
 * list. Most string setters pass the incoming value through FormatString before ChangeProperty
 * stores it, so the validators test the stored value, not the raw input. The primary Code depends
 * on the other two codes: it validates only when it equals the IATA or the ICAO code, and
 * IsActiveIATA and IsActiveICAO report which one it matches.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class Carrier : BaseObject
    {
        #region Carrier members

        /// <summary>
        /// Primary code; IsValidCode accepts it only when it is identical to _iata or _icao.
        /// </summary>
        private string _code;
        private string _iata;
        private string _icao;
        private string _prefix;
        private string _carrierName;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _countryCode;
        private string _email;
        /// <summary>
        /// Logo and icon bytes stay null until assigned, and XmlSerializer skips them.
        /// </summary>
        private byte[] _logo;
        private byte[] _icon;
        private string _apisCarrierCode;
        private string _apisSenderID;
        private string _apisContactName;
        private string _apisTelephone;
        private string _apisFax;
        /// <summary>
        /// The two MQ fields are stored exactly as assigned, with no FormatString pass and no
        /// validation rule.
        /// </summary>
        private string _mqCommServiceUsername;
        private string _mqCommServicePassword;

        #endregion

        /// <summary>
        /// Every string field starts as empty rather than null, so the Regex.IsMatch validators
        /// never receive null on a freshly built object.
        /// </summary>
        public Carrier()
        {
            _code = string.Empty;
            _iata = string.Empty;
            _icao = string.Empty;
            _prefix = string.Empty;
            _carrierName = string.Empty;
            _address1 = string.Empty;
            _address2 = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
            _countryCode = string.Empty;
            _email = string.Empty;
            _logo = null;
            _icon = null;
            _apisCarrierCode = string.Empty;
            _apisSenderID = string.Empty;
            _apisContactName = string.Empty;
            _apisTelephone = string.Empty;
            _apisFax = string.Empty;
            _mqCommServiceUsername = string.Empty;
            _mqCommServicePassword = string.Empty;
        }

        /// <summary>
        /// Appends this class's rules to the base list; each rule pairs a property name and a
        /// message with the predicate that decides it.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("CarrierName", "Carrier Name is required", IsValidCarrierName));
            rules.Add(new SimpleValidationRule("Code", "Primary Carrier Code is not set", IsValidCode));
            rules.Add(new SimpleValidationRule("IATA", "IATA Code is invalid", IsValidIATA));
            rules.Add(new SimpleValidationRule("ICAO", "ICAO Code is invalid", IsValidICAO));
            rules.Add(new SimpleValidationRule("ApisCarrierCode", "Carrier APIS Code is invalid", IsValidApisCarrierCode));
            rules.Add(new SimpleValidationRule("Prefix", "IATA Prefix is invalid. Must be 3 digits.", IsValidPrefix));
            rules.Add(new SimpleValidationRule("CountryCode", "Country is required", IsValidCountryCode));
            rules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", IsValidEmail));
            rules.Add(new SimpleValidationRule("ApisSenderID", "APIS Sender ID is invalid", IsValidApisSenderID));
            rules.Add(new SimpleValidationRule("ApisContactName", "APIS Contact Name is invalid", IsValidApisContactName));
            rules.Add(new SimpleValidationRule("ApisTelephone", "APIS Contact Telephone is invalid", IsValidApisTelephone));
            rules.Add(new SimpleValidationRule("ApisFax", "APIS Contact Fax is invalid", IsValidApisFax));
            return rules;
        }

        #region Carrier methods

        public bool IsValidCarrierName()
        {
            // Requires 1 to 35 letters, digits or whitespace, so an empty name fails and
            // punctuation such as '&' or '.' also fails.
            return Regex.IsMatch(_carrierName, "^([a-zA-Z0-9\\s]{1,35})$");
        }

        public bool IsValidCode() // A valid IATA or ICAO code must be provided
        {
            // Code must equal an existing code and be 2 or 3 uppercase alphanumerics: with IATA
            // "AB" and Code "AB", IsActiveIATA is true and the regex passes; Code "ab" fails both
            // checks.
            return (IsActiveIATA || IsActiveICAO) && Regex.IsMatch(Code, "^([A-Z0-9]{2,3})$");
        }

        public bool IsValidIATA()
        {
            // The trailing '?' makes the group optional, so an empty IATA code is valid; otherwise
            // it must be exactly two uppercase letters or digits.
            return Regex.IsMatch(_iata, "^([A-Z0-9]{2})?$");
        }

        public bool IsValidICAO()
        {
            // Empty, or exactly three uppercase letters or digits.
            return Regex.IsMatch(_icao, "^([A-Z0-9]{3})?$");
        }

        public bool IsValidApisCarrierCode()
        {
            // Empty, or two or three uppercase letters or digits.
            return Regex.IsMatch(_apisCarrierCode, "^([A-Z0-9]{2,3})?$");
        }

        public bool IsValidPrefix()
        {
            // Empty, or exactly three digits.
            return Regex.IsMatch(_prefix, "^([0-9]{3})?$");
        }

        public bool IsValidCountryCode()
        {
            // Checks presence only; the format of the country code is not tested here.
            return !string.IsNullOrEmpty(_countryCode);
        }

        public bool IsValidEmail()
        {
            // Accepts one address or several separated by ';' with optional whitespace after each
            // separator. An empty string fails because each address needs at least one word
            // character before '@'.
            return Regex.IsMatch(_email, "^\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*([;]\\s*\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)*$");
        }

        public bool IsValidApisSenderID()
        {
            // Unlike the contact name, the sender ID also allows '*'; 0 to 35 characters, so empty
            // passes.
            return Regex.IsMatch(_apisSenderID, "^([a-zA-Z0-9\\*\\s]{0,35})$");
        }

        public bool IsValidApisContactName()
        {
            return Regex.IsMatch(_apisContactName, "^([a-zA-Z0-9\\s]{0,35})$");
        }

        public bool IsValidApisTelephone()
        {
            // Uppercase letters, digits and whitespace only, up to 20 characters; characters such
            // as '+', '-' or '(' make it fail.
            return Regex.IsMatch(_apisTelephone, "^([A-Z0-9\\s]{0,20})$");
        }

        public bool IsValidApisFax()
        {
            return Regex.IsMatch(_apisFax, "^([A-Z0-9\\s]{0,20})$");
        }

        #endregion

        #region Carrier Properties

        public string Code
        {
            get { return _code; }
            // The stored value is whatever FormatString returns, and that is what IsValidCode
            // later tests.
            set { ChangeProperty(nameof(Code), ref _code, FormatString(value, true, 3)); }
        }

        public string IATA
        {
            get { return _iata; }
            set { ChangeProperty(nameof(IATA), ref _iata, FormatString(value, true, 2)); }
        }

        public bool IsActiveIATA
        {
            // string.Equals here is ordinal and case-sensitive, so "AB" and "ab" do not match.
            get { return !string.IsNullOrEmpty(_code) && !string.IsNullOrEmpty(_iata) && _code.Equals(_iata); }
        }

        public string ICAO
        {
            get { return _icao; }
            set { ChangeProperty(nameof(ICAO), ref _icao, FormatString(value, true, 3)); }
        }

        public bool IsActiveICAO
        {
            get { return !string.IsNullOrEmpty(_code) && !string.IsNullOrEmpty(_icao) && _code.Equals(_icao); }
        }

        public string Prefix
        {
            get { return _prefix; }
            set { ChangeProperty(nameof(Prefix), ref _prefix, FormatString(value, true, 3)); }
        }

        public string CarrierName
        {
            get { return _carrierName; }
            set { ChangeProperty(nameof(CarrierName), ref _carrierName, FormatString(value, true, 50)); }
        }

        public string Address1
        {
            get { return _address1; }
            set { ChangeProperty(nameof(Address1), ref _address1, FormatString(value, true, 50)); }
        }

        public string Address2
        {
            get { return _address2; }
            set { ChangeProperty(nameof(Address2), ref _address2, FormatString(value, true, 50)); }
        }

        public string City
        {
            get { return _city; }
            set { ChangeProperty(nameof(City), ref _city, FormatString(value, true, 30)); }
        }

        public string State
        {
            get { return _state; }
            set { ChangeProperty(nameof(State), ref _state, FormatString(value, true, 30)); }
        }

        public string PostalCode
        {
            get { return _postalCode; }
            set { ChangeProperty(nameof(PostalCode), ref _postalCode, FormatString(value, true, 15)); }
        }

        public string CountryCode
        {
            get { return _countryCode; }
            set { ChangeProperty(nameof(CountryCode), ref _countryCode, FormatString(value, true, 3)); }
        }

        public string Email
        {
            get { return _email; }
            // Email is the only string here formatted with false as the second FormatString
            // argument.
            set { ChangeProperty(nameof(Email), ref _email, FormatString(value, false, 500)); }
        }

        [XmlIgnore] public byte[] Logo
        {
            get { return _logo; }
            set { ChangeProperty(nameof(Logo), ref _logo, value); }
        }

        [XmlIgnore] public byte[] Icon
        {
            get { return _icon; }
            set { ChangeProperty(nameof(Icon), ref _icon, value); }
        }

        public string ApisCarrierCode
        {
            get { return _apisCarrierCode; }
            set { ChangeProperty(nameof(ApisCarrierCode), ref _apisCarrierCode, FormatString(value, true, 3)); }
        }

        public string ApisSenderID
        {
            get { return _apisSenderID; }
            set { ChangeProperty(nameof(ApisSenderID), ref _apisSenderID, FormatString(value, true, 35)); }
        }

        public string ApisContactName
        {
            get { return _apisContactName; }
            set { ChangeProperty(nameof(ApisContactName), ref _apisContactName, FormatString(value, true, 35)); }
        }

        public string ApisTelephone
        {
            get { return _apisTelephone; }
            set { ChangeProperty(nameof(ApisTelephone), ref _apisTelephone, FormatString(value, true, 20)); }
        }

        public string ApisFax
        {
            get { return _apisFax; }
            set { ChangeProperty(nameof(ApisFax), ref _apisFax, FormatString(value, true, 20)); }
        }

        public string MqCommServiceUsername
        {
            get { return _mqCommServiceUsername; }
            set { ChangeProperty(nameof(MqCommServiceUsername), ref _mqCommServiceUsername, value); }
        }

        public string MqCommServicePassword
        {
            get { return _mqCommServicePassword; }
            set { ChangeProperty(nameof(MqCommServicePassword), ref _mqCommServicePassword, value); }
        }

        #endregion

        public override string ToString()
        {
            // Shows only the identifying fields, not the address or APIS details.
            return $"Code: {Code}, IATA: {IATA}, ICAO: {ICAO}, Carrier Name: {CarrierName}";
        }
    }
}
