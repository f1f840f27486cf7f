/*
 * Holds one payment tied to a ticket document for XML exchange: an amount, byte-coded payment
 * type, use and card type, and card number, expiry, holder name and sponsor text. The constructor
 * sets all four strings to empty. IsValid checks only the card number.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	public class PaymentDetail : EdifactBase
	{
		# region Regular Expressions

		/// <summary>
		/// Two or more ASCII letters or digits, anchored at both ends. Whitespace or separators
		/// make the match fail.
		/// </summary>
		private const string REGEX_CardNo = "^([a-zA-Z0-9]{2,})$";

		# endregion

		#region Protected Variables

		private Guid _id;
		private Guid _ticketDocumentID;
		private decimal _amount;
		/// <summary>
		/// These three byte codes are stored as given. Nothing here limits them beyond the 0 to 255
		/// range of the type.
		/// </summary>
		private byte _paymentType;
		private byte _paymentUse;
		private byte _cardType;
		private string _cardNumber;
		/// <summary>
		/// Kept as plain text with no format check, so any string is accepted here.
		/// </summary>
		private string _cardExpirationDate;
		private string _cardHolderName;
		private string _sponsorInfo;

		#endregion

		public PaymentDetail()
		{
			_cardNumber = string.Empty;
			_cardExpirationDate = string.Empty;
			_cardHolderName = string.Empty;
			_sponsorInfo = string.Empty;
		}

		public override bool IsValid()
		{
			bool isValid = true;
			// Clearing first means a false result reflects only this call's check.
			_validationErrors.Clear();

			// The constructor's empty card number fails because the pattern needs two characters,
			// so a new PaymentDetail is invalid until CardNumber is set. "12" passes, "1" fails,
			// and "1234 5678" fails on the space. A null card number makes Regex.IsMatch throw
			// ArgumentNullException.
			if (!Regex.IsMatch(_cardNumber, REGEX_CardNo))
			{
				_validationErrors.Add("Invalid Payment Type format");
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

		[XmlElement(ElementName = "TicketDocumentID")]
		public Guid TicketDocumentID
		{
			get { return _ticketDocumentID; }
			set { _ticketDocumentID = value; }
		}

		[XmlElement(ElementName = "Amount")]
		public decimal Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		[XmlElement(ElementName = "PaymentType")]
		public byte PaymentType
		{
			get { return _paymentType; }
			set { _paymentType = value; }
		}

		[XmlElement(ElementName = "PaymentUse")]
		public byte PaymentUse
		{
			get { return _paymentUse; }
			set { _paymentUse = value; }
		}

		[XmlElement(ElementName = "CardType")]
		public byte CardType
		{
			get { return _cardType; }
			set { _cardType = value; }
		}

		[XmlElement(ElementName = "CardNumber")]
		public string CardNumber
		{
			get { return _cardNumber; }
			set { _cardNumber = value; }

		}

		[XmlElement(ElementName = "CardExpirationDate")]
		public string CardExpirationDate
		{
			get { return _cardExpirationDate; }
			set { _cardExpirationDate = value; }

		}

		[XmlElement(ElementName = "CardHolderName")]
		public string CardHolderName
		{
			get { return _cardHolderName; }
			set { _cardHolderName = value; }

		}

		[XmlElement(ElementName = "SponsorInfo")]
		public string SponsorInfo
		{
			get { return _sponsorInfo; }
			set { _sponsorInfo = value; }

		}
		#endregion
	}
}
