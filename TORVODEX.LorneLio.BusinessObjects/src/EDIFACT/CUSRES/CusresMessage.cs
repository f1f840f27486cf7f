/*
 * Turns an inbound unsolicited CUSRES EDIFACT string into the outbound response by rewriting its
 * segments with regular-expression replacements. It also models a CUSRES message for XML
 * serialization as a list of flights and a list of passengers. GenerateResponseCusres is static
 * and needs no instance: it swaps the interchange and group parties, stamps the local time, sets
 * the response message code and carries the boarding status in an FTX segment. Flight checks the
 * shape of its own number, date and origin, and appends any failures to a list the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.CUSRES
{
    /// <summary>
    /// Serialized under the root element name "Message". Both lists start empty, so callers can add
    /// to them without a null check. The setters accept any value, including null.
    /// </summary>
    [XmlRoot("Message", IsNullable = false)]
    public class CusresMessage
    {
        private List<Flight> _flights;
        private List<Passenger> _manifest;

        /// <summary>
        /// Matches an FTX segment with any three-letter qualifier and empty middle elements.
        /// GenerateResponseCusres uses it only to decide whether a status segment already exists.
        /// </summary>
        private static Regex regFTX = new Regex(@"FTX\+[A-Z]{3}\+\+\+(?<FTX>.*?)'");
        /// <summary>
        /// Captures the segment count in the UNT trailer so it can be raised by one when an FTX
        /// segment is inserted.
        /// </summary>
        private static Regex regUNT = new Regex("UNT\\+(?<UNT>\\d*?)\\+");

        private List<string> _validationErrors = new List<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        public CusresMessage()
        {
            this._flights = new List<Flight>();
            this._manifest = new List<Passenger>();
        }

        /// <summary>
        /// Generate the CUSRES (formerly BOARDREQ) Response from the Unsolicited CUSRES.
        /// Unsolicited CUSRES cannot be reused, the outbound message is formatted according to AUS requirements.
        /// </summary>
        /// <param name="unsolicitedMessage"></param>
        /// <param name="bpStatus"></param>
        /// <returns></returns>
        public static string GenerateResponseCusres(string unsolicitedMessage, string bpStatus)
        {
            // Each replacement works on the output of the previous one and acts on every match,
            // not only the first. A segment whose layout does not fit its pattern is left
            // unchanged. Traced on the UNB sample below, sender AAA and recipient SYNC06 swap,
            // giving UNB+UNOA:4+SYNC06+AAA:ZZ+<yyMMdd:HHmm now>+10001501+++CUSRES'. The new
            // recipient gets the :ZZ qualifier and the new sender is written without one.
            string cusres = unsolicitedMessage;
            Match m = null;

            // UNB - UNB+UNOA:4+AAA:ZZ+SYNC06:ZZ+100830:1537+10001501+++CUSRES'
            // inverted the sender-receiver, added a timestamp, preserved control ref number and app ref
            cusres = Regex.Replace(cusres, @"UNB\+UNOA:4\+(?<MsgSender>.+?)(?:\:ZZ)?\+(?<MsgRecipient>.*?)(?:\:ZZ)?\+(?<MsgDate>.*?):(?<MsgTime>.*?)\+(?<InterchangeRefNo>.*?)\+\+(?<ApplicationRef>.*?)'",
                                   "UNB+UNOA:4+${MsgRecipient}+${MsgSender}:ZZ+" + string.Format("{0:yyMMdd}:{0:HHmm}", DateTime.Now) + "+${InterchangeRefNo}++${ApplicationRef}'");

            // UNG - UNG+CUSRES+AAA+SYNC06+100830:1537+1+1012'
            // inverted the sender-receiver, added a timestamp, preserved the group no and application ref
            cusres = Regex.Replace(cusres, @"UNG\+CUSRES\+(?<AppSender>.+?)\+(?<AppRecipient>.*?)\+(?<MsgDate>.*?):(?<MsgTime>.*?)\+(?<GroupRefNo>.*?)\+(?<EdifactVer>.*?)'",
                                   "UNG+CUSRES+${AppRecipient}+${AppSender}+" + string.Format("{0:yyMMdd}:{0:HHmm}", DateTime.Now) + "+${GroupRefNo}+${EdifactVer}'");

            // BGM
            // the message name code 132 is replaced by the response type (312)
            cusres = Regex.Replace(cusres, @"BGM\+132'", "BGM+312'");

            // When an FTX segment exists, its free text is replaced by the status under the AHN
            // qualifier. Every matching FTX segment in the string is rewritten.
            m = regFTX.Match(cusres);
            if (m.Success)
            {
                cusres = Regex.Replace(cusres, @"FTX\+[A-Z]{3}\+\+\+(?<FTX>.*?)'",
                                       @"FTX+AHN+++" + bpStatus + "'");
            }
            else
            {
                // With no FTX segment, a new one is inserted just before UNT and the count rises
                // by one to include it. For example, UNT+12+... becomes
                // FTX+AHN+++<status>'UNT+13+.... If no UNT segment is found, the string comes back
                // without any status segment.
                int unt = 0;
                m = regUNT.Match(cusres);
                if (m.Success)
                {
                    // UNT
                    unt = int.Parse(m.Groups["UNT"].Value);
                    cusres = Regex.Replace(cusres, @"UNT\+\d+",
                                           @"FTX+AHN+++" + bpStatus + @"'UNT+" + (unt + 1).ToString());
                }
            }

            return cusres;
        }

        #region Properties

        /// <summary>
        /// CUSRES Message - Flights
        /// </summary>
        [XmlArray("FLIGHTS"), XmlArrayItem("Flight")]
        public List<Flight> Flights
        {
            get
            {
                return this._flights;
            }
            set
            {
                this._flights = value;
            }
        }

        /// <summary>
        /// CUSRES Message - Passengers
        /// </summary>
        [XmlArray("MANIFEST"), XmlArrayItem("PAX")]
        public List<Passenger> Manifest
        {
            get
            {
                return this._manifest;
            }
            set
            {
                this._manifest = value;
            }
        }

        /// <summary>
        /// CusresMessage - Validation Errors (string)
        /// </summary>
        [XmlIgnore]
        public string ValidationErrorsText
        {
            // Each error is followed by a line break, the final one included; an empty list gives
            // an empty string.
            get
            {
                StringBuilder _result = new StringBuilder();
                foreach (string _validationError in this._validationErrors)
                {
                    _result.AppendLine(_validationError);
                }

                return _result.ToString();
            }
        }
        #endregion
    }

    /// <summary>
    /// CUSRES_FLIGHT
    /// </summary>
    public class Flight
    {
        /// <summary>
        /// Fields start empty, so the patterns in IsValidFlight see empty strings rather than null
        /// and report them as invalid. Flight numbers take 1 to 7 letters or digits, and airport
        /// codes exactly 3.
        /// </summary>
        private const string REGEX_FlightNo = @"^([a-zA-Z0-9]{1,7})$";
        /// <summary>
        /// Dashes are optional, so both 2010-08-30 and 20100830 fit. The digit classes only bound
        /// the shape (month 19 passes), which is why IsValidFlight also requires ParseDate to
        /// return a value.
        /// </summary>
        private const string REGEX_Date = @"^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        private const string REGEX_Airport = @"^([a-zA-Z0-9]{3})$";

        private string _flightNo;
        private string _flightDate;
        private string _origin;

        /// <summary>
        /// Constructor
        /// </summary>
        public Flight()
        {
            this._flightNo = string.Empty;
            this._flightDate = string.Empty;
            this._origin = string.Empty;
        }

        /// <summary>
        /// Check if Flight from CUSRES is valid
        /// </summary>
        /// <param name="errors"></param>
        /// <returns></returns>
        public bool IsValidFlight(List<string> errors)
        {
            // All three checks run even after one fails, so the caller's list receives every
            // message in one call. The list passed in must not be null.
            bool _result = true;

            if (!Regex.IsMatch(this._flightNo, REGEX_FlightNo))
            {
                errors.Add("Invalid Flight No");
                _result = false;
            }

            if (!Regex.IsMatch(this._flightDate, REGEX_Date) || !TORVODEX.Shared.Helpers.Formatting.ParseDate(this._flightDate, TORVODEX.Shared.Enums.DateTimeline.Actual, TORVODEX.Shared.Enums.DateType.ShortDate).HasValue)
            {
                errors.Add("Invalid Scheduled Departure Date format");
                _result = false;
            }

            if (!Regex.IsMatch(this._origin, REGEX_Airport))
            {
                errors.Add("Invalid Origin Airport IATA Code format");
                _result = false;
            }

            return _result;
        }

        #region Properties

        /// <summary>
        /// Flight - Number
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FlightNo")]
        public string FlightNo
        {
            get
            {
                return _flightNo;
            }
            set
            {
                this._flightNo = value;
            }
        }

        /// <summary>
        /// Flight - Date
        /// </summary>
        [XmlElement(ElementName = "FlightDate")]
        public string FlightDate
        {
            get
            {
                return _flightDate;
            }
            set
            {
                this._flightDate = value;
            }
        }

        /// <summary>
        /// Flight - Origin Airport Code
        /// </summary>
        [XmlElement(ElementName = "Origin")]
        public string Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                this._origin = value;
            }
        }
        #endregion
    }
}
