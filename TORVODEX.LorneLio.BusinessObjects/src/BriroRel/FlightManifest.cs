/*
 * Models a flight manifest and an inbound itinerary for XML serialization. FlightManifest holds
 * lists of CrewMember and Pax. Each person carries two TravelDoc slots and an AddressWhileInUS,
 * and crew members also carry birth details and a PermanentAddress. Itinerary wraps one
 * FlightDetail, which links an origin Airport, a destination Airport and a CompleteItinerary of up
 * to five foreign airport strings. Dates, times, codes and countries are plain strings that are
 * neither parsed nor checked, so text is written exactly as set. Every constructor sets strings to
 * string.Empty and nested objects to new instances, so the XML tree comes out complete.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.BriroRel
{
    /// <summary>
    /// With no XmlRoot attribute, a FlightManifest serialized on its own gets a root element named
    /// FlightManifest, and its crew and passenger elements are direct children of that root.
    /// </summary>
    public class FlightManifest
    {
        #region Private Members
        /// <summary>
        /// Both lists start empty rather than null, so callers can Add without a null check. If
        /// null is set through a setter, no crew or passenger elements are written.
        /// </summary>
        List<CrewMember> _crewMembers;
        List<Pax> _passengers;
        #endregion
        #region Constructors
        public FlightManifest()
        {
            _crewMembers = new List<CrewMember>();
            _passengers = new List<Pax>();
        }
        #endregion
        #region Properties
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write one CrewMembers element per crew member
        /// with no wrapping element, so two crew give two sibling CrewMembers elements. Switching
        /// to XmlArray would add a wrapper element and change the format.
        /// </summary>
        [XmlElement("CrewMembers")]
        public List<CrewMember> CrewMembers
        {
            get { return _crewMembers; }
            set { _crewMembers = value; }
        }

        /// <summary>
        /// Passengers use the same flat layout: each becomes its own Pax element. An empty list
        /// writes nothing, not even an empty tag.
        /// </summary>
        [XmlElement("Pax")]
        public List<Pax> Passengers
        {
            get { return _passengers; }
            set { _passengers = value; }
        }
        #endregion
    }

    /// <summary>
    /// Holds the same name, birth date, sex and country fields as Pax under the same element names,
    /// plus place of birth, a permanent address and a traveler type.
    /// </summary>
    public class CrewMember
    {
        #region Private Members
        private TravelDoc _travelDoc1;
        private TravelDoc _travelDoc2;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private string _dob;
        private string _gender;
        private string _residence;
        private string _nationality;
        private string _birthCountry;
        private string _birthCity;
        private string _birthState;
        private PermanentAddress _residenceAddress;
        private AddressWhileInUS _usaAddress;
        private string _travelerType;
        #endregion
        #region Constructors
        /// <summary>
        /// Both document slots are created here even when a person has only one document. The
        /// second slot is therefore still written as an empty CrewDocument2 element unless the
        /// caller sets TravelDoc2 to null.
        /// </summary>
        public CrewMember()
        {
            _travelDoc1 = new TravelDoc();
            _travelDoc2 = new TravelDoc();
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = string.Empty;
            _gender = string.Empty;
            _residence = string.Empty;
            _nationality = string.Empty;
            _birthCountry = string.Empty;
            _birthCity = string.Empty;
            _birthState = string.Empty;
            _residenceAddress = new PermanentAddress();
            _usaAddress = new AddressWhileInUS();
            _travelerType = string.Empty;
        }
        #endregion
        #region Properties
        /// <summary>
        /// CrewDocument1 and CrewDocument2 set crew documents apart from PaxDocument1 and
        /// PaxDocument2, although both use the TravelDoc class and its inner element names.
        /// </summary>
        [XmlElement(ElementName = "CrewDocument1")]
        public TravelDoc TravelDoc1
        {
            get { return _travelDoc1; }
            set { _travelDoc1 = value; }
        }
        [XmlElement(ElementName = "CrewDocument2")]
        public TravelDoc TravelDoc2
        {
            get { return _travelDoc2; }
            set { _travelDoc2 = value; }
        }
        [XmlElement(ElementName = "Surname")]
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
        [XmlElement(ElementName = "SecondName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }
        /// <summary>
        /// The birth date is kept as text, and nothing here checks or converts its format, so it
        /// must already be in the form the consumer of the XML expects.
        /// </summary>
        [XmlElement(ElementName = "Birthdate")]
        public string DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        [XmlElement(ElementName = "Sex")]
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        /// <summary>
        /// Residence and Nationality are written as ResidenceCntry and CitizenshipCntry. The
        /// property name Nationality does not match its element name.
        /// </summary>
        [XmlElement(ElementName = "ResidenceCntry")]
        public string Residence
        {
            get { return _residence; }
            set { _residence = value; }
        }
        [XmlElement(ElementName = "CitizenshipCntry")]
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }
        [XmlElement(ElementName = "BirthCntry")]
        public string BirthCountry
        {
            get { return _birthCountry; }
            set { _birthCountry = value; }
        }
        [XmlElement(ElementName = "CityofBirth")]
        public string BirthCity
        {
            get { return _birthCity; }
            set { _birthCity = value; }
        }
        [XmlElement(ElementName = "StateProvinceofBirth")]
        public string BirthState
        {
            get { return _birthState; }
            set { _birthState = value; }
        }
        /// <summary>
        /// PermanentAddress and AddressWhileInUS are separate classes. The first has a Country and
        /// writes the state as StateProvince; the second has no Country and writes the state as
        /// State.
        /// </summary>
        [XmlElement(ElementName = "PermanentAddress")]
        public PermanentAddress ResidenceAddress
        {
            get { return _residenceAddress; }
            set { _residenceAddress = value; }
        }
        [XmlElement(ElementName = "AddressWhileInUS")]
        public AddressWhileInUS UsaAddress
        {
            get { return _usaAddress; }
            set { _usaAddress = value; }
        }
        /// <summary>
        /// TravelerType is a free string; this class has no enum or list of allowed values for it.
        /// </summary>
        [XmlElement(ElementName = "TravelerType")]
        public string TravelerType
        {
            get { return _travelerType; }
            set { _travelerType = value; }
        }
        #endregion
    }

    /// <summary>
    /// Pax is CrewMember without place of birth, permanent address or traveler type, so data copied
    /// from a crew member into a Pax loses those fields.
    /// </summary>
    public class Pax
    {
        #region Private Members
        private TravelDoc _travelDoc1;
        private TravelDoc _travelDoc2;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private string _dob;
        private string _gender;
        private string _residence;
        private string _nationality;
        private AddressWhileInUS _usaAddress;
        #endregion
        #region Constructors
        /// <summary>
        /// As with crew, both document slots and the US address are created up front. A passenger
        /// left unfilled still serializes with empty PaxDocument1, PaxDocument2 and
        /// AddressWhileInUS elements.
        /// </summary>
        public Pax()
        {
            _travelDoc1 = new TravelDoc();
            _travelDoc2 = new TravelDoc();
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = string.Empty;
            _gender = string.Empty;
            _residence = string.Empty;
            _nationality = string.Empty;
            _usaAddress = new AddressWhileInUS();
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "PaxDocument1")]
        public TravelDoc TravelDoc1
        {
            get { return _travelDoc1; }
            set { _travelDoc1 = value; }
        }
        [XmlElement(ElementName = "PaxDocument2")]
        public TravelDoc TravelDoc2
        {
            get { return _travelDoc2; }
            set { _travelDoc2 = value; }
        }
        [XmlElement(ElementName = "Surname")]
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
        [XmlElement(ElementName = "SecondName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }
        [XmlElement(ElementName = "Birthdate")]
        public string DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }
        [XmlElement(ElementName = "Sex")]
        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        [XmlElement(ElementName = "ResidenceCntry")]
        public string Residence
        {
            get { return _residence; }
            set { _residence = value; }
        }
        [XmlElement(ElementName = "CitizenshipCntry")]
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }
        [XmlElement(ElementName = "AddressWhileInUS")]
        public AddressWhileInUS UsaAddress
        {
            get { return _usaAddress; }
            set { _usaAddress = value; }
        }
        #endregion
    }

    /// <summary>
    /// One identity document type for crew and passengers alike. Its element names DocCode,
    /// DocumentNbr, ExpiryDate and CntryCode are the same whichever person holds it.
    /// </summary>
    public class TravelDoc
    {
        #region Private Members
        private string _docType;
        private string _docNo;
        private string _docExpire;
        private string _docIssue;
        #endregion
        #region Constructors
        public TravelDoc()
        {
            _docType = string.Empty;
            _docNo = string.Empty;
            _docExpire = string.Empty;
            _docIssue = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "DocCode")]
        public string DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }
        [XmlElement(ElementName = "DocumentNbr")]
        public string DocNo
        {
            get { return _docNo; }
            set { _docNo = value; }
        }
        /// <summary>
        /// The expiry date is stored as a string, so no format or date range is enforced before
        /// serialization.
        /// </summary>
        [XmlElement(ElementName = "ExpiryDate")]
        public string DocExpire
        {
            get { return _docExpire; }
            set { _docExpire = value; }
        }
        /// <summary>
        /// DocIssue holds the value written as CntryCode; go by the element name, not the property
        /// name, for what it carries.
        /// </summary>
        [XmlElement(ElementName = "CntryCode")]
        public string DocIssue
        {
            get { return _docIssue; }
            set { _docIssue = value; }
        }
        #endregion
    }

    /// <summary>
    /// In this file only CrewMember uses this class, for a permanent residence. Unlike
    /// AddressWhileInUS, it writes a Country element.
    /// </summary>
    public class PermanentAddress
    {
        #region Private Members
        private string _street;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _country;
        #endregion
        #region Constructors
        public PermanentAddress()
        {
            _street = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
            _country = string.Empty;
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
        [XmlElement(ElementName = "PostalCode")]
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
        #endregion
    }

    /// <summary>
    /// Used by both CrewMember and Pax. It has four fields and no Country element.
    /// </summary>
    public class AddressWhileInUS
    {
        #region Private Members
        string _street;
        string _city;
        string _state;
        string _postalCode;
        #endregion
        #region Constructors
        public AddressWhileInUS()
        {
            _street = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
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
        [XmlElement(ElementName = "State")]
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        [XmlElement(ElementName = "PostalCode")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps a single FlightDetail under the element InboundItinerary. It holds no list, so one
    /// Itinerary describes one flight.
    /// </summary>
    public class Itinerary
    {
        #region Private Members
        private FlightDetail _flightInfo;
        #endregion
        #region Constructor
        public Itinerary()
        {
            _flightInfo = new FlightDetail();
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "InboundItinerary")]
        public FlightDetail FlightInfo
        {
            get { return _flightInfo; }
            set { _flightInfo = value; }
        }
        #endregion
    }
    /// <summary>
    /// Departure and arrival are each split into a date string and a time string, written as
    /// LocalDepartureDate and LocalDepartureTime, and as LocalArrivalDate and LocalArrivalTime.
    /// Nothing here combines or checks the two parts.
    /// </summary>
    public class FlightDetail
    {
        #region Private Members
        private Airport _originAirport;
        private string _stdDate;
        private string _stdTime;
        private string _borderCrossing;
        private CompleteItinerary _completeItinerary;
        private Airport _destinationAirport;
        private string _arrivalPlaceDescription;
        private string _staDate;
        private string _staTime;
        #endregion
        #region Constructor
        /// <summary>
        /// Origin, destination and the complete itinerary are created here. An empty FlightDetail
        /// therefore still writes InboundDepartureLocation, InboundCompleteItinerary and
        /// InboundArrivalLocation as element trees holding empty strings.
        /// </summary>
        public FlightDetail()
        {
            _originAirport = new Airport();
            _stdDate = string.Empty;
            _stdTime = string.Empty;
            _borderCrossing = string.Empty;
            _completeItinerary = new CompleteItinerary();
            _destinationAirport = new Airport();
            _arrivalPlaceDescription = string.Empty;
            _staDate = string.Empty;
            _staTime = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "InboundDepartureLocation")]
        public Airport OriginAirport 
        {
            get { return _originAirport; }
            set { _originAirport = value; }
        }
        [XmlElement(ElementName = "LocalDepartureDate")]
        public string StdDate 
        {
            get { return _stdDate; }
            set { _stdDate = value; }
        }
        [XmlElement(ElementName = "LocalDepartureTime")]
        public string StdTime 
        {
            get { return _stdTime; }
            set { _stdTime = value; }
        }
        /// <summary>
        /// BorderCrossing is free text; no format or allowed values are applied to it here.
        /// </summary>
        [XmlElement(ElementName = "BorderCrossing")]
        public string BorderCrossing
        {
            get { return _borderCrossing; }
            set { _borderCrossing = value; }
        }
        [XmlElement(ElementName = "InboundCompleteItinerary")]
        public CompleteItinerary CompleteItinerary
        {
            get { return _completeItinerary; }
            set { _completeItinerary = value; }
        }
        [XmlElement(ElementName = "InboundArrivalLocation")]
        public Airport DestinationAirport
        {
            get { return _destinationAirport; }
            set { _destinationAirport = value; }
        }

        /// <summary>
        /// XmlIgnore keeps ArrivalPlaceDescription out of the XML entirely, so a value set here is
        /// lost on a serialize and deserialize round trip. The destination Airport's
        /// PlaceDescription, by contrast, is serialized.
        /// </summary>
        [XmlIgnore]
        public string ArrivalPlaceDescription
        {
            get { return _arrivalPlaceDescription; }
            set { _arrivalPlaceDescription = value; }
        }
        [XmlElement(ElementName = "LocalArrivalDate")]
        public string StaDate 
        {
            get { return _staDate; }
            set { _staDate = value; }
        }
        [XmlElement(ElementName = "LocalArrivalTime")]
        public string StaTime 
        {
            get { return _staTime; }
            set { _staTime = value; }
        }
        #endregion
    }

    /// <summary>
    /// Used for both ends of the flight. Which end an instance describes comes only from its parent
    /// element, InboundDepartureLocation or InboundArrivalLocation.
    /// </summary>
    public class Airport
    {
        #region Private Members
        private string _code;
        private string _city;
        private string _country;
        private string _placeDescription;
        #endregion
        #region Constructor
        public Airport()
        {
            _code = string.Empty;
            _city = string.Empty;
            _country = string.Empty;
            _placeDescription = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "AirportCode")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        [XmlElement(ElementName = "City")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        /// <summary>
        /// The property Country is written as the element CountryCode.
        /// </summary>
        [XmlElement(ElementName = "CountryCode")]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
        /// <summary>
        /// Unlike FlightDetail.ArrivalPlaceDescription, this description is written to the XML.
        /// </summary>
        [XmlElement(ElementName = "PlaceDescription")]
        public string PlaceDescription
        {
            get { return _placeDescription; }
            set { _placeDescription = value; }
        }
        #endregion
    }

    /// <summary>
    /// Five fixed slots instead of a list, so at most five foreign airports can be recorded. Each
    /// slot is written as its own element, ForeignAirport1 to ForeignAirport5, even when empty.
    /// </summary>
    public class CompleteItinerary
    {
        #region Private Members
        private string _foreignAirport1;
        private string _foreignAirport2;
        private string _foreignAirport3;
        private string _foreignAirport4;
        private string _foreignAirport5;
        #endregion
        #region Constructor
        /// <summary>
        /// Every slot starts empty. If a caller fills only ForeignAirport1 and ForeignAirport2, the
        /// other three are still written as empty elements.
        /// </summary>
        public CompleteItinerary()
        {
            _foreignAirport1 = string.Empty;
            _foreignAirport2 = string.Empty;
            _foreignAirport3 = string.Empty;
            _foreignAirport3 = string.Empty;
            _foreignAirport4 = string.Empty;
            _foreignAirport5 = string.Empty;

        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "ForeignAirport1")]
        public string ForeignAirport1
        {
            get { return _foreignAirport1; }
            set { _foreignAirport1 = value; }
        }
        [XmlElement(ElementName = "ForeignAirport2")]
        public string ForeignAirport2
        {
            get { return _foreignAirport2; }
            set { _foreignAirport2 = value; }
        }
        [XmlElement(ElementName = "ForeignAirport3")]
        public string ForeignAirport3
        {
            get { return _foreignAirport3; }
            set { _foreignAirport3 = value; }
        }
        [XmlElement(ElementName = "ForeignAirport4")]
        public string ForeignAirport4
        {
            get { return _foreignAirport4; }
            set { _foreignAirport4 = value; }
        }
        [XmlElement(ElementName = "ForeignAirport5")]
        public string ForeignAirport5
        {
            get { return _foreignAirport5; }
            set { _foreignAirport5 = value; }
        }
        #endregion
    }
}
