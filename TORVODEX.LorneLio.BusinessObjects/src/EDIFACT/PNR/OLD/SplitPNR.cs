/*
 * Records the split of a PNR by linking the source PNR to the new one, along with a passenger
 * count and a reservation company code, all exposed to XmlSerializer. IsValid checks only the
 * company code against a pattern of two or three letters or digits, and adds a message to the
 * inherited error list on failure.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class SplitPNR : EdifactBase
    {
        #region Constants
        /// <summary>
        /// The value must be two or three ASCII letters or digits: "1A" passes, while "" and "1AB2"
        /// fail.
        /// </summary>
        private const string REGEX_ReservationCompanyCode = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _pnrID;
        private Guid _newPnrID;
        private int _numberOfPassengers;
        private string _reservationCompanyCode;
        #endregion
        #region Constructors
        /// <summary>
        /// Starting at empty keeps IsValid away from a null input, but a new SplitPNR fails
        /// validation until the company code is set.
        /// </summary>
        public SplitPNR()
        {
            _reservationCompanyCode = String.Empty;
        }
        #endregion
        #region Public override Functions
        /// <summary>
        /// Clears prior messages first, then returns false only when the company code fails the
        /// pattern.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_reservationCompanyCode, REGEX_ReservationCompanyCode))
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
        [XmlElement(ElementName = "PnrID")]
        public Guid PnrID
        {
            get { return _pnrID; }
            set { _pnrID = value; }
        }
        [XmlElement(ElementName = "NewPnrID")]
        public Guid NewPnrID
        {
            get { return _newPnrID; }
            set { _newPnrID = value; }
        }
        [XmlElement(ElementName = "NumberOfPassengers")]
        public int NumberOfPassengers
        {
            get { return _numberOfPassengers; }
            set { _numberOfPassengers = value; }
        }
        [XmlElement(ElementName = "ReservationCompanyCode")]
        public string ReservationCompanyCode
        {
            get { return _reservationCompanyCode; }
            set { _reservationCompanyCode = value; }
        }
        #endregion
    }
}
