using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// The flight line of an IATA teletype passenger message: carrier, flight number, flight date
    /// text and origin airport, as read from the message.
    /// </summary>
    [Serializable]
    public class IataMessageFlight
    {
        private string _carrier;
        private string _flightNo;
        private string _flightDate;
        private string _origin;

        public IataMessageFlight()
        {
            _carrier = string.Empty;
            _flightNo = string.Empty;
            _flightDate = string.Empty;
            _origin = string.Empty;
        }

        public string Carrier
        {
            get { return _carrier; }
            set { _carrier = value; }
        }

        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        public string FlightDate
        {
            get { return _flightDate; }
            set { _flightDate = value; }
        }

        public string Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }
    }
}
