/*
 * Holds one address and contact record that points to a PNR and a passenger only through Guid
 * keys, as an EdifactBase subclass whose properties each map to an XML element of the same name.
 * The constructor fills every string field with an empty string, so a new instance has no null
 * strings and IsValid can run on it at once. IsValid clears the inherited error list, then checks
 * StreetLine alone and adds a single message when it fails. The properties store exactly what they
 * are given, with no trimming, casing or length limit.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for ContactDetail.
	/// </summary>
	#region ContactDetail
	public class ContactDetail : EdifactBase
	{
		/// <summary>
		/// Any single-line street text passes, including spaces and any length.
		/// </summary>
		const string REGEX_StreetLine = @"^(.*)$";
		#region Private Data
		Guid _id;
		
		/// <summary>
		/// PnrID and PassengerID link this record to others by key only; no object references are
		/// held or loaded here.
		/// </summary>
		Guid _pnrID;
		Guid _passengerID;
        /// <summary>
        /// Stored as a byte code; the meaning of its values is left to callers.
        /// </summary>
        byte _addressType;
        string _poBox;
        string _ruralRouteNo;
        string _buildingNo;
        string _streetLine;
        string _cityName;
        string _countyName;
        string _postalCode;
        string _stateCode;
        string _countryCode;
        string _email;
        string _phoneNo;
        byte _phoneType;
		#endregion
		#region Constructors
		/// <summary>
		/// AddressType and PhoneType stay 0 and the Guids stay empty until set.
		/// </summary>
		public ContactDetail() :base()
		{
            // All eleven string fields are set here, including PoBox, CountyName and Email, so no
            // string getter returns null on a new object.
            _poBox = string.Empty;
            _streetLine = string.Empty;
            _ruralRouteNo = string.Empty;
            _buildingNo = string.Empty;
            _cityName = string.Empty;
            _postalCode = string.Empty;
            _countyName = string.Empty;
            _stateCode = string.Empty;
            _countryCode = string.Empty;
            _email = string.Empty;
            _phoneNo = string.Empty;
        }
		#endregion
		#region Validation

		/// <summary>
		/// The check is on StreetLine although the message names Address Type; no other field is
		/// checked, and a null StreetLine throws.
		/// </summary>
		public override bool IsValid()
		{
            bool isValid = true;
			// Clearing first means the list holds only this call's errors, and repeated calls do
			// not pile up the same message.
			_validationErrors.Clear();

            // With the any-text pattern, only text with an inner line break fails, since . does
            // not match a newline; e.g. "1 Main St" passes, "1 Main\nSt" fails, and an empty
            // StreetLine passes.
            if (!Regex.IsMatch(StreetLine, REGEX_StreetLine))
            {
                _validationErrors.Add("Invalid Address Type format");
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


		[XmlElement(ElementName="PassengerID")]
		public Guid PassengerID
		{
			get { return _passengerID; }
			set { _passengerID = value; }
		}


        [XmlElement(ElementName="AddressType")]
        public byte AddressType
        {
            get { return _addressType; }
            set { _addressType = value; }
        }


        [XmlElement(ElementName="PoBox")]
        public string PoBox
        {
            get { return _poBox; }
            set { _poBox = value; }
        }


        [XmlElement(ElementName="RuralRouteNo")]
        public string RuralRouteNo
        {
            get { return _ruralRouteNo; }
            set { _ruralRouteNo = value; }
        }


        [XmlElement(ElementName="BuildingNo")]
        public string BuildingNo
        {
            get { return _buildingNo; }
            set { _buildingNo = value; }
        }


        /// <summary>
        /// StreetLine is the only property IsValid looks at; setting it to null is accepted here
        /// and only fails later, in validation.
        /// </summary>
        [XmlElement(ElementName="StreetLine")]
        public string StreetLine
        {
            get { return _streetLine; }
            set { _streetLine = value; }
        }


        [XmlElement(ElementName="CityName")]
        public string CityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }


        [XmlElement(ElementName="CountyName")]
        public string CountyName
        {
            get { return _countyName; }
            set { _countyName = value; }
        }


        [XmlElement(ElementName="PostalCode")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }


        [XmlElement(ElementName="StateCode")]
        public string StateCode
        {
            get { return _stateCode; }
            set { _stateCode = value; }
        }


        [XmlElement(ElementName="CountryCode")]
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }


        [XmlElement(ElementName="Email")]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }


        /// <summary>
        /// PhoneNo and Email are kept as free text, and no format check applies to either of them.
        /// </summary>
        [XmlElement(ElementName="PhoneNo")]
        public string PhoneNo
        {
            get { return _phoneNo; }
            set { _phoneNo = value; }
        }


        [XmlElement(ElementName="PhoneType")]
        public byte PhoneType
        {
            get { return _phoneType; }
            set { _phoneType = value; }
        }
		#endregion
	}
	#endregion
}
