/*
 * Parses one part of an IATA passenger message. ParseMessage applies a single-section pattern and
 * rejects text whose three-letter type is not accepted by EnumHelper.IsDefined; the text
 * constructor then fills the type, flight, part number and final flag from the named groups. Only
 * PartNo and Text are serialized to XML, so deserialization does not restore the type, the flight
 * or the final flag.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IataMessagePart
    {
        #region Private Members
        private IataPassengerMessageType _messageType;
        private IataMessageFlight _flight;
        private byte _partNo;
        private bool _isFinalPart;
        private string _text;

        private static Regex _regIataMessage = new Regex(@"(?<IataMessage>(?:(?<MessageRecipientReference>(?<MessagePriority>\w{2})\s(?<RecipientAddress>\w{7}))(?:\s*[\r\n]))?(?:(?<MessageSenderReference>\.(?<SenderAddress>\w{7})\s(?<MessageDay>\d{2})(?<MessageTime>\d{4}))(?:\s*[\r\n]))?(?<MessageType>[A-Z]{3})(?:\s*[\r\n])^(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})(?<FlightNo>\d{1,4}[A-Z]?)/(?<FlightDay>\d{2})(?<FlightMonth>[A-Z]{3})(?<FlightYear>\d{2})?\s(?<FlightOrigin>[A-Z]{3})(?:\s+PART(?<PartNo>\d+))?(?:[\s\S\r\n]*?)(?:^-(?<FlightDestination>[A-Z]{3})(?<PaxCount>\d+)(?<FareClass>[A-Z]{1,3})(?:.*[\r\n])(?<Manifest>[\s\S]*?)(?<EndMessageIndicator>ENDPART\d+|END\k<MessageType>)))", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.Multiline);
        #endregion

        #region Constructors
        public IataMessagePart()
        {
            _messageType = IataPassengerMessageType.Unknown;
            _flight = null;
            _partNo = 0;
            _isFinalPart = false;
            _text = string.Empty;
        }

        public IataMessagePart(string iataMessageText)
        {
            Match match = ParseMessage(iataMessageText);

            _messageType = (IataPassengerMessageType)Enum.Parse(typeof(IataPassengerMessageType), match.Groups["MessageType"].Value, true);
            _flight = new IataMessageFlight();
            _flight.Carrier = match.Groups["CarrierCode"].Value;
            _flight.FlightNo = match.Groups["FlightNo"].Value;
            // The flight date comes from the day and month groups only. The optional two-digit
            // year group is not used, and the year is inferred by
            // IataMessage.ParseIataMessageDate.
            _flight.FlightDate = TORVODEX.Shared.Helpers.Formatting.FormatDate(IataMessage.ParseIataMessageDate(string.Format("{0}{1}", match.Groups["FlightDay"].Value, match.Groups["FlightMonth"].Value)), DateFormat.USDate, "dd-MMM-yyyy");
            _flight.Origin = match.Groups["FlightOrigin"].Value;
            _text = match.Groups["IataMessage"].Value;
            _partNo = match.Groups["PartNo"].Value.ToNullSafeByte(0);
            // Only the END-plus-type marker flags the last part: for type "ABC" the section must
            // end at "ENDABC", whereas "ENDPART2" leaves the flag false.
            _isFinalPart = match.Groups["EndMessageIndicator"].Value.Equals(string.Format("END{0}", _messageType.ToString()), StringComparison.OrdinalIgnoreCase);
            // An unnumbered message that ends with its END marker is treated as part 1, so a
            // single-part message gives TotalParts 1 and can count as complete.
            if (_partNo == 0 && _isFinalPart)
            {
                _partNo = 1;
            }
        }
        #endregion

        #region Properties
        [XmlIgnore]
        public IataPassengerMessageType MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        [XmlIgnore]
        public IataMessageFlight Flight
        {
            get { return _flight; }
            set { _flight = value; }
        }

        [XmlAttribute("part")]
        public byte PartNo
        {
            get { return _partNo; }
            set { _partNo = value; }
        }

        [XmlIgnore]
        public bool IsFinalPart
        {
            get { return _isFinalPart; }
            set { _isFinalPart = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        #region Methods
        public static Match ParseMessage(string iataMessageText)
        {
            Match match = _regIataMessage.Match(iataMessageText);
            // The type check passes true as its ignore-case flag, in line with the
            // case-insensitive Enum.Parse applied afterwards. A failed match or an unknown type
            // throws rather than returning a partial match.
            if (!match.Success || !EnumHelper.IsDefined(typeof(IataPassengerMessageType), match.Groups["MessageType"].Value, true))
            {
                throw new FormatException("Invalid or unrecognized IATA message format.");
            }
            return match;
        }
        #endregion
    }
}
