/*
 * Wraps a batch of booking records with message-level header data for XML exchange. The header
 * holds an echo token, a time stamp, target, version, transaction and sequence fields, sender and
 * reference numbers, an originator and a flight, followed by the PNR list. It does not derive from
 * EdifactBase and has no IsValid. The constructor stamps the preparation date and time from the
 * local clock and creates a non-null originator, flight and empty list. Every other member stays
 * at its default until set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	public class PnrMessage
	{
		#region Protected Variables

		private string _echoToken;
		private DateTime _timeStamp;
		private string _target;
		/// <summary>
		/// A decimal keeps a value such as 1.5 exact, with no binary rounding.
		/// </summary>
		private decimal _version;
		private string _transactionID;
		/// <summary>
		/// This is a byte, so values run 0 to 255. Incrementing past 255 wraps to 0 in unchecked
		/// code.
		/// </summary>
		private byte _sequenceNumber;
		private string _transactionStatusCode;
		private bool _retransmissionIndicator;
		private Guid _correlationID;
		/// <summary>
		/// Stored as given. Nothing here keeps it equal to PNRs.Count.
		/// </summary>
		private int _numberOfPNRs;
		private string _senderID;
		private string _preparationDate;
		private string _preparationTime;
		private string _controlReference;
		private string _applicationSenderID;
		private string _groupReferenceNo;
		private string _messageReferenceNo;
		private Originator _originator;
		private Flight _flight;
		private List<PNR> _pnrList;
		#endregion


		public PnrMessage()
		{
			// Uses local time, formatted as a four-digit year, two-digit month and two-digit day
			// joined by hyphens.
			_preparationDate = System.DateTime.Now.ToString("yyyy-MM-dd");
			// Hours and minutes on a 24-hour clock with no separator, so 9:05 pm becomes "2105"
			// and 7:30 am becomes "0730".
			_preparationTime = System.DateTime.Now.ToString("HHmm");
			_originator = new Originator();
			_flight = new Flight();
			_pnrList = new List<PNR>();
		}

		#region "Properties"

		[XmlElement(ElementName = "EchoToken")]
		public string EchoToken
		{
			get { return _echoToken; }
			set { _echoToken = value; }
		}

		/// <summary>
		/// The constructor does not set this, unlike PreparationDate and PreparationTime, so it
		/// stays default(DateTime) until assigned.
		/// </summary>
		[XmlElement(ElementName = "TimeStamp")]
		public DateTime TimeStamp
		{
			get { return _timeStamp; }
			set { _timeStamp = value; }
		}

		[XmlElement(ElementName = "Target")]
		public string Target
		{
			get { return _target; }
			set { _target = value; }
		}

		[XmlElement(ElementName = "Version")]
		public decimal Version
		{
			get { return _version; }
			set { _version = value; }
		}

		[XmlElement(ElementName = "TransactionID")]
		public string TransactionID
		{
			get { return _transactionID; }
			set { _transactionID = value; }
		}

		[XmlElement(ElementName = "SequenceNumber")]
		public byte SequenceNumber
		{
			get { return _sequenceNumber; }
			set { _sequenceNumber = value; }
		}

		[XmlElement(ElementName = "TransactionStatusCode")]
		public string TransactionStatusCode
		{
			get { return _transactionStatusCode; }
			set { _transactionStatusCode = value; }
		}

		[XmlElement(ElementName = "RetransmissionIndicator")]
		public bool RetransmissionIndicator
		{
			get { return _retransmissionIndicator; }
			set { _retransmissionIndicator = value; }
		}

		[XmlElement(ElementName = "CorrelationID")]
		public Guid CorrelationID
		{
			get { return _correlationID; }
			set { _correlationID = value; }
		}

		[XmlElement(ElementName = "NumberOfPnrs")]
		public int NumberOfPnrs
		{
			get { return _numberOfPNRs; }
			set { _numberOfPNRs = value; }
		}

		/// <summary>
		/// The property is SenderId but the element is SenderID; the attribute fixes the XML
		/// spelling.
		/// </summary>
		[XmlElement(ElementName = "SenderID")]
		public string SenderId
		{
			get { return _senderID; }
			set { _senderID = value; }
		}

		[XmlElement(ElementName = "PreparationDate")]
		public string PreparationDate
		{
			get { return _preparationDate; }
			set { _preparationDate = value; }
		}

		[XmlElement(ElementName = "PreparationTime")]
		public string PreparationTime
		{
			get { return _preparationTime; }
			set { _preparationTime = value; }
		}

		[XmlElement(ElementName = "ControlReference")]
		public string ControlReference
		{
			get { return _controlReference; }
			set { _controlReference = value; }
		}

		[XmlElement(ElementName = "ApplicationSenderID")]
		public string ApplicationSenderID
		{
			get { return _applicationSenderID; }
			set { _applicationSenderID = value; }
		}

		[XmlElement(ElementName = "GroupReferenceNo")]
		public string GroupReferenceNo
		{
			get { return _groupReferenceNo; }
			set { _groupReferenceNo = value; }
		}

		[XmlElement(ElementName = "MessageReferenceNo")]
		public string MessageReferenceNo
		{
			get { return _messageReferenceNo; }
			set { _messageReferenceNo = value; }
		}

		/// <summary>
		/// The constructor creates these two objects, so they serialize as elements even when no
		/// caller has filled them.
		/// </summary>
		[XmlElement(ElementName = "Originator")]
		public Originator Originator
		{
			get { return _originator; }
			set { _originator = value; }
		}

		[XmlElement(ElementName = "Flight")]
		public Flight Flight
		{
			get { return _flight; }
			set { _flight = value; }
		}

		/// <summary>
		/// Written as &lt;PnrList&gt; with one &lt;PNR&gt; child per record; the property name PNRs
		/// never appears in the XML.
		/// </summary>
		[XmlArray("PnrList")]
		[XmlArrayItem("PNR")]
		public List<PNR> PNRs
		{
			get { return _pnrList; }
			set { _pnrList = value; }
		}

		#endregion
	}

}
