/*
 * Holds one travel-document record as flat fields and checks it with a single format rule. Each
 * property is exposed with an XML element name fixed by an XmlElement attribute. The constructor
 * presets every string to empty, so serialization and the regex check never start from null. The
 * Guid, byte, DateTime and bool fields keep their defaults. IsValid rebuilds the inherited error
 * list on every call and returns false when the check fails.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class DocO : EdifactBase
    {
        #region Regex

        /// <summary>
        /// Allows only two or three ASCII letters or digits: "DE" and "USA" match, while "D",
        /// "GBRX" and "U-S" do not.
        /// </summary>
        private const string REGEX_BirthLocation = @"^([a-zA-Z0-9]{2,3})$";
        #endregion

        #region Private Base Member
        private Guid _id;
        private Guid _ssrID;

        private string _birthLocation;
        private byte _travelDocumentType;
        private string _travelDocumentNumber;

        private DateTime _issueAt;

        private string _issuedBy;
        private string _countryStateCode;
        private bool _isInfantWithSeat;
        #endregion

        public DocO()
        {
            _birthLocation = string.Empty;
            _travelDocumentNumber = string.Empty;

            _issuedBy = string.Empty;
            _countryStateCode = string.Empty;
        }


        #region queryable properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlElement(ElementName = "SsrID")]
        public Guid SsrID
        {
            get { return _ssrID; }
            set { _ssrID = value; }
        }

        [XmlElement(ElementName = "BirthLocation")]
        public string BirthLocation
        {
            get { return _birthLocation; }
            set { _birthLocation = value; }
        }

        [XmlElement(ElementName = "TravelDocumentType")]
        public byte TravelDocumentType
        {
            get { return _travelDocumentType; }
            set { _travelDocumentType = value; }
        }

        [XmlElement(ElementName = "TravelDocumentNumber")]
        public string TravelDocumentNumber
        {
            get { return _travelDocumentNumber; }
            set { _travelDocumentNumber = value; }
        }

        [XmlElement(ElementName = "IssueAt")]
        public DateTime IssueAt
        {
            get { return _issueAt; }
            set { _issueAt = value; }
        }

        [XmlElement(ElementName = "IssuedBy")]
        public string IssuedBy
        {
            get { return _issuedBy; }
            set { _issuedBy = value; }
        }

        /// <summary>
        /// The serialized element is "CountryStateCode" while the property is CountryCode, so
        /// renaming either side changes what XML is written and read.
        /// </summary>
        [XmlElement(ElementName = "CountryStateCode")]
        public string CountryCode
        {
            get { return _countryStateCode; }
            set { _countryStateCode = value; }
        }

        [XmlElement(ElementName = "IsInfantWithSeat")]
        public bool IsInfantWithSeat
        {
            get { return _isInfantWithSeat; }
            set { _isInfantWithSeat = value; }
        }
        #endregion

        /// <summary>
        /// Only the birth location is checked. A new instance fails because an empty string has
        /// fewer than two characters. A null value, which the setter accepts, makes Regex.IsMatch
        /// throw instead of returning false.
        /// </summary>
        public override bool IsValid()
        {
            bool isValid = true;
            // Clearing first keeps errors from an earlier call from piling up next to this call's
            // result.
            _validationErrors.Clear();

            if (!Regex.IsMatch(_birthLocation, REGEX_BirthLocation))
            {
                _validationErrors.Add("Invalid ID format");
                isValid = false;
            }

            return isValid;
        }
    }
}
