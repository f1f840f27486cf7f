/*
 * Holds one free-text message with a code, a carrier code and text, tied by Guids to a booking, a
 * flight and a passenger. The constructor presets the three strings to empty, and only CarrierCode
 * trims on assignment. IsValid checks the code alone against a two-to-three-character rule.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class OSI : EdifactBase
    {
        #region Regex

        private const string REGEX_Code = @"^([a-zA-Z0-9]{2,3})$";
        #endregion

        #region Private Base Member
        private Guid _id;
        private Guid _pnrID;
        private Guid _flightID;
        private Guid _passengerID;

        private string _code;
        private string _carrierCode;
        private string _text;
        #endregion

        public OSI()
        {
            _code = string.Empty;
            _carrierCode = string.Empty;
            _text = string.Empty;
        }

        #region queryable properties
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

        [XmlElement(ElementName = "Code")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Written with a qualified name because this file has no using directive for it. From
        /// inside the TORVODEX namespace, Shared.Attributes resolves to TORVODEX.Shared.Attributes.
        /// </summary>
        [Shared.Attributes.NotMappedAttribute]
        [XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            // Trim turns " AB " into "AB"; a null value throws NullReferenceException.
            set { _carrierCode = value.Trim(); }
        }

        [XmlElement(ElementName = "Text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        public override bool IsValid()
        {
            bool isValid = true;
            _validationErrors.Clear();

            // A new instance fails because the empty code is below two characters; errors from
            // earlier calls were already cleared above.
            if (!Regex.IsMatch(_code, REGEX_Code))
            {
                _validationErrors.Add("Invalid Code format");
                isValid = false;
            }

            return isValid;
        }
    }
}
