/*
 * Models one passenger's reservation for XmlSerializer. It holds identity and booking strings, a
 * PassengerType, two Address objects, and lists of TravelDocument, SpecialServiceRequest and
 * Contact. The constructor sets strings to string.Empty and the type to NotSet, and it creates
 * both addresses and all three lists. A new Reservation can therefore be filled without null
 * checks, and it writes every element until a caller sets one to null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    /// <summary>
    /// Without an XmlRoot attribute, a Reservation serialized on its own gets a root element named
    /// Reservation. Its element names come from the attributes below and differ from the manifest's
    /// names, such as Surname or Birthdate.
    /// </summary>
    public class Reservation
    {
        #region Private Members
        private string _pnr;
        private string _partyConnector;
        private string _redressNo;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        /// <summary>
        /// The birth date, like SeatNo and the other strings, is kept as text without parsing, so
        /// the caller decides its format.
        /// </summary>
        private string _dob;
        /// <summary>
        /// Type is an enum field, while Gender is a string. A Type left at NotSet is still written,
        /// since XmlSerializer does not leave out a value-type element.
        /// </summary>
        private PassengerType _type;
        private string _gender;
        private string _seatNo;
        private string _nationality;
        private Address _residenceAddress;
        private Address _destinationAddress;
        /// <summary>
        /// The lists start empty so callers can Add directly. A list set to null through a setter
        /// is left out of the XML entirely.
        /// </summary>
        private List<TravelDocument> _travelDocs;
        private List<SpecialServiceRequest> _ssr;
        private List<Contact> _contacts;
        #endregion
        #region Constructor
        public Reservation()
        {
            _pnr = string.Empty;
            _partyConnector = string.Empty;
            _redressNo = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = string.Empty;
            _type = PassengerType.NotSet;
            _gender = string.Empty;
            _seatNo = string.Empty;
            _nationality = string.Empty;
            _residenceAddress = new Address();
            _destinationAddress = new Address();
            _travelDocs = new List<TravelDocument>();
            _ssr = new List<SpecialServiceRequest>();
            _contacts = new List<Contact>();
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "PNR")]
        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }
        [XmlElement(ElementName = "PartyConnector")]
        public string PartyConnector
        {
            get { return _partyConnector; }
            set { _partyConnector = value; }
        }
        [XmlElement(ElementName = "RedressNo")]
        public string RedressNo
        {
            get { return _redressNo; }
            set { _redressNo = value; }
        }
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
        [XmlElement(ElementName = "DOB")]
        public string DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        [XmlElement(ElementName = "Type")]
        public PassengerType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [XmlElement(ElementName = "Gender")]
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        [XmlElement(ElementName = "SeatNo")]
        public string SeatNo
        {
            get { return _seatNo; }
            set { _seatNo = value; }
        }
        [XmlElement(ElementName = "Nationality")]
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }
        [XmlElement(ElementName = "ResidenceAddress")]
        public Address ResidenceAddress
        {
            get { return _residenceAddress; }
            set { _residenceAddress = value; }
        }
        [XmlElement(ElementName = "DestinationAddress")]
        public Address DestinationAddress
        {
            get { return _destinationAddress; }
            set { _destinationAddress = value; }
        }
        /// <summary>
        /// XmlArray with XmlArrayItem writes a wrapper element holding one child per item. Two
        /// documents, for example, give a TravelDocumentInformation element containing two
        /// TravelDocument elements, and an empty list gives an empty wrapper.
        /// </summary>
        [XmlArray("TravelDocumentInformation")]
        [XmlArrayItem("TravelDocument")]
        public List<TravelDocument> TravelDocs
        {
            get { return _travelDocs; }
            set { _travelDocs = value; }
        }
        /// <summary>
        /// Special service requests use the same wrapper layout: SpecialServiceInformation holds
        /// one SSR element per request.
        /// </summary>
        [XmlArray("SpecialServiceInformation")]
        [XmlArrayItem("SSR")]
        public List<SpecialServiceRequest> SSR
        {
            get { return _ssr; }
            set { _ssr = value; }
        }
        [XmlArray("ContactInformation")]
        [XmlArrayItem("Contact")]
        public List<Contact> Contacts
        {
            get { return _contacts; }
            set { _contacts = value; }
        }
        #endregion
    }
}
