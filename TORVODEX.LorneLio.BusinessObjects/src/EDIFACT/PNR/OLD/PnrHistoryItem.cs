/*
 * Describes one item of a history entry. It holds a byte action code, the Guid of its history
 * entry, and for each of flight, passenger, SSR, OSI, seat and bag both a Guid ID and an optional
 * full object. It also holds a document SSR object, which has no Guid. The empty constructor
 * leaves every Guid at Guid.Empty and every object null. IsValid clears the inherited error list
 * and returns true.
 */
using System;
using System.Xml.Serialization;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	public class PnrHistoryItem : EdifactBase
	{
		# region Regular Expressions

		private const string REGEX_ID = "^([a-zA-Z0-9]{2,3})$";
		#endregion

		#region Protected Variables

		private Guid _id;
		private Guid _pnrHistoryID;
		private byte _action;
		/// <summary>
		/// Each Guid here is stored separately from the matching object below. Nothing derives one
		/// from the other, so either can be set alone.
		/// </summary>
		private Guid _flightID;
		private Guid _passengerID;
		private Guid _ssrID;
		private Guid _osiID;
		private Guid _seatID;
		private Guid _bagID;
		private Flight _flight;
		private Passenger _passenger;
		private SSR _ssr;
		private OSI _osi;
		private Seat _seat;
		private Bag _bag;
		private SSR _docSSR;
		#endregion

		public PnrHistoryItem()
		{
		}

		public override bool IsValid()
		{
			bool isValid = true;
			// Clearing keeps the inherited list empty, since no check follows.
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

		[XmlElement(ElementName = "PnrHistoryID")]
		public Guid PnrHistoryID
		{
			get { return _pnrHistoryID; }
			set { _pnrHistoryID = value; }
		}

		[XmlElement(ElementName = "Action")]
		public byte Action
		{
			get { return _action; }
			set { _action = value; }
		}

		[XmlElement(ElementName = "FlightID")]
		public Guid FlightID
		{
			get { return _flightID; }
			set { _flightID = value; }
		}

		[XmlElement(ElementName = "PassengerID")]
		public Guid PassengerID
		{
			get { return _passengerID; }
			set { _passengerID = value; }
		}

		[XmlElement(ElementName = "SsrID")]
		public Guid SsrID
		{
			get { return _ssrID; }
			set { _ssrID = value; }
		}

		[XmlElement(ElementName = "OsiID")]
		public Guid OsiID
		{
			get { return _osiID; }
			set { _osiID = value; }
		}

		[XmlElement(ElementName = "SeatID")]
		public Guid SeatID
		{
			get { return _seatID; }
			set { _seatID = value; }
		}

		[XmlElement(ElementName = "BagID")]
		public Guid BagID
		{
			get { return _bagID; }
			set { _bagID = value; }
		}

		[NotMapped]
		[XmlElement(ElementName = "Flight")]
		public Flight Flight
		{
			get { return _flight; }
			set { _flight = value; }
		}

		/// <summary>
		/// The element and property are both spelled Passeneger, while the type and field say
		/// Passenger. XML on either side must use that spelling. Because the attribute names the
		/// element, renaming the property alone would not change it.
		/// </summary>
		[NotMapped]
		[XmlElement(ElementName = "Passeneger")]
		public Passenger Passeneger
		{
			get { return _passenger; }
			set { _passenger = value; }
		}

		[NotMapped]
		[XmlElement(ElementName = "SSR")]
		public SSR SSR
		{
			get { return _ssr; }
			set { _ssr = value; }
		}

		[NotMapped]
		[XmlElement(ElementName = "OSI")]
		public OSI OSI
		{
			get { return _osi; }
			set { _osi = value; }
		}

		[NotMapped]
		[XmlElement(ElementName = "Seat")]
		public Seat Seat
		{
			get { return _seat; }
			set { _seat = value; }
		}

		[NotMapped]
		[XmlElement(ElementName = "Bag")]
		public Bag Bag
		{
			get { return _bag; }
			set { _bag = value; }
		}

		/// <summary>
		/// A second SSR reference, written as DocSSR so it stays apart from the SSR element above.
		/// </summary>
		[NotMapped]
		[XmlElement(ElementName = "DocSSR")]
		public SSR DocSSR
		{
			get { return _docSSR; }
			set { _docSSR = value; }
		}
		#endregion
	}
}
