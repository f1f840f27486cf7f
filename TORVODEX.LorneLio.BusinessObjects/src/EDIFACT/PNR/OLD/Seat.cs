/*
 * Stores one seat assignment that links a flight and a passenger, with a seat number, cabin class,
 * status and quantity, all exposed as XmlSerializer elements. IsValid checks only the seat number
 * against a pattern of two or three letters or digits, and adds a message to the inherited error
 * list when that check fails.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class Seat : EdifactBase
    {
        #region Constants
        /// <summary>
        /// Accepts two or three ASCII letters or digits, so "12A" passes while "1" and "12AB" fail.
        /// </summary>
        private const string REGEX_Number = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _flightID;
        private Guid _passengerID;
        private string _number;
        private string _cabinClass;
        private byte _status;
        private int _quantity;
        #endregion
        #region Constructors
        /// <summary>
        /// Strings start empty so IsValid never passes null to Regex.IsMatch. A new Seat fails
        /// validation until Number is set.
        /// </summary>
        public Seat()
        {
            _number = string.Empty;
            _cabinClass = string.Empty;
        }
        #endregion
        #region Public override Functions
        /// <summary>
        /// Clears earlier messages before checking, so the list holds only the result of this call.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_number, REGEX_Number))
            {
                _validationErrors.Add("Invalid ID format");
                valid = false;
            }
            return valid;
        }
        #endregion
        #region Public Properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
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
        [XmlElement(ElementName = "Number")]
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
        [XmlElement(ElementName = "CabinClass")]
        public string CabinClass
        {
            get { return _cabinClass; }
            set { _cabinClass = value; }
        }
        [XmlElement(ElementName = "Status")]
        public byte Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Unlike Status, which is a byte limited to 0 through 255, Quantity is an int, and
        /// negative values are not rejected.
        /// </summary>
        [XmlElement(ElementName = "Quantity")]
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        #endregion
    }
}
