/*
 * Holds one baggage record for a PNR as an XML-serializable object built on EdifactBase, with each
 * stored field exposed through a property mapped to an XML element. IsValid checks only the tag
 * number, against a pattern of two or three letters or digits. The constructor makes every string
 * field non-null, and the three flag properties are kept out of the XML.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for Bag.
	/// </summary>
	#region Bag
	public class Bag : EdifactBase
	{
		/// <summary>
		/// Matches the whole string against two or three ASCII letters or digits: "AB1" passes,
		/// while "A", "ABCD", "AB-1" and the empty default fail.
		/// </summary>
		const string REGEX_TagNumber = @"^([a-zA-Z0-9]{2,3})$";
		#region Private Data
		Guid _id;
		
		Guid _pnrID;
		Guid _passengerID;
		string _tagNumber;
		string _tagIssuerCode;
		/// <summary>
		/// Held as a byte, so the count must fit in 0 to 255.
		/// </summary>
		byte _sequenceCount;
		string _baggagePool;
		string _unitOfMeasureCode;
		decimal _unitOfMeasureQuantity;
		decimal _amount;
		string _currencyCode;

		string _boardPoint;
		string _offPoint;

		// xml ignore
		bool _isPrepaid;
		bool _isExcessive;
		bool _isCheckedIn;
		#endregion
		#region Constructors
		/// <summary>
		/// Only the strings are set here; GUIDs, amounts, the count and the flags keep their type
		/// defaults, so a new Bag fails IsValid until TagNumber is assigned.
		/// </summary>
		public Bag():base()
		{
			_tagNumber = string.Empty;
			_tagIssuerCode = string.Empty;

			_baggagePool = string.Empty;
			_unitOfMeasureCode = string.Empty;
			_currencyCode = string.Empty;
			_boardPoint = string.Empty;
			_offPoint = string.Empty;
		}
		#endregion
		#region Validation

		/// <summary>
		/// Clears the inherited error list first so messages from an earlier call do not pile up,
		/// then returns false with one message if TagNumber fails the pattern. TagNumber must not
		/// be null here, since Regex.IsMatch throws on a null input.
		/// </summary>
		public override bool IsValid()
		{
            bool isValid = true;
			_validationErrors.Clear();

            if (!Regex.IsMatch(TagNumber, REGEX_TagNumber))
            {
                _validationErrors.Add("Invalid Tag Number format");
                isValid = false;
            }
			return isValid;
		}
		#endregion
		#region public Properties
		[XmlElement(ElementName="ID")]
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}


		[XmlElement(ElementName="PnrID")]
		public Guid PnrID
		{
			get { return _pnrID; }
			set { _pnrID = value; }
		}


		/// <summary>
		/// The XML element is named PassengerID while the property is PassengerId, and the element
		/// name is what appears in serialized output.
		/// </summary>
		[XmlElement(ElementName="PassengerID")]
		public Guid PassengerId
		{
			get { return _passengerID; }
			set { _passengerID = value; }
		}

        
        [XmlElement(ElementName="TagNumber")]
        public string TagNumber
        {
            get { return _tagNumber; }
            set { _tagNumber = value; }
        }


        [XmlElement(ElementName="TagIssuerCode")]
        public string TagIssuerCode
        {
            get { return _tagIssuerCode; }
            set { _tagIssuerCode = value; }
        }


        [XmlElement(ElementName="SequenceCount")]
        public byte SequenceCount
        {
            get { return _sequenceCount; }
            set { _sequenceCount = value; }
        }


        [XmlElement(ElementName="BaggagePool")]
        public string BaggagePool
        {
            get { return _baggagePool; }
            set { _baggagePool = value; }
        }


        [XmlElement(ElementName="UnitOfMeasureCode")]
        public string UnitOfMeasureCode
        {
            get { return _unitOfMeasureCode; }
            set { _unitOfMeasureCode = value; }
        }


        [XmlElement(ElementName="UnitOfMeasureQuantity")]
        public decimal UnitOfMeasureQuantity
        {
            get { return _unitOfMeasureQuantity; }
            set { _unitOfMeasureQuantity = value; }
        }


        [XmlElement(ElementName="Amount")]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }


        [XmlElement(ElementName="CurrencyCode")]
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }


        [XmlElement(ElementName="BoardPoint")]
        public string BoardPoint
        {
            get { return _boardPoint; }
            set { _boardPoint = value; }
        }


        [XmlElement(ElementName="OffPoint")]
        public string OffPoint
        {
            get { return _offPoint; }
            set { _offPoint = value; }
        }
		#endregion
		#region XmlIgnore properties
		/// <summary>
		/// XmlSerializer skips these three flags, so after a serialize and deserialize round trip
		/// they come back false.
		/// </summary>
		[XmlIgnore()]
		public bool IsPrepaid
		{
			get{return _isPrepaid;}
			set{_isPrepaid = value;}
		}

		[XmlIgnore()]
		public bool IsExcessive
		{
			get{return _isExcessive;}
			set{_isExcessive = value;}
		}
		[XmlIgnore()]
		public bool IsCheckedIn
		{
			get{return _isCheckedIn;}
			set{_isCheckedIn = value;}
		}
	
		#endregion

	}
	#endregion
}
