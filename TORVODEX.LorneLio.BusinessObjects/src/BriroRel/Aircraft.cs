/*
 * Models an aircraft record for XML serialization. An Aircraft holds one AircraftDetail, one
 * OperatorDetail and one OwnerDetail, and the last two each hold a PersonName and a PersonContact.
 * Every class here is a property bag with a public parameterless constructor, which XmlSerializer
 * needs to create it when reading. Each XmlElement attribute fixes the element name written to the
 * XML, so renaming a property leaves the XML unchanged, while editing an ElementName changes the
 * format. Constructors set every string to string.Empty and every nested object to a new instance,
 * so a freshly built Aircraft serializes to a complete tree of empty elements instead of leaving
 * any out.
 */
using System;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.BriroRel
{
    /// <summary>
    /// With no XmlRoot attribute, serializing an Aircraft on its own gives a root element named
    /// Aircraft. When it is a property of another class, that property's own attribute decides the
    /// name.
    /// </summary>
    public class Aircraft
    {
        #region Private Members
        private AircraftDetail _aircraftInfo;
        private OperatorDetail _operator;
        private OwnerDetail _owner;
        #endregion
        #region Constructors
        /// <summary>
        /// Creating all three children here lets callers write aircraft.Owner.OwnerName.LastName
        /// without null checks. XmlSerializer also runs this constructor before reading, so any
        /// child missing from the input stays as one of these empty instances.
        /// </summary>
        public Aircraft() 
        {
            _aircraftInfo = new AircraftDetail();
            _operator = new OperatorDetail();
            _owner = new OwnerDetail();
        }
        #endregion
        #region Properties
        /// <summary>
        /// The setter stores the caller's reference as is and accepts null. XmlSerializer leaves a
        /// null child out of the XML, and chained access such as AircraftInfo.TailNumber then
        /// throws.
        /// </summary>
        [XmlElement(ElementName = "AircraftDetail")]
        public AircraftDetail AircraftInfo 
        {
            get { return _aircraftInfo; }
            set { _aircraftInfo = value; }
        }

        [XmlElement(ElementName = "OperatorDetail")]
        public OperatorDetail Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        [XmlElement(ElementName = "OwnerDetail")]
        public OwnerDetail Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }
        #endregion
    }
    /// <summary>
    /// The property Type is written as the element TypeAircraft and CbpDecalNumber as
    /// CBPDecalNumber. Element names must be read from the attributes, not guessed from the
    /// property names.
    /// </summary>
    public class AircraftDetail
    {
        #region Private Members
        private string _tailNumber;
        private string _type;
        private string _color;
        private string _callSign;
        private string _cbpDecalNumber;
        #endregion
        #region Constructors
        /// <summary>
        /// Empty strings rather than null make each of the five values appear in the output as an
        /// empty element, for example an empty Color element, instead of being dropped.
        /// </summary>
        public AircraftDetail()
        {
            _tailNumber = string.Empty;
            _type = string.Empty;
            _color = string.Empty;
            _callSign = string.Empty;
            _cbpDecalNumber = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "TailNumber")]
        public string TailNumber
        {
            get { return _tailNumber; }
            set { _tailNumber = value; }
        }
        [XmlElement(ElementName = "TypeAircraft")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [XmlElement(ElementName = "Color")]
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        [XmlElement(ElementName = "CallSign")]
        public string CallSign
        {
            get { return _callSign; }
            set { _callSign = value; }
        }
        [XmlElement(ElementName = "CBPDecalNumber")]
        public string CbpDecalNumber
        {
            get { return _cbpDecalNumber; }
            set { _cbpDecalNumber = value; }
        }
        #endregion
    }
    /// <summary>
    /// OperatorDetail and OwnerDetail have the same shape: a company string plus a PersonName and a
    /// PersonContact. Their element names differ, so the shared types serialize as PersonOperator
    /// and OperatorContact here, and as PersonOwnerOrLessee and OwnerOrLesseeContact in
    /// OwnerDetail.
    /// </summary>
    public class OperatorDetail
    {
        #region Private Members
        private string _operatorCompany;
        private PersonName _operatorName;
        private PersonContact _operatorContact;
        #endregion
        #region Constructors
        public OperatorDetail()
        {
            _operatorCompany = string.Empty;
            _operatorName = new PersonName();
            _operatorContact = new PersonContact();
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "CompanyOperator")]
        public string OperatorCompany
        {
            get { return _operatorCompany; }
            set { _operatorCompany = value; }
        }
        [XmlElement(ElementName = "PersonOperator")]
        public PersonName OperatorName
        {
            get { return _operatorName; }
            set { _operatorName = value; }
        }
        [XmlElement(ElementName = "OperatorContact")]
        public PersonContact OperatorContact
        {
            get { return _operatorContact; }
            set { _operatorContact = value; }
        }
        #endregion
    }
    /// <summary>
    /// The element names cover owner or lessee, and the class keeps no flag saying which of the two
    /// the record holds.
    /// </summary>
    public class OwnerDetail
    {
        #region Private Members
        private string _ownerCompany;
        private PersonName _ownerName;
        private PersonContact _ownerContact;
        #endregion
        #region Constructors
        public OwnerDetail()
        {
            _ownerCompany = string.Empty;
            _ownerName = new PersonName();
            _ownerContact = new PersonContact();
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "CompanyOwnerOrLessee")]
        public string OwnerCompany
        {
            get { return _ownerCompany; }
            set { _ownerCompany = value; }
        }
        [XmlElement(ElementName = "PersonOwnerOrLessee")]
        public PersonName OwnerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }
        [XmlElement(ElementName = "OwnerOrLesseeContact")]
        public PersonContact OwnerContact
        {
            get { return _ownerContact; }
            set { _ownerContact = value; }
        }
        #endregion
    }

    /// <summary>
    /// Serves both operator and owner. Its LastName, FirstName and MiddleName element names stay
    /// the same in both places and are nested under the parent's element.
    /// </summary>
    public class PersonName
    {
        #region Private Members
        private string _lastName;
        private string _firstName;
        private string _middleName;
        #endregion
        #region Constructors
        public PersonName()
        {
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "LastName")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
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
        #endregion
    }

    /// <summary>
    /// The property PostalCode is written as ZipPostal and State as StateProvince. These names
    /// differ from the ones PermanentAddress and AddressWhileInUS use for similar fields.
    /// </summary>
    public class PersonContact
    {
        #region Private Members
        private string _street;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _country;
        private string _telephone;
        private string _fax;
        private string _email;
        #endregion
        #region Constructors
        /// <summary>
        /// All eight fields start empty, so an operator or owner with no contact data still
        /// produces a full set of empty child elements.
        /// </summary>
        public PersonContact()
        {
            _street = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
            _country = string.Empty;
            _telephone = string.Empty;
            _fax = string.Empty;
            _email = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "StreetAddr")]
        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }
        [XmlElement(ElementName = "City")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        [XmlElement(ElementName = "StateProvince")]
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        [XmlElement(ElementName = "ZipPostal")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }
        [XmlElement(ElementName = "Country")]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
        [XmlElement(ElementName = "TelephoneNbr")]
        public string Telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }
        [XmlElement(ElementName = "FaxNbr")]
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        [XmlElement(ElementName = "EmailAddr")]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        #endregion
    }

}
