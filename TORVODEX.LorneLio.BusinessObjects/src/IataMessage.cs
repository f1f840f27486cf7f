/*
 * Collects the parts of a multi-part IATA passenger message and tracks whether all of them have
 * arrived. Text is split into regular-expression matches, and each match becomes an
 * IataMessagePart. AddMessagePart copies the part's type and flight onto this object, stores the
 * part and keeps the list in part-number order. The part flagged as final sets TotalParts, which
 * IsComplete compares with the distinct part numbers held, and CompleteIataMessageText joins the
 * stored parts back into one text.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Linq;
using System.Globalization;
using TORVODEX.Shared;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [XmlRoot("IataMessage")]
    [Serializable]
    public class IataMessage
    {
        #region Constants
        public const string DEFAULT_FARE_CLASS = "Y";
        public const int MAX_LINE_CHARS = 64;
        public const int MAX_MESSAGE_CHARS = 3500;
        #endregion

        #region Private Members
        private IataPassengerMessageType _messageType;
        private byte _totalParts;
        private DateTime _lastModified;
        private IataMessageFlight _flight;
        private List<IataMessagePart> _messageParts;
        /// <summary>
        /// Unlike the pattern in IataMessagePart, the destination section here may repeat within
        /// one match, each repetition ending at an ENDPART-number or END-plus-type marker.
        /// IgnoreCase lets the [A-Z] classes accept lowercase too, and Multiline makes ^ match at
        /// the start of each line.
        /// </summary>
        private static Regex _regIataMessage = new Regex(@"(?<IataMessage>(?:(?<MessageRecipientReference>(?<MessagePriority>\w{2})\s(?<RecipientAddress>\w{7}))(?:\s*[\r\n]))?(?:(?<MessageSenderReference>\.(?<SenderAddress>\w{7})\s(?<MessageDay>\d{2})(?<MessageTime>\d{4}))(?:\s*[\r\n]))?(?<MessageType>[A-Z]{3})(?:\s*[\r\n])^(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})(?<FlightNo>\d{1,4}[A-Z]?)/(?<FlightDay>\d{2})(?<FlightMonth>[A-Z]{3})(?<FlightYear>\d{2})?\s(?<FlightOrigin>[A-Z]{3})(?:\s+PART(?<PartNo>\d+))?(?:[\s\S\r\n]*?)(?:^-(?<FlightDestination>[A-Z]{3})(?<PaxCount>\d+)(?<FareClass>[A-Z]{1,3})(?:.*[\r\n])(?<Manifest>[\s\S]*?)(?<EndMessageIndicator>ENDPART\d+|END\k<MessageType>))+)", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.Multiline);
        #endregion

        #region Constructors
        public IataMessage()
        {
            _messageType = IataPassengerMessageType.Unknown;
            _totalParts = 0;
            _lastModified = DateTime.UtcNow;
            _flight = new IataMessageFlight();
            _messageParts = new List<IataMessagePart>();
        }

        /// <summary>
        /// Text with no match leaves the message empty, with TotalParts 0. Each match is parsed
        /// again by IataMessagePart, and its FormatException for an unrecognized type propagates
        /// out of this constructor.
        /// </summary>
        public IataMessage(string iataMessageText)
            : this()
        {
            foreach (Match match in ParseMessage(iataMessageText))
            {
                IataMessagePart messagePart = new IataMessagePart(match.Groups["IataMessage"].Value);
                AddMessagePart(messagePart);

                // If several matches carry the final marker, the last one processed sets
                // TotalParts.
                if (messagePart.IsFinalPart)
                    _totalParts = messagePart.PartNo;
            }
        }
        #endregion

        #region Methods
        public static MatchCollection ParseMessage(string iataMessageText)
        {
            return _regIataMessage.Matches(iataMessageText);
        }

        public void AddMessagePart(IataMessagePart messagePart)
        {
            MessageType = messagePart.MessageType;
            Flight = messagePart.Flight;

            MessageParts.Add(messagePart);
            // The list is re-sorted and replaced on every add. Duplicate part numbers are kept,
            // but they count only once towards IsComplete.
            MessageParts = MessageParts.OrderBy(x => x.PartNo).ToList<IataMessagePart>();
            LastModified = DateTime.UtcNow;
        }

        /// <summary>
        /// With the flag set, hyphens, apostrophes and spaces are removed. Without it, hyphens
        /// become spaces, apostrophes are removed and spaces stay, so "AB-C D'E" gives "ABCDE" or
        /// "AB C DE". The name must not be null.
        /// </summary>
        public static string NormalizeNameElement(string nameElement, bool isPassengerNameIataElement = true)
        {
            if (isPassengerNameIataElement)
            {
                nameElement = nameElement.Replace("-", "");
                nameElement = nameElement.Replace("'", "");
                nameElement = nameElement.Replace(" ", "");
            }
            else
            {
                nameElement = nameElement.Replace("-", " ");
                nameElement = nameElement.Replace("'", "");
            }
            return nameElement;
        }
        #endregion

        #region IataMessagePart Parse Methods
        /// <summary>
        /// Expects the day followed by a month abbreviation, such as "05MAR", and ignores anything
        /// after the fifth character. Any failure returns null, including input shorter than five
        /// characters, an unknown month or a day not valid in that month such as "30FEB".
        /// </summary>
        public static DateTime? ParseIataMessageDate(string iataMessageDate)
        {
            DateTime now = DateTime.Today;
            
            try
            {
                int nowMonth = now.Month;
                int nowYear = now.Year;

                int messageDay = iataMessageDate.Substring(0, 2).ToNullSafeInt(0);
                DateTime messageMonthDate = DateTime.ParseExact(iataMessageDate.Substring(2, 3), "MMM", CultureInfo.GetCultureInfo("en-US"));
                int messageMonth = messageMonthDate.Month;
                int messageYear;

                #region Year Reset
                // The year is taken from today but shifted across the year boundary. A January
                // date read in December goes to next year, and a December date read in January
                // goes to last year; all other months stay in the current year.
                if (nowMonth == 12 && messageMonth == 1)
                {
                    messageYear = nowYear + 1;
                }
                else if (nowMonth == 1 && messageMonth == 12)
                {
                    messageYear = nowYear - 1;
                }
                else
                {
                    messageYear = nowYear;
                }
                #endregion

                return new DateTime(messageYear, messageMonth, messageDay);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Properties
        [XmlAttribute("type")]
        public IataPassengerMessageType MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        [XmlAttribute("parts")]
        public byte TotalParts
        {
            get { return _totalParts; }
            set { _totalParts = value; }
        }

        [XmlAttribute("modified")]
        public DateTime LastModified
        {
            get { return _lastModified; }
            set { _lastModified = value; }
        }

        public IataMessageFlight Flight
        {
            get { return _flight; }
            set { _flight = value; }
        }

        [XmlArray("MessageParts")]
        [XmlArrayItem("MessagePart")]
        public List<IataMessagePart> MessageParts
        {
            get { return _messageParts; }
            set { _messageParts = value; }
        }

        public bool IsPartNoExists(byte partNo)
        {
            return MessageParts.Exists(x => x.PartNo == partNo);
        }

        public bool IsComplete
        {
            get
            {
                // The message is complete once the final part has been seen and the number of
                // distinct stored part numbers equals its part number. Until then TotalParts
                // stays 0 and the result is false.
                return (TotalParts > 0) && (TotalParts == MessageParts.Select(x => x.PartNo).Distinct().Count());
            }
        }

        public string CompleteIataMessageText
        {
            get
            {
                // Parts are joined with a blank line between them in list order. That is
                // part-number order only when the parts were added through AddMessagePart.
                return string.Join(Environment.NewLine + Environment.NewLine, MessageParts.Select(x => x.Text));
            }
        }
        #endregion

        #region Static Members
        public static char[] IATA_SPLIT_CHARS = new char[] { '/', ' ', '\t'};
        #endregion
    }
}
