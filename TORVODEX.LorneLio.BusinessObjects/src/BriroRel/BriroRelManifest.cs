/*
 * Holds the header part of the manifest: flight type, schema version, sender ID, assembly date and
 * time, plus nested emergency contact and itinerary elements. Element names come from the
 * XmlElement attributes, which the inbound serializer and SerializeToFile use as given. String
 * fields start empty rather than null, so unset values are written as empty elements, and
 * SerializeToXML then strips them.
 */
using System;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.BriroRel
{
	public class Transaction
	{
		#region Private Variables
		private string _flightType;
		private string _schemaVersion;
		private string _senderID;
		private string _assembledDate;
		private string _assembledTime;
		private EmergencyContact _emergencyContact;
		private Itinerary _itinerary;
		#endregion

		#region Constructor
		public Transaction()
		{		
			_flightType = string.Empty;
			_schemaVersion = string.Empty;
			_senderID = string.Empty;
			// Stamped from local time when the object is built, not when it is serialized.
			// "yyyy-MM-dd" gives a ten-character date with zero-padded month and day, and
			// "HH:mm:ss" gives a 24-hour time.
			_assembledDate = DateTime.Now.ToString("yyyy-MM-dd");
			_assembledTime = DateTime.Now.ToString("HH:mm:ss");
			// Created here so the EmergencyContact and Itinerary elements appear even when nothing
			// is filled in; setting either to null drops its element.
			_emergencyContact = new EmergencyContact();
			_itinerary = new Itinerary();
		}
		#endregion

		#region Public Properties		
		[XmlElement(ElementName = "FlightType")]
		public string FlightType
		{
			get { return _flightType; }
			set { _flightType = value; }
		}

		[XmlElement(ElementName = "SchemaVersion")]
		public string SchemaVersion
		{
			get { return _schemaVersion; }
			set { _schemaVersion = value; }
		}

		[XmlElement(ElementName = "SenderId")]
		public string SenderID
		{
			get { return _senderID; }
			set { _senderID = value; }
		}

		/// <summary>
		/// Stored as a string, so a value assigned here is written exactly as given, with no date
		/// check or reformatting.
		/// </summary>
		[XmlElement(ElementName = "DateAssembled")]
		public string AssembledDate
		{
			get { return _assembledDate; }
			set { _assembledDate = value; }
		}

		[XmlElement(ElementName = "TimeAssembled")]
		public string AssembledTime
		{
			get { return _assembledTime; }
			set { _assembledTime = value; }
		}

		[XmlElement(ElementName = "EmergencyContact")]
		public EmergencyContact EmergencyContact
		{
			get { return _emergencyContact; }
			set { _emergencyContact = value; }
		}

		[XmlElement(ElementName = "Itinerary")]
		public Itinerary Itinerary
		{
			get { return _itinerary; }
			set { _itinerary = value; }
		}
		#endregion
	}

	/// <summary>
	/// Five string fields written under EmergencyContact. Each starts empty, so an unfilled contact
	/// serializes as five empty elements.
	/// </summary>
	public class EmergencyContact
	{
		#region Private Variables
		private string _lastName;
		private string _firstName;
		private string _middleName;
		private string _telephone;
		private string _email;
		#endregion

		#region Constructors
		public EmergencyContact()
		{
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _telephone = string.Empty;
            _email = string.Empty;
		}
		#endregion

		#region Public Properties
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

		[XmlElement(ElementName = "TelephoneNbr")]
		public string Telephone
		{
			get { return _telephone; }
			set { _telephone = value; }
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
