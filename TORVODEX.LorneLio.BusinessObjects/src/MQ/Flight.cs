using System;
using System.Collections.Generic;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// Flight represents an airline flight whose number is transmitted via EDI 745 (and its variants) / 655 or 266+... messages
    /// </summary>
    public class Flight
    {
        // Members
        private Guid _id;
        private string _carrierCode;
        private string _flightNo;
        private string _originIATA;
        private string _destinationIATA;
        private DateTime? _scheduledDepartureTime;
        private DateTime? _scheduledArrivalTime;
        private bool _isCancelled;
        private bool _isExternal;
        private List<FlightSecurityTransaction> _securityTransactions;

        /// <summary>
        /// Flight
        /// </summary>
        public Flight()
        {
            // String fields default to empty rather than null so ToString concatenates without
            // null checks; the scheduled times stay null until known.
            _id = Guid.Empty;
            _carrierCode = String.Empty;
            _flightNo = String.Empty;
            _originIATA = String.Empty;
            _destinationIATA = String.Empty;
            _scheduledDepartureTime = null;
            _scheduledArrivalTime = null;
            _isCancelled = false;
            _isExternal = false;
            // Created in the constructor so transactions can be appended at once; the setter may
            // still replace it.
            _securityTransactions = new List<FlightSecurityTransaction>();
        }

        /// <summary>
        /// System generated unique identifier of the Flight
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Carrier Code of the airline that the flight is associated with
        /// </summary>
        public string CarrierCode 
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        /// <summary>
        /// Flight Number
        /// </summary>
        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        /// <summary>
        /// Origin Airport IATA Code
        /// </summary>
        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
        }

        /// <summary>
        /// Destination Airport IATA Code
        /// </summary>
        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set { _destinationIATA = value; }
        }

        /// <summary>
        /// Flight's scheduled Departure Time 
        /// </summary>
        public DateTime? ScheduledDepartureTime
        {
            get { return _scheduledDepartureTime; }
            set { _scheduledDepartureTime = value; }
        }

        /// <summary>
        /// Flight's scheduled Arrival Time 
        /// </summary>
        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set { _scheduledArrivalTime = value; }
        }

        /// <summary>
        /// A flag to indicate that the Flight was cancelled (i.e. the flight number was received in a "c" message)
        /// </summary>
        public bool IsCancelled 
        {
            get { return _isCancelled; }
            set { _isCancelled = value; }
        }

        /// <summary>
        /// A flag to indicate that the Primary Key Fields have external representation (and therefore need translation)
        /// </summary>
        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }

        /// <summary>
        /// Collection of Flight Security Transactions
        /// </summary>
        public List<FlightSecurityTransaction> SecurityTransactions
        {
            get { return _securityTransactions; }
            set { _securityTransactions = value; }
        }
        
        /// <summary>
        /// String representation of object instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Carrier and flight number are joined with no separator, so a carrier of "AB" with
            // flight "123" from "JFK" to "LHR" gives "AB123 JFK-LHR (...)", the departure date
            // rendered by Formatting.FormatDate as "dd-MMM-yyyy". A null departure time is passed
            // straight to FormatDate.
            return String.Format("{0}{1} {2}-{3} ({4})", this.CarrierCode, this.FlightNo, this.OriginIATA, this.DestinationIATA, Formatting.FormatDate(this.ScheduledDepartureTime, DateFormat.DayMonthYear, "dd-MMM-yyyy"));
        }

    }   //  end of class
}   //  end of namespace
