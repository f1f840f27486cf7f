/*
 * Models one booking record as a mutable, XML-serializable object. It holds scalar fields for
 * identity, passenger count, group name and timestamps, plus lists of booking references, points
 * of sale, SSR and OSI entries, contacts, prepaid bags, passengers, flights, split records, other
 * travel segments and structured history. The constructor creates every list empty, so a new
 * record can be filled with Add and no null checks. PnrMessage carries these records in its PNRs
 * list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	public class PNR : EdifactBase
	{
		#region Protected Variables

		/// <summary>
		/// Stays Guid.Empty until assigned. Passenger.PnrID and PnrHistory.PnrID are separate
		/// values, and nothing here keeps them in step with this one.
		/// </summary>
		private Guid _id;
		/// <summary>
		/// Stored as given. Nothing here ties it to PassengerList.Count, so a record with three
		/// passengers added still reports 0 until this is set.
		/// </summary>
		private int _numberOfPassengers;
		private string _groupName;
		/// <summary>
		/// This field is non-nullable, so an unset record carries default(DateTime). UpdatedAt and
		/// TicketedAt are nullable and can stay null.
		/// </summary>
		private DateTime _createdAt;
		private DateTime? _updatedAt;
		private DateTime? _ticketedAt;
		private List<BookingReferenceID> _bookingReferenceIDList;
		private List<POS> _posList;
		private List<SSR> _ssrList;
		private List<OSI> _osiList;
		private List<ContactDetail> _contactDetailList;
		private List<Bag> _prepaidBagList;
		private List<Passenger> _passengerList;
		/// <summary>
		/// This list holds the same SSR type as _ssrList. The two are written under different
		/// wrappers (SsrList and SsrDocList), so their entries stay apart in the XML even though
		/// each item element is named SSR.
		/// </summary>
		private List<SSR> _ssrDocList;
		private List<Flight> _flightList;
		private List<SplitPNR> _splitPNRList;
		/// <summary>
		/// Exposed and serialized as TravelSegmentList; only the field carries the "other" name.
		/// </summary>
		private List<TravelSegment> _otherTravelSegmentList;
		private List<PnrHistory> _structuredHistoryList;
		private string _unstructuredPnrHistory;

		#endregion


		/// <summary>
		/// Starting the history text at string.Empty lets callers read its Length on a new record.
		/// The setters below accept null, so this holds only until a caller assigns null.
		/// </summary>
		public PNR()
		{
			_bookingReferenceIDList = new List<BookingReferenceID>();
			_posList = new List<POS>();
			_ssrList = new List<SSR>();
			_osiList = new List<OSI>();
			_contactDetailList = new List<ContactDetail>();
			_prepaidBagList = new List<Bag>();
			_passengerList = new List<Passenger>();
			_ssrDocList = new List<SSR>();
			_flightList = new List<Flight>();
			_splitPNRList = new List<SplitPNR>();
			_otherTravelSegmentList = new List<TravelSegment>();
			_structuredHistoryList = new List<PnrHistory>();
			_unstructuredPnrHistory = string.Empty;
		}

		public override bool IsValid()
		{
			bool isValid = true;
			// Clearing first drops messages left by an earlier call. No checks follow, so this
			// method returns true for any field values.
			_validationErrors.Clear();

			return isValid;
		}

		#region "Properties"

		[XmlElement(ElementName = "ID")]
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}

		[XmlElement(ElementName = "NumberOfPassengers")]
		public int NumberOfPassengers
		{
			get { return _numberOfPassengers; }
			set { _numberOfPassengers = value; }
		}

		[XmlElement(ElementName = "GroupName")]
		public string GroupName
		{
			get { return _groupName; }
			set { _groupName = value; }
		}

		[XmlElement(ElementName = "CreatedAt")]
		public DateTime CreatedAt
		{
			get { return _createdAt; }
			set { _createdAt = value; }
		}

		[XmlElement(ElementName = "UpdatedAt")]
		public DateTime? UpdatedAt
		{
			get { return _updatedAt; }
			set { _updatedAt = value; }
		}

		[XmlElement(ElementName = "TicketedAt")]
		public DateTime? TicketedAt
		{
			get { return _ticketedAt; }
			set { _ticketedAt = value; }
		}

		/// <summary>
		/// Each XmlArray/XmlArrayItem pair writes a wrapper element with one child per item, here
		/// &lt;BookingReferenceIDList&gt;&lt;BookingReferenceID&gt;…&lt;/BookingReferenceID&gt;&lt;/BookingReferenceIDList&gt;.
		/// </summary>
		[NotMapped]
		[XmlArray("BookingReferenceIDList")]
		[XmlArrayItem("BookingReferenceID")]
		public List<BookingReferenceID> BookingReferenceIDList
		{
			get { return _bookingReferenceIDList; }
			set { _bookingReferenceIDList = value; }
		}

		[NotMapped]
		[XmlArray("PosList")]
		[XmlArrayItem("POS")]
		public List<POS> PosList
		{
			get { return _posList; }
			set { _posList = value; }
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
		[XmlArray("OsiList")]
		[XmlArrayItem("OSI")]
		public List<OSI> OsiList
		{
			get { return _osiList; }
			set { _osiList = value; }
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
		[XmlArray("PrepaidBagList")]
		[XmlArrayItem("PrepaidBag")]
		public List<Bag> PrepaidBagList
		{
			get { return _prepaidBagList; }
			set { _prepaidBagList = value; }
		}

		[NotMapped]
		[XmlArray("PassengerList")]
		[XmlArrayItem("Passenger")]
		public List<Passenger> PassengerList
		{
			get { return _passengerList; }
			set { _passengerList = value; }
		}

		[NotMapped]
		[XmlArray("SsrDocList")]
		[XmlArrayItem("SSR")]
		public List<SSR> SsrDocList
		{
			get { return _ssrDocList; }
			set { _ssrDocList = value; }
		}

		[NotMapped]
		[XmlArray("FlightList")]
		[XmlArrayItem("Flight")]
		public List<Flight> FlightList
		{
			get { return _flightList; }
			set { _flightList = value; }
		}

		/// <summary>
		/// The XML wrapper is spelled SplitPnrList while the property is SplitPNRList. The
		/// attribute fixes the XML spelling, so renaming the property leaves the XML unchanged.
		/// </summary>
		[NotMapped]
		[XmlArray("SplitPnrList")]
		[XmlArrayItem("SplitPNR")]
		public List<SplitPNR> SplitPNRList
		{
			get { return _splitPNRList; }
			set { _splitPNRList = value; }
		}

		[NotMapped]
		[XmlArray("TravelSegmentList")]
		[XmlArrayItem("TravelSegment")]
		public List<TravelSegment> TravelSegmentList
		{
			get { return _otherTravelSegmentList; }
			set { _otherTravelSegmentList = value; }
		}

		[NotMapped]
		[XmlArray("PnrHistoryList")]
		[XmlArrayItem("PnrHistory")]
		public List<PnrHistory> PnrHistoryList
		{
			get { return _structuredHistoryList; }
			set { _structuredHistoryList = value; }
		}

		[NotMapped]
		[XmlElement(ElementName = "UnstructuredPnrHistory")]
		public string UnstructuredPnrHistory
		{
			get { return _unstructuredPnrHistory; }
			set { _unstructuredPnrHistory = value; }
		}

		#endregion
	}
}
