/*
 * Describes one bag container on a flight segment for a container report, with a plain list type
 * for the rows. Callers set every value except the prefix. When read, the item only derives the
 * barcode text from its identifiers and a priority label from its flag.
 */
using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// BCR (i.e. Bag Container Report) Item
    /// </summary>
    public class BagContainerReportItem
    {
        #region Private fields
        private Guid _id;
        private Guid _flightSegmentID;
        private string _prefixCode;
        private string _carrierCode;
        private string _airportCode;
        private BagContainerType _type;
        /// <summary>
        /// Positions is a byte, so it holds whole values from 0 to 255.
        /// </summary>
        private byte _positions;
        private string _number;
        private bool _isPriority;
        private BagContainerStatus _status;
        #endregion

        #region Constructors
        public BagContainerReportItem()
        {
            _id = Guid.Empty;
            _flightSegmentID = Guid.Empty;
            // The prefix has no property, so every item's barcode starts with this fixed text.
            _prefixCode = "$SP$";
            _carrierCode = string.Empty;
            _airportCode = string.Empty;
            _type = BagContainerType.NotSet;
            _positions = 0;
            _number = string.Empty;
            _isPriority = false;
            _status = BagContainerStatus.Unprocessed;
        }
        #endregion

        #region Properties
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid FlightSegmentID
		{
            get { return _flightSegmentID; }
            set { _flightSegmentID = value; }
		}

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public string AirportCode
        {
            get { return _airportCode; }
            set { _airportCode = value; }
        }

        public BagContainerType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public byte Positions
        {
            get { return _positions; }
            set { _positions = value; }
        }

        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public string BarcodeData
        {
            // This joins the prefix, segment ID, container ID and airport code with '|' in that
            // order. Each Guid prints in its default 36-character hyphenated form, and an unset
            // airport code leaves the text ending in '|'.
            get { return string.Format("{0}|{1}|{2}|{3}",
                _prefixCode, _flightSegmentID, _id, _airportCode); }
        }

        public bool IsPriority
        {
            get { return _isPriority; }
            set { _isPriority = value; }
        }

        public string PriorityText
        {
            get
            {
                string text = string.Empty;
                // Returns "PRIORITY" when flagged and an empty string otherwise, so a report can
                // print it without checking IsPriority.
                if (_isPriority)
                    text = "PRIORITY";
                return text;
            }
        }

        public BagContainerStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion
    }

    public class BagContainerReportList : List<BagContainerReportItem> 
    {
        public BagContainerReportList() : base()
        {
        }
    }
}
