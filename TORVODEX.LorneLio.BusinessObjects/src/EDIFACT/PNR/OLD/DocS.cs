/*
 * Carries one passenger's identity-document data: nationality, birth date, gender, document type
 * and number, issuer, expiry and a three-part name. It also holds two Guid links and a
 * primary-holder flag. Every property passes straight through to its field under a fixed XML
 * element name, so values are stored exactly as given, with no trimming or checks. The constructor
 * sets all strings to empty, while the two dates stay at DateTime.MinValue and the byte type stays
 * at 0 until assigned. IsValid checks the nationality alone and records a failure in the inherited
 * error list.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class DocS : EdifactBase
    {
        #region Regex

        /// <summary>
        /// Accepts two or three ASCII letters or digits, such as "FR" or "FRA". "F" and "FRAN"
        /// fail, and so does "FR " with a trailing space, because nothing trims the value.
        /// </summary>
        private const string REGEX_PassengerNationality = @"^([a-zA-Z0-9]{2,3})$";
        #endregion

        #region Private Base Member
        private Guid _id;
        private Guid _ssrID;
        private string _passengerNationality;
        private DateTime _dateOfBirth;
        private string _gender;
        private byte _travelDocumentType;
        private string _travelDocumentNumber;
        private string _IssueBy;
        private DateTime _expirationDate;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private bool _isPrimaryPassportHolder;
        #endregion

        public DocS()
        {
            _travelDocumentNumber = string.Empty;
            _IssueBy = string.Empty;
            _passengerNationality = string.Empty;
            _gender = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _lastName = string.Empty;
        }

        #region queryable properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Property SsrId is written as element "SsrID"; the attribute, not the C# name, fixes the
        /// XML casing.
        /// </summary>
        [XmlElement(ElementName = "SsrID")]
        public Guid SsrId
        {
            get { return _ssrID; }
            set { _ssrID = value; }
        }

        [XmlElement(ElementName = "PassengerNationality")]
        public string PassengerNationality
        {
            get { return _passengerNationality; }
            set { _passengerNationality = value; }
        }

        /// <summary>
        /// The constructor never sets DateOfBirth, so an unassigned instance serializes
        /// DateTime.MinValue rather than leaving the element out.
        /// </summary>
        [XmlElement(ElementName = "DateOfBirth")]
        public DateTime DateOfBirth
        {
            get { return _dateOfBirth; }
            set { _dateOfBirth = value; }
        }

        [XmlElement(ElementName = "Gender")]
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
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

        [XmlElement(ElementName = "IssueBy")]
        public string IssueBy
        {
            get { return _IssueBy; }
            set { _IssueBy = value; }
        }

        [XmlElement(ElementName = "ExpirationDate")]
        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        [XmlElement(ElementName = "FirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        [XmlElement(ElementName = "MiddleName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        [XmlElement(ElementName = "LastName")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        [XmlElement(ElementName = "IsPrimaryPassportHolder")]
        public bool IsPrimaryPassportHolder
        {
            get { return _isPrimaryPassportHolder; }
            set { _isPrimaryPassportHolder = value; }
        }
        #endregion

        /// <summary>
        /// A new instance fails here because the empty nationality is shorter than two characters.
        /// A null nationality, which the setter allows, makes Regex.IsMatch throw
        /// ArgumentNullException instead of returning false.
        /// </summary>
        public override bool IsValid()
        {
            bool isValid = true;
            // Clearing before checking means the error list reflects only this call, so a second
            // call on unchanged data yields the same single entry rather than two.
            _validationErrors.Clear();

            if (!Regex.IsMatch(_passengerNationality, REGEX_PassengerNationality))
            {
                _validationErrors.Add("Invalid ID format");
                isValid = false;
            }

            return isValid;
        }
    }
}
