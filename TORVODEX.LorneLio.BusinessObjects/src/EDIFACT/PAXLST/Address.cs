/*
 * Holds one address for a PAXLST record and trims each text field when it is assigned. It checks
 * the fields against fixed patterns under two rule sets. IsValidPaxlstAddressRecord requires
 * Street, State and PostalCode unless the type is Place, while IsValidManifestAddressRecord checks
 * them only when they are non-empty; both treat City and Country as optional. Each validator
 * clears and refills the shared _validationErrors list, so the two error getters report only the
 * most recent validation call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    [Serializable]
    public class Address
    {
        /// <summary>
        /// All patterns are anchored at both ends, so the whole value must match, and none accepts
        /// an empty string; that is why optional fields are guarded with IsNullOrEmpty before
        /// matching. Street and City allow 1 to 35 letters, digits, hyphens and spaces, so a
        /// 36-character city fails.
        /// </summary>
        private const string REGEX_Street = "^([a-zA-Z0-9\\-\\x20]{1,35})$";
        private const string REGEX_City = "^([a-zA-Z0-9\\-\\x20]{1,35})$";
        /// <summary>
        /// State must be exactly two letters: "TX" matches, but "Tex" and "T1" do not.
        /// </summary>
        private const string REGEX_State = "^([a-zA-Z]{2})$";
        private const string REGEX_PostalCode = "^([a-zA-Z0-9\\-\\x20]{1,17})$";
        /// <summary>
        /// Country accepts either the single letter D or exactly three letters, so two-letter codes
        /// fail.
        /// </summary>
        private const string REGEX_Country = "^(D|[a-zA-Z]{3})$";

        private AddressType _type;
        private string _street;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _country;
        private List<string> _validationErrors = new List<string>();

        public enum AddressType
        {
            Place = 0,
            Residence = 1
        }

        /// <summary>
        /// Defaults to Residence, so the stricter PAXLST rules apply to Street, State and
        /// PostalCode until Type is changed. Every string starts empty rather than null, so the
        /// regex checks and the CleanString calls have a value to work on.
        /// </summary>
        public Address()
        {
            _type = AddressType.Residence;
            _street = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
            _country = string.Empty;
        }

        public Address(AddressType type)
        {
            _type = type;
            _street = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
            _country = string.Empty;
        }
        /// <summary>
        /// Each field goes through CleanString and back through its setter, so it is trimmed again.
        /// Country is left untouched.
        /// </summary>
        public void CleanPaxlstAddressRecord()
        {
            this.Street = this.Street.CleanString(DataElementType.AlphaNumericMinusOtherChars);
            this.City = this.City.CleanString(DataElementType.AlphaNumericMinusOtherChars);
            this.State = this.State.CleanString(DataElementType.AlphaNumericMinusOtherChars);
            this.PostalCode = this.PostalCode.CleanString(DataElementType.AlphaNumericMinusOtherChars);
        }

        public bool IsValidPaxlstAddressRecord()
        {
            bool _result = true;

            this._validationErrors.Clear();

            // For any type except Place, an empty Street fails the pattern here, so a Residence
            // with no street reports "Invalid Street format". State and PostalCode below follow
            // the same rule.
            if (this.Type != Address.AddressType.Place && !Regex.IsMatch(this.Street, REGEX_Street))
            {
                this._validationErrors.Add("Invalid Street format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.City) && !Regex.IsMatch(this.City, REGEX_City))
            {
                this._validationErrors.Add("Invalid City format");
                _result = false;
            }

            if (this.Type != Address.AddressType.Place && !Regex.IsMatch(this.State, REGEX_State))
            {
                this._validationErrors.Add("Invalid State format");
                _result = false;
            }

            if (this.Type != Address.AddressType.Place && !Regex.IsMatch(this.PostalCode, REGEX_PostalCode))
            {
                this._validationErrors.Add("Invalid Postal Code format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.Country) && !Regex.IsMatch(this.Country, REGEX_Country))
            {
                this._validationErrors.Add("Invalid Country format");
                _result = false;
            }

            return _result;
        }

        public bool IsValidManifestAddressRecord()
        {
            bool _result = true;

            this._validationErrors.Clear();

            // Unlike the PAXLST check, an empty Street, State or PostalCode passes here, but a
            // non-empty value must still match. A Residence with only State "Texas" set reports
            // just the State error.
            if (this.Type != Address.AddressType.Place && !string.IsNullOrEmpty(this.Street) && !Regex.IsMatch(this.Street, REGEX_Street))
            {
                this._validationErrors.Add("Invalid Street format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.City) && !Regex.IsMatch(this.City, REGEX_City))
            {
                this._validationErrors.Add("Invalid City format");
                _result = false;
            }

            if (this.Type != Address.AddressType.Place && !string.IsNullOrEmpty(this.State) && !Regex.IsMatch(this.State, REGEX_State))
            {
                this._validationErrors.Add("Invalid State format");
                _result = false;
            }

            if (this.Type != Address.AddressType.Place && !string.IsNullOrEmpty(this.PostalCode) && !Regex.IsMatch(this.PostalCode, REGEX_PostalCode))
            {
                this._validationErrors.Add("Invalid Postal Code format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.Country) && !Regex.IsMatch(this.Country, REGEX_Country))
            {
                this._validationErrors.Add("Invalid Country format");
                _result = false;
            }

            return _result;
        }

        #region Properties
        /// <summary>
        /// Kept out of XML, so a deserialized Address keeps the Residence default from the
        /// parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public AddressType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [XmlElement(ElementName = "Street")]
        public string Street
        {
            get { return _street; }
            // Assigning null throws NullReferenceException from Trim, so callers must pass empty
            // strings instead.
            set { _street = value.Trim(); }
        }

        [XmlElement(ElementName = "City")]
        public string City
        {
            get { return _city; }
            set { _city = value.Trim(); }
        }

        [XmlElement(ElementName = "State")]
        public string State
        {
            get { return _state; }
            set { _state = value.Trim(); }
        }

        [XmlElement(ElementName = "PostalCode")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value.Trim(); }
        }

        [XmlElement(ElementName = "Country")]
        public string Country
        {
            get { return _country; }
            set { _country = value.Trim(); }
        }

        #endregion

        /// <summary>
        /// Returns the live list, not a copy; the next validation call clears and refills it.
        /// </summary>
        public List<string> GetValidationErrorsList()
        {
            return _validationErrors;
        }

        public string GetValidationErrorsText()
        {
            StringBuilder strB = new StringBuilder();

            foreach (string str in this._validationErrors)
            {
                strB.AppendLine(str);
            }

            // AppendLine puts a newline after each message and Trim drops the last one. With no
            // errors the result is an empty string.
            return strB.ToString().Trim();
        }
    }
}
