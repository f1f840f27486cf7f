/*
 * Records one passenger's check-in on a flight. The ID fields and check-in data serialize as XML
 * elements, and the constructor also creates a Passenger, a Seat and an empty bag list, so those
 * object properties are non-null from the start. Checked bags are Bag objects written inside a
 * CheckedBagList element. IsValid checks only AgentID against the two-to-three character
 * alphanumeric pattern.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

using System.Collections.Generic;
using TORVODEX.Shared.Attributes;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for CheckInDetail.
	/// </summary>
	#region CheckInDetail
	public class CheckInDetail : EdifactBase
	{
		const string REGEX_AgentID = @"^([a-zA-Z0-9]{2,3})$";
		#region Private Data
		Guid _id;
		Guid _flightID;
		Guid _passengerID;
        Guid _seatID;
        
        DateTime _time;
		string _agentID;
        string _boardingNumber;
        byte _boardingNumberType;


        #region Non Column
        /// <summary>
        /// These objects sit beside the PassengerID and SeatID GUIDs, and nothing in this class
        /// ties them together, so assigning Passenger or Seat leaves the matching ID unchanged.
        /// </summary>
        private Passenger _passenger;
        private Seat _seat;
        private List<Bag> _checkedBagList;
        #endregion



        #endregion
        #region Constructors
        public CheckInDetail() : base()
		{
            _agentID = string.Empty;
            _boardingNumber = string.Empty;

            _passenger = new Passenger();
            _seat = new Seat();
            _checkedBagList = new List<Bag>();
        }
		#endregion
		#region Validation

		/// <summary>
		/// Clears earlier errors, then fails with one message when AgentID is not two or three
		/// letters or digits; the empty default from the constructor fails.
		/// </summary>
		public override bool IsValid()
		{
            bool isValid = true;
			_validationErrors.Clear();

            if(!Regex.IsMatch(AgentID, REGEX_AgentID))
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


		[XmlElement(ElementName="FlightID")]
		public Guid FlightID
		{
			get { return _flightID; }
			set { _flightID = value; }
		}


		[XmlElement(ElementName="PassengerID")]
		public Guid PassengerID
		{
			get { return _passengerID; }
			set { _passengerID = value; }
		}


		[XmlElement(ElementName="SeatID")]
		public Guid SeatID
		{
			get { return _seatID; }
			set { _seatID = value; }
		}


        [XmlElement(ElementName="Time")]
        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }


        [XmlElement(ElementName="AgentID")]
        public string AgentID
        {
            get { return _agentID; }
            set { _agentID = value; }
        }


        [XmlElement(ElementName="BoardingNumber")]
        public string BoardingNumber
        {
            get { return _boardingNumber; }
            set { _boardingNumber = value; }
        }


        [XmlElement(ElementName="BoardingNumberType")]
        public byte BoardingNumberType
        {
            get { return _boardingNumberType; }
            set { _boardingNumberType = value; }
        }

        #region Non Column

        /// <summary>
        /// Passenger and Seat serialize as nested elements. Their setters accept null, which
        /// replaces the objects the constructor created.
        /// </summary>
        [XmlElement(ElementName = "Passenger")]
        [NotMapped()]
        public Passenger Passenger
        {
            get { return _passenger; }
            set { _passenger = value; }
        }

        [XmlElement(ElementName = "Seat")]
        [NotMapped()]
        public Seat Seat
        {
            get { return _seat; }
            set { _seat = value; }
        }

        /// <summary>
        /// Serialized as a CheckedBagList element holding one CheckedBag element per Bag, and each
        /// bag's XmlIgnore flags are not written. Assigning a new list replaces the constructor's
        /// empty one.
        /// </summary>
        [NotMapped()]
        [XmlArray("CheckedBagList")]
        [XmlArrayItem("CheckedBag")]
        public List<Bag> CheckedBagList
        {
            get { return _checkedBagList; }
            set { _checkedBagList = value; }
        }

        #endregion

        #endregion
	}
	#endregion
}
