/*
 * Holds the address details that belong to the record named by SsrID, as an EdifactBase subclass
 * whose properties map one-to-one to XML elements. The constructor sets the five address strings
 * to empty, which leaves ID, SsrID, Type and IsInfantWithSeat at their default values. IsValid
 * clears the inherited error list, then tests StreetLine alone against a pattern that also needs
 * at least one character.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for DocA.
	/// </summary>
	#region DocA
	public class DocA : EdifactBase
	{
		/// <summary>
		/// Letters, digits, spaces and common address punctuation pass; other characters fail IsValid.
		/// </summary>
		const string REGEX_StreetLine = @"^([a-zA-Z0-9 .,'/#-]+)$";
		#region Private Data
		Guid _id;
		
		Guid _ssrID;
		byte _type;
		string _streetLine;
		string _cityName;
		string _postalCode;
		string _stateCode;
		string _countryCode;

		/// <summary>
		/// Serialized as a plain bool, so a missing element reads back as false.
		/// </summary>
		bool _isInfantWithSeat;
		#endregion
		#region Constructors
		public DocA():base()
		{
			// Only the strings are set; Type stays 0 and both Guids stay empty until a caller
			// assigns them.
			_streetLine = string.Empty;
			_cityName = string.Empty;
			_postalCode = string.Empty;
			_stateCode = string.Empty;
			_countryCode = string.Empty;
		}
		#endregion
		#region Validation

		/// <summary>
		/// Only StreetLine is checked; the error text says ID. A null StreetLine throws.
		/// </summary>
		public override bool IsValid()
		{
            bool isValid = true;
			// Cleared first, so errors from an earlier call do not remain in the list.
			_validationErrors.Clear();

            // The + quantifier means an empty StreetLine fails, so a new DocA is invalid until a
            // street is set; e.g. "12 Rue d'Orsay" passes, while "Straße 5" fails on the ß.
            if (!Regex.IsMatch(StreetLine, REGEX_StreetLine))
            {
                _validationErrors.Add("Invalid ID format");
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

		[XmlElement(ElementName="SsrID")]
		public Guid SsrID
		{
			get { return _ssrID; }
			set { _ssrID = value; }
		}


        [XmlElement(ElementName="Type")]
        public byte Type
        {
            get { return _type; }
            set { _type = value; }
        }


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


        [XmlElement(ElementName="IsInfantWithSeat")]
        public bool IsInfantWithSeat
        {
            get { return _isInfantWithSeat; }
            set { _isInfantWithSeat = value; }
        }
		#endregion
	}
	#endregion
}
