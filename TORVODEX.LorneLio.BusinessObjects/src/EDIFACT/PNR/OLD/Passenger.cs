/*
 * Describes one traveller inside a booking for XML exchange. It holds name parts, group, boarding
 * status, age, a passenger type code and an infant flag, plus lists of loyalty programs, OSI and
 * SSR entries, excess bags, fare details, contacts, ticket documents and document SSRs. The
 * constructor sets the five name strings to empty and creates every list, so Add works on a new
 * object. IsValid checks only the first name against REGEX_FirstName and adds one message to the
 * inherited error list when it fails.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	public class Passenger : EdifactBase
	{
		# region Regular Expressions
		/// <summary>
		/// ASCII letters, in words joined by one apostrophe, hyphen or space. "JOHN" and "MARY-ANN"
		/// pass; "J0HN" and "Jo-" fail.
		/// </summary>
		private const string REGEX_FirstName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
		# endregion

		#region "Protected Variables"

		private Guid _id;
		/// <summary>
		/// Stays Guid.Empty until assigned. Nothing here copies it from the PNR whose PassengerList
		/// holds this passenger.
		/// </summary>
		private Guid _pnrID;
		private string _firstName;
		private string _middleName;
		private string _lastName;
		private string _titleName;
		private string _groupName;
		/// <summary>
		/// This field and _age are bytes, so values run 0 to 255 and an int source needs an
		/// explicit cast. A new passenger starts at 0 for both.
		/// </summary>
		private byte _boardingStatus;
		private byte _age;
		/// <summary>
		/// The constructor does not set this field, so it stays null, unlike the name strings,
		/// which start empty.
		/// </summary>
		private string _ptcCode;
		private bool _isAccompaniedByInfant;
		private List<LoyaltyProgram> _loyaltyProgramList;
		private List<OSI> _osiList;
		/// <summary>
		/// Exposed as ExcessiveBagList and written with ExcessiveBagList/ExcessiveBag element
		/// names, which differ from this field's name.
		/// </summary>
		private List<Bag> _excessBagList;
		private List<FareDetail> _fareDetailList;
		private List<SSR> _ssrList;
		private List<ContactDetail> _contactDetailList;
		private List<TicketDocument> _ticketDocumentList;
		private List<SSR> _SsrDocList;
		#endregion


		public Passenger()
		{
			_firstName = string.Empty;
			_middleName = string.Empty;
			_lastName = string.Empty;
			_titleName = string.Empty;
			_groupName = string.Empty;
			_loyaltyProgramList = new List<LoyaltyProgram>();
			_osiList = new List<OSI>();
			_excessBagList = new List<Bag>();
			_fareDetailList = new List<FareDetail>();
			_ssrList = new List<SSR>();
			_contactDetailList = new List<ContactDetail>();
			_ticketDocumentList = new List<TicketDocument>();
			_SsrDocList = new List<SSR>();
		}

		public override bool IsValid()
		{
			bool isValid = true;
			// Clearing first means each call reports only its own findings. A second call after
			// FirstName is corrected returns true with an empty list.
			_validationErrors.Clear();

			// An empty first name, the constructor's default, fails because the pattern needs at
			// least one letter, so a new passenger is invalid until FirstName is set. "ANNE "
			// (trailing space) and "MARY--ANN" (two separators in a row) are rejected, while
			// "O'NEIL" passes. A null FirstName makes Regex.IsMatch throw ArgumentNullException
			// instead of adding a message.
			if (!Regex.IsMatch(_firstName, REGEX_FirstName))
			{
				// This is the only message this method can add; middle and last names are never
				// checked.
				_validationErrors.Add("Invalid First Name format");
				isValid = false;
			}

			return isValid;
		}

		#region "Properties"

		[XmlElement(ElementName = "ID")]
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}

		[XmlElement(ElementName = "PnrID")]
		public Guid PnrID
		{
			get { return _pnrID; }
			set { _pnrID = value; }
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

		[XmlElement(ElementName = "TitleName")]
		public string TitleName
		{
			get { return _titleName; }
			set { _titleName = value; }
		}

		[XmlElement(ElementName = "GroupName")]
		public string GroupName
		{
			get { return _groupName; }
			set { _groupName = value; }
		}


		[XmlElement(ElementName = "BoardingStatus")]
		public byte BoardingStatus
		{
			get { return _boardingStatus; }
			set { _boardingStatus = value; }
		}

		[XmlElement(ElementName = "Age")]
		public byte Age
		{
			get { return _age; }
			set { _age = value; }

		}

		[XmlElement(ElementName = "PtcCode")]
		public string PtcCode
		{
			get { return _ptcCode; }
			set { _ptcCode = value; }

		}

		[XmlElement(ElementName = "IsAccompaniedByInfant")]
		public bool IsAccompaniedByInfant
		{
			get { return _isAccompaniedByInfant; }
			set { _isAccompaniedByInfant = value; }

		}

		[NotMapped]
		[XmlArray("LoyaltyProgramList")]
		[XmlArrayItem("LoyaltyProgram")]
		public List<LoyaltyProgram> LoyaltyProgramList
		{
			get { return _loyaltyProgramList; }
			set { _loyaltyProgramList = value; }
		}

		[NotMapped]
		[XmlArray("OsiList")]
		[XmlArrayItem("OSI")]
		public List<OSI> OsiList
		{
			get { return _osiList; }
			set { _osiList = value; }
		}

		[NotMapped]
		[XmlArray("ExcessiveBagList")]
		[XmlArrayItem("ExcessiveBag")]
		public List<Bag> ExcessiveBagList
		{
			get { return _excessBagList; }
			set { _excessBagList = value; }
		}

		[NotMapped]
		[XmlArray("FareDetailList")]
		[XmlArrayItem("FareDetail")]
		public List<FareDetail> FareDetailList
		{
			get { return _fareDetailList; }
			set { _fareDetailList = value; }
		}

		[NotMapped]
		[XmlArray("SsrList")]
		[XmlArrayItem("SSR")]
		public List<SSR> SsrList
		{
			get { return _ssrList; }
			set { _ssrList = value; }
		}

		[NotMapped]
		[XmlArray("ContactDetailList")]
		[XmlArrayItem("ContactDetail")]
		public List<ContactDetail> ContactDetailList
		{
			get { return _contactDetailList; }
			set { _contactDetailList = value; }
		}

		[NotMapped]
		[XmlArray("TicketDocumentList")]
		[XmlArrayItem("TicketDocument")]
		public List<TicketDocument> TicketDocumentList
		{
			get { return _ticketDocumentList; }
			set { _ticketDocumentList = value; }
		}

		[NotMapped]
		[XmlArray("SsrDocList")]
		[XmlArrayItem("SSR")]
		public List<SSR> SsrDocList
		{
			get { return _SsrDocList; }
			set { _SsrDocList = value; }
		}
		#endregion
	}
}
