/*
 * Holds a booking reference tied to a PNR and a flight as an XML-serializable EdifactBase object.
 * IsValid checks IDNumber against the same two-to-three character alphanumeric pattern that Bag
 * uses, and the constructor makes both string fields non-null.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for BookingReferenceID.
	/// </summary>
	#region BookingReferenceID
	public class BookingReferenceID : EdifactBase
	{
		/// <summary>
		/// A reference such as "X7Q" matches, while a longer value like "AB12CD" fails, so IDNumber
		/// must be two or three letters or digits.
		/// </summary>
		const string REGEX_IdNumber = @"^([a-zA-Z0-9]{2,3})$";
		#region Private Data
		Guid _id;
		
		Guid _pnrID;
		Guid _flightID;
		string _idNumber;
		byte _idType;
		string _reservationCompanyCode;
		#endregion
		#region Constructors
		public BookingReferenceID():base()
		{
			_idNumber = string.Empty;
			_reservationCompanyCode = string.Empty;
		}
		#endregion
		#region Validation

		/// <summary>
		/// Clears earlier errors, then records one message if IDNumber fails the pattern; the empty
		/// IDNumber the constructor sets also fails.
		/// </summary>
		public override bool IsValid()
		{
            bool isValid = true;
			_validationErrors.Clear();

            if (!Regex.IsMatch(IDNumber, REGEX_IdNumber))
            {
                _validationErrors.Add("Invalid Id Number format");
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


		[XmlElement(ElementName="FlightID")]
		public Guid FlightID
		{
			get { return _flightID; }
			set { _flightID = value; }
		}


        [XmlElement(ElementName="IDNumber")]
        public string IDNumber
        {
            get { return _idNumber; }
            set { _idNumber = value; }
        }


        /// <summary>
        /// IDType is a byte, so it is limited to 0 to 255 and defaults to 0.
        /// </summary>
        [XmlElement(ElementName="IDType")]
        public byte IDType
        {
            get { return _idType; }
            set { _idType = value; }
        }


        [XmlElement(ElementName="ReservationCompanyCode")]
        public string ReservationCompanyCode
        {
            get { return _reservationCompanyCode; }
            set { _reservationCompanyCode = value; }
        }
		#endregion
	}
	#endregion
}
