/*
 * Holds one hotel stay's details: a property ID, name, room type code, a decimal rate with a rate
 * type, a customer name and its own Guid. Strings start empty and the rate starts at zero, and
 * every setter stores its value unchanged. IsValid checks only the room type code.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class HotelSegmentDetail : EdifactBase
    {
        #region Regex

        /// <summary>
        /// Requires two or three ASCII letters or digits, such as "DBL" or "K1"; "D" and "SUITE"
        /// fail.
        /// </summary>
        private const string REGEX_RoomTypeCode = @"^([a-zA-Z0-9]{2,3})$";
        #endregion

        #region Private Base Member
        private Guid _id;

        private string _propertyID;
        private string _name;
        private string _roomTypeCode;
        /// <summary>
        /// Decimal keeps the rate exact, so 129.95 stays 129.95. No currency or sign rule is
        /// enforced, so a negative rate is stored as given.
        /// </summary>
        private decimal _rate;
        private string _rateType;
        private string _customerName;
        #endregion

        public HotelSegmentDetail()
        {
            _propertyID = string.Empty;
            _name = string.Empty;
            _roomTypeCode = string.Empty;
            _rateType = string.Empty;
            _customerName = string.Empty;
        }

        #region queryable properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlElement(ElementName = "PropertyID")]
        public string PropertyID
        {
            get { return _propertyID; }
            set { _propertyID = value; }
        }

        [XmlElement(ElementName = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlElement(ElementName = "RoomTypeCode")]
        public string RoomTypeCode
        {
            get { return _roomTypeCode; }
            set { _roomTypeCode = value; }
        }

        [XmlElement(ElementName = "Rate")]
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        [XmlElement(ElementName = "RateType")]
        public string RateType
        {
            get { return _rateType; }
            set { _rateType = value; }
        }

        [XmlElement(ElementName = "CustomerName")]
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }
        #endregion

        /// <summary>
        /// Clears previous errors, then fails a default instance because the empty room type code
        /// is under two characters. A null code makes Regex.IsMatch throw.
        /// </summary>
        public override bool IsValid()
        {
            bool isValid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(_roomTypeCode, REGEX_RoomTypeCode))
            {
                _validationErrors.Add("Invalid ID format");
                isValid = false;
            }

            return isValid;
        }
    }
}
