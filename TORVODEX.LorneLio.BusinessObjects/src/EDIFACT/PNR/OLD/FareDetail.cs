/*
 * Holds fare data linked to a passenger by Guid: a passenger type code, a country code, discount
 * details, a fare basis, an in-house fare type and two unstructured fare-calculation codes. All
 * values are strings stored as given, and the constructor presets each of the nine to empty so
 * none is null after construction. XmlElement attributes pin each element name, so XML round-trips
 * by those names rather than by the C# property names. IsValid tests only the passenger type code
 * and reports failure through the inherited error list.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class FareDetail : EdifactBase
    {
        #region Regex
        /// <summary>
        /// Requires two or three ASCII letters or digits: "ADT" matches, while "A" and "ADTX" do
        /// not. Because .NET's $ also matches before a final newline, "ADT\n" passes too.
        /// </summary>
        private const string REGEX_PTCCode = @"^([a-zA-Z0-9]{2,3})$";
        #endregion

        #region Private Base Member
        private Guid _id;
        private Guid _passengerID;

        private string _ptcCode;
        private string _countryCode;

        private string _discountedFareType;
        /// <summary>
        /// The discount percent is kept as text, so no numeric range is enforced: "10", "ten" and
        /// "150" are all stored and serialized unchanged.
        /// </summary>
        private string _discountPercent;
        private string _discountFareClassType;
        private string _fareBasis;
        private string _inHouseFareType;
        private string _unstructuredFareCalculationPricingCode;
        private string _unstructuredFareCalculationReportingCode;
        #endregion
        
        public FareDetail()
        {
            _ptcCode = string.Empty;
            _discountedFareType = string.Empty;
            _discountPercent = string.Empty;
            _discountFareClassType = string.Empty;
            _fareBasis = string.Empty;
            _inHouseFareType = string.Empty;
            _unstructuredFareCalculationPricingCode = string.Empty;
            _unstructuredFareCalculationReportingCode = string.Empty;
            _countryCode = string.Empty;
        }

        #region queryable properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Property PassengerId maps to element "PassengerID", so the XML name differs from the C#
        /// name only in casing.
        /// </summary>
        [XmlElement(ElementName = "PassengerID")]
        public Guid PassengerId
        {
            get { return _passengerID; }
            set { _passengerID = value; }
        }

        [XmlElement(ElementName = "PTCCode")]
        public string PTCCode
        {
            get { return _ptcCode; }
            set { _ptcCode = value; }
        }

        [XmlElement(ElementName = "CountryCode")]
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        [XmlElement(ElementName = "DiscountedFareType")]
        public string DiscountedFareType
        {
            get { return _discountedFareType; }
            set { _discountedFareType = value; }
        }

        [XmlElement(ElementName = "DiscountPercent")]
        public string DiscountPercent
        {
            get { return _discountPercent; }
            set { _discountPercent = value; }
        }

        [XmlElement(ElementName = "DiscountFareClassType")]
        public string DiscountFareClassType
        {
            get { return _discountFareClassType; }
            set { _discountFareClassType = value; }
        }

        [XmlElement(ElementName = "FareBasis")]
        public string FareBasis
        {
            get { return _fareBasis; }
            set { _fareBasis = value; }
        }

        [XmlElement(ElementName = "InHouseFareType")]
        public string InHouseFareType
        {
            get { return _inHouseFareType; }
            set { _inHouseFareType = value; }
        }

        [XmlElement(ElementName = "UnstructuredFareCalculationPricingCode")]
        public string UnstructuredFareCalculationPricingCode
        {
            get { return _unstructuredFareCalculationPricingCode; }
            set { _unstructuredFareCalculationPricingCode = value; }
        }

        [XmlElement(ElementName = "UnstructuredFareCalculationReportingCode")]
        public string UnstructuredFareCalculationReportingCode
        {
            get { return _unstructuredFareCalculationReportingCode; }
            set { _unstructuredFareCalculationReportingCode = value; }
        }
        #endregion

        /// <summary>
        /// Each call clears earlier errors first. A default instance then fails because the empty
        /// PTC code is under two characters. Setting PTCCode to null makes Regex.IsMatch throw
        /// rather than fail.
        /// </summary>
        public override bool IsValid()
        {
            bool isValid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(_ptcCode, REGEX_PTCCode))
            {
                _validationErrors.Add("Invalid PTC Code format");
                isValid = false;
            }

            return isValid;
        }
    }
}
