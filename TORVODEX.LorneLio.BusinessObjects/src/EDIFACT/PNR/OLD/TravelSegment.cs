/*
 * Describes one segment of a PNR itinerary: start and end dates and locations, status, quantity,
 * supplier details and free text, plus an optional hotel or car detail object. Each detail appears
 * twice, once as a nullable Guid ID and once as the object itself. These are separate fields, and
 * nothing here keeps them in step. XmlSerializer maps each property to an element of the same
 * name. IsValid checks only the start location code against a pattern of two or three letters or
 * digits, and adds a message to the inherited error list when that check fails.
 */
using TORVODEX.Shared.Attributes;
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class TravelSegment : EdifactBase
    {
        #region Constants
        /// <summary>
        /// The value must be two or three ASCII letters or digits: "JFK" passes, while "J" and
        /// "JFKX" fail.
        /// </summary>
        private const string REGEX_StartLocationCode = "^([a-zA-Z0-9]{2,3})$";
        #endregion
        #region Instance Variables
        private Guid _id;
        private Guid _pnrID;
        private byte _type;
        /// <summary>
        /// These IDs are nullable so a segment can carry no hotel or car link; both stay null until
        /// assigned.
        /// </summary>
        private Guid? _hotelSegmentDetailID;
        private Guid? _carSegmentDetailID;
        /// <summary>
        /// The start and end dates default to DateTime.MinValue, and no check here requires EndDate
        /// to come after StartDate.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private byte _status;
        private int _quantity;
        private string _startLocationCode;
        private string _endLocationCode;
        private string _serviceSupplierCompanyCode;
        private string _serviceSupplierCompanyName;
        private string _serviceSupplierSector;
        private string _bookingSource;
        private string _text;
        /// <summary>
        /// The detail objects stay null unless assigned, so readers must test for null before using
        /// them.
        /// </summary>
        private HotelSegmentDetail _hotelSegmentDetail;
        private CarSegmentDetail _carSegmentDetail;
        #endregion
        #region Constructors
        /// <summary>
        /// Strings start empty so IsValid doesn't pass null to Regex.IsMatch. An empty start
        /// location fails the pattern, so a new segment is invalid until StartLocationCode is set.
        /// </summary>
        public TravelSegment()
        {
            _startLocationCode = string.Empty;
            _endLocationCode = string.Empty;
            _serviceSupplierCompanyCode = string.Empty;
            _serviceSupplierCompanyName = string.Empty;
            _serviceSupplierSector = string.Empty;
            _bookingSource = string.Empty;
            _text = string.Empty;
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Clears earlier messages, then checks only the start location; the end location and the
        /// dates are not validated.
        /// </summary>
        public override bool IsValid()
        {
            bool valid = true;

            _validationErrors.Clear();

            if (!Regex.IsMatch(_startLocationCode, REGEX_StartLocationCode))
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
        /// <summary>
        /// Type, like Status, is a byte that holds a value from 0 through 255 and defaults to 0.
        /// </summary>
        [XmlElement(ElementName = "Type")]
        public byte Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Setting this ID does not load or replace HotelSegmentDetail, and nothing here keeps the
        /// two in step.
        /// </summary>
        [XmlElement(ElementName = "HotelSegmentDetailID")]
        public Guid? HotelSegmentDetailID
        {
            get { return _hotelSegmentDetailID; }
            set { _hotelSegmentDetailID = value; }
        }
        [XmlElement(ElementName = "CarSegmentDetailID")]
        public Guid? CarSegmentDetailID
        {
            get { return _carSegmentDetailID; }
            set { _carSegmentDetailID = value; }
        }
        [XmlElement(ElementName = "StartDate")]
        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        [XmlElement(ElementName = "EndDate")]
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        [XmlElement(ElementName = "Status")]
        public byte Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Quantity is stored as given, and negative values are not rejected.
        /// </summary>
        [XmlElement(ElementName = "Quantity")]
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        [XmlElement(ElementName = "StartLocationCode")]
        public string StartLocationCode
        {
            get { return _startLocationCode; }
            set { _startLocationCode = value; }
        }
        [XmlElement(ElementName = "EndLocationCode")]
        public string EndLocationCode
        {
            get { return _endLocationCode; }
            set { _endLocationCode = value; }
        }
        [XmlElement(ElementName = "ServiceSupplierCompanyCode")]
        public string ServiceSupplierCompanyCode
        {
            get { return _serviceSupplierCompanyCode; }
            set { _serviceSupplierCompanyCode = value; }
        }
        [XmlElement(ElementName = "ServiceSupplierCompanyName")]
        public string ServiceSupplierCompanyName
        {
            get { return _serviceSupplierCompanyName; }
            set { _serviceSupplierCompanyName = value; }
        }
        [XmlElement(ElementName = "ServiceSupplierSector")]
        public string ServiceSupplierSector
        {
            get { return _serviceSupplierSector; }
            set { _serviceSupplierSector = value; }
        }
        [XmlElement(ElementName = "BookingSource")]
        public string BookingSource
        {
            get { return _bookingSource; }
            set { _bookingSource = value; }
        }
        [XmlElement(ElementName = "Text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// Assigning this object leaves HotelSegmentDetailID unchanged.
        /// </summary>
        [NotMapped]
        [XmlElement(ElementName = "HotelSegmentDetail")]
        public HotelSegmentDetail HotelSegmentDetail
        {
            get { return _hotelSegmentDetail; }
            set { _hotelSegmentDetail = value; }
        }
        /// <summary>
        /// In the same way, assigning CarSegmentDetail leaves CarSegmentDetailID unchanged.
        /// </summary>
        [NotMapped]
        [XmlElement(ElementName = "CarSegmentDetail")]
        public CarSegmentDetail CarSegmentDetail
        {
            get { return _carSegmentDetail; }
            set { _carSegmentDetail = value; }
        }
        #endregion
    }
}
