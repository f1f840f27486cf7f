/*
 * Maps passenger-list EDIFACT messages to PaxlstType values and reads routing and flight details
 * out of raw message text. An instance only pairs a document name code with a document identifier;
 * all other members are static. GetDocumentCodeFromEdifact reads the BGM content and
 * GetPaxlstTypeByDocumentCode turns it into a PaxlstType. The recipient, carrier and itinerary
 * readers first choose a PAXLST or CUSRES pattern set from the UNG group header. The same code
 * table is held forward in GetPaxlstDocumentByPaxlstType, in reverse in
 * GetPaxlstTypeByDocumentCode and, with fewer entries, in GetPaxlstTypeByDocumentCodeAndID, so a
 * table change means editing each copy.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System;
using System.Security;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Holds a BGM document name code and its identifier. The identifier is empty when the type has
    /// none, for example "745" alone. Both backing fields belong to the serialized form.
    /// </summary>
    [Serializable]
    public class EdifactDocument
    {
        #region Constructor

        /// <summary>
        /// Leaves both values empty rather than null.
        /// </summary>
        public EdifactDocument()
        {
            DocumentNameCode = string.Empty;
            DocumentID = string.Empty;
        }
        /// <summary>
        /// Stores the arguments as given with no check, so null or unknown codes are kept.
        /// GetPaxlstTypeByDocumentCodeAndID later gives NotSet for them, except that a "655" name
        /// code still maps.
        /// </summary>
        public EdifactDocument(string documentNameCode, string documentID)
        {
            DocumentNameCode = documentNameCode;
            DocumentID = documentID;
        }
        /// <summary>
        /// For types that carry no identifier, such as "250", "745", "655", "132" and "312" in the
        /// table below.
        /// </summary>
        public EdifactDocument(string documentNameCode)
        {
            DocumentNameCode = documentNameCode;
            DocumentID = string.Empty;
        }
        /// <summary>
        /// Copies the pair from GetPaxlstDocumentByPaxlstType. For a type without an entry the
        /// lookup returns null, so nothing is assigned and both properties keep the empty values
        /// from their field initializers. This covers NotSet, ACKRES and
        /// CancelFlightsNotificationPax.
        /// </summary>
        public EdifactDocument(PaxlstType paxlstType)
        {
            // The lookup builds a new instance on each call, so this temporary is dropped once its
            // two strings are copied.
            EdifactDocument typeObject = GetPaxlstDocumentByPaxlstType(paxlstType);
            if (typeObject != null)
            {
                DocumentNameCode = typeObject.DocumentNameCode;
                DocumentID = typeObject.DocumentID;
            }
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// The initializer is what keeps the value empty when the PaxlstType constructor finds no
        /// table entry.
        /// </summary>
        private string _documentNameCode = string.Empty;
        /// <summary>
        /// The setter accepts any value, including null.
        /// </summary>
        public string DocumentNameCode
        {
            get { return _documentNameCode; }
            set { _documentNameCode = value; }
        }

        /// <summary>
        /// Empty means the document type has no identifier. The "745" branch of
        /// GetPaxlstTypeByDocumentCodeAndID depends on this to pick UpdateListPax.
        /// </summary>
        private string _documentID = string.Empty;
        public string DocumentID
        {
            get { return _documentID; }
            set { _documentID = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a reformatted copy of the text, split into or joined from lines according to the
        /// requested separator style. Null or empty input, NotSet, and any style value other than
        /// Single or Multiple come back unchanged.
        /// </summary>
        public static string NormalizeEdifactNewlines(string edifact, EdiEolSeparatorType newlineSeparatorType)
        {
            if (!string.IsNullOrEmpty(edifact))
            {
                // Validate for correct newline require for EDIFACT
                if (newlineSeparatorType == EdiEolSeparatorType.NotSet)
                {
                    // leave untouched
                    return edifact;
                }
                else if (newlineSeparatorType == EdiEolSeparatorType.Single)
                {
                    // Single: the text is joined onto one line through the shared
                    // RemoveNewLineCharacters extension.
                    edifact = edifact.RemoveNewLineCharacters();
                }
                else if (newlineSeparatorType == EdiEolSeparatorType.Multiple)
                {
                    // Multiple: segments are split only when the text already contains the
                    // platform newline, so single-line text is returned as it came in.
                    if (edifact.Contains(Environment.NewLine))
                    {
                        // Adds a carriage return and line feed after every apostrophe, the segment
                        // terminator. For example, "UNH+1'BGM+250'" becomes
                        // "UNH+1'\r\nBGM+250'\r\n". Line breaks already present are not removed
                        // first.
                        edifact = Regex.Replace(edifact, @"\'", "'\r\n");
                    }
                }
            }
            return edifact;
        }

        /// <summary>
        /// Parses edifact Message Type (eg "PAXLST", "CUSRES", "ACKRES")
        /// </summary>
        /// <param name="edifact"></param>
        /// <returns></returns>
        public static string GetDocumentCodeFromEdifact(string edifact)
        {
            // Returns the text between the first "BGM+" and the next apostrophe, so "BGM+745+CP'"
            // yields "745+CP", which is the key format GetPaxlstTypeByDocumentCode switches on.
            // The result is BGM content, not a message name, except for the "ACKRES" fallback.
            // Null input makes Regex.Match throw ArgumentNullException, and a match running past
            // two seconds throws RegexMatchTimeoutException.
            var documentCode = string.Empty;
            Match regMatch = null;
            regMatch = regMessageType.Match(edifact);
            if (regMatch.Success)
            {
                documentCode = regMatch.Groups["DocumentCode"].Value;
            }
            else
            {
                // Without a BGM match, the ACKRES interchange pattern is tried. Only its success
                // is used: the fixed string "ACKRES" is returned, not its DocumentCode group.
                regMatch = regAckresHeader.Match(edifact);
                if (regMatch.Success)
                {
                    documentCode = "ACKRES";
                }
            }

            // Empty when neither pattern matches.
            return documentCode;
        }

        /// <summary>
        /// Attempts to parse PaxlstType from an edifact message by inspecting the Type BGM+ segment.
        /// </summary>
        /// <param name="edifact"></param>
        /// <returns></returns>
        public static PaxlstType GetEdiDocumentTypeFromEdifact(string edifact)
        {
            // Stays NotSet for empty or unlisted BGM content, for example "250+ZZ".
            PaxlstType paxlstType = PaxlstType.NotSet;
            string documentCode = string.Empty;

            // The BGM pattern is case-insensitive, but the switch in GetPaxlstTypeByDocumentCode
            // compares exactly, so "250+c" gives NotSet.
            documentCode = GetDocumentCodeFromEdifact(edifact);
            if (!string.IsNullOrEmpty(documentCode))
            {
                paxlstType = GetPaxlstTypeByDocumentCode(documentCode);
            }

            return paxlstType;
        }

        /// <summary>
        /// offline parsing edifact to get PAXLST/CUSRES country code from UNB recipient
        /// </summary>
        /// <param name="edifact"></param>
        /// <returns></returns>
        public static string GetRecipientCountryCodeFromEdifact(string edifact)
        {
            // Chooses the header pattern from the UNG group header. Text containing both markers
            // is treated as PAXLST because that test runs first. Text with neither marker returns
            // empty before any regex runs. Null input throws NullReferenceException at Contains.
            bool isPaxlst;
            var messageRecipient = string.Empty;
            Match regMatch = null;

            if (edifact.Contains(@"UNG+PAXLST"))
            {
                isPaxlst = true;
            }
            else if (edifact.Contains(@"UNG+CUSRES"))
            {
                isPaxlst = false;
            }
            else
            {
                return string.Empty;
            }

            if (isPaxlst)
            {
                // The PAXLST header pattern also needs an interchange control reference after the
                // date and time. The CUSRES pattern does not capture one.
                regMatch = regPaxlstHeader.Match(edifact);
            }
            else
            {
                regMatch = regCusresHeader.Match(edifact);
            }
            // The header patterns expect UNB through BGM on one line. With a line break in between
            // there is no match, the recipient stays empty, and the lookup below then gives an
            // empty result.
            if (regMatch.Success)
            {
                messageRecipient = regMatch.Groups["MsgRecipient"].Value;
            }

            // For example, a UNB recipient "USCSAPIS:ZZ" is captured without its ":ZZ" qualifier
            // and maps to "USA".
            return GetPaxlstCountryCodeByMessageRecipient(messageRecipient);
        }

        /// <summary>
        /// Utility method to get the Carrier Code from a CUSRES/PAXLST message
        /// </summary>
        /// <param name="edifact"></param>
        /// <returns></returns>
        public static string GetCarrierCodeFromEdifact(string edifact)
        {
            // Uses the same PAXLST or CUSRES choice as the recipient reader, with the same empty
            // result when neither UNG marker is present.
            var carrierCode = string.Empty;

            bool isPaxlst;
            Match regMatch = null;

            if (edifact.Contains(@"UNG+PAXLST"))
            {
                isPaxlst = true;
            }
            else if (edifact.Contains(@"UNG+CUSRES"))
            {
                isPaxlst = false;
            }
            else
            {
                return string.Empty;
            }

            if (isPaxlst)
            {
                // PAXLST: the carrier code comes after "+++" in a TDT+20 or TDT+34 segment, so
                // "TDT+20+XY123+++XY'" gives "XY". A TDT segment without the "+++" part gives no
                // match here.
                regMatch = regPaxlstFlightNo.Match(edifact);
            }
            else
            {
                // CUSRES: the carrier code is the leading part of the RFF+AF reference. The letter
                // alternative is tried first, so "RFF+AF:XY1234'" gives "XY" and leaves "1234" for
                // the flight number group.
                regMatch = regCusresFlightNo.Match(edifact);
            }
            if (regMatch.Success)
            {
                carrierCode = regMatch.Groups["CarrierCode"].Value;
            }

            // Empty when the chosen pattern finds no match.
            return carrierCode;
        }

        /// <summary>
        /// Reads one run of TDT, origin LOC, DTM+189, destination LOC and DTM+232 into a new
        /// FlightItinerary. The five segments must come in that order, with only optional
        /// whitespace or line breaks between them. Returns null when no such run exists.
        /// </summary>
        public static FlightItinerary GetFlightItineraryFromPaxlstEdifact(string edifact)
        {
            FlightItinerary flightItinerary = null;

            var regMatch = regPaxlstFlightItinerary.Match(edifact);
            if (regMatch.Success)
            {
                string strCarrierCode = string.Empty;
                string strFlightNo = string.Empty;
                string strSTDDate = string.Empty;
                string strSTDTime = string.Empty;
                string strSTADate = string.Empty;
                string strSTATime = string.Empty;
                string strOriginIATA = string.Empty;
                string strDestinationIATA = string.Empty;

                // A group that did not take part yields an empty string, not null. So the carrier
                // check below sees empty when the TDT segment has no "+++" part.
                strCarrierCode = regMatch.Groups["CarrierCode"].ToString();
                strFlightNo = regMatch.Groups["FlightNo"].ToString();
                strSTDDate = regMatch.Groups["STDDate"].ToString();
                strSTDTime = regMatch.Groups["STDTime"].ToString();
                strSTADate = regMatch.Groups["STADate"].ToString();
                strSTATime = regMatch.Groups["STATime"].ToString();
                strOriginIATA = regMatch.Groups["Origin"].ToString();
                strDestinationIATA = regMatch.Groups["Destination"].ToString();

                flightItinerary = new FlightItinerary();

                // The DCS flight number may not always have a CarrierCode separated by '+' character, so must be determined via RegEx
                if (string.IsNullOrEmpty(strCarrierCode))
                {
                    // Takes the first element of the tuple from FlightSegment.ParseFullFlightNo as
                    // the carrier code. For "TDT+20+XY123'" the whole "XY123" is passed in.
                    strCarrierCode = FlightSegment.ParseFullFlightNo(strFlightNo).Item1;
                }

                flightItinerary.CarrierCode = strCarrierCode;
                // Removes every occurrence of the carrier code, so "XY123" with carrier "XY"
                // becomes "123". String.Replace throws ArgumentException for an empty code and
                // ArgumentNullException for null, so the carrier code must have a value by this
                // line.
                flightItinerary.FlightNo = strFlightNo.Replace(strCarrierCode, string.Empty);
                // The pattern splits ten digits before ":201" into a six-digit date and a
                // four-digit time, so "2403151430" becomes "240315" and "1430". The conversion
                // itself is done by Formatting.ParseEdifactDateTime.
                flightItinerary.ScheduledDepartureTime = Formatting.ParseEdifactDateTime(strSTDDate, strSTDTime);
                flightItinerary.ScheduledArrivalTime = Formatting.ParseEdifactDateTime(strSTADate, strSTATime);

                // Locations are kept exactly as captured, including any ':'-separated sub-elements
                // after the code.
                flightItinerary.OriginIATA = strOriginIATA;
                flightItinerary.DestinationIATA = strDestinationIATA;
            }

            return flightItinerary;
        }

        /// <summary>
        /// Reads the operating leg of a PNRGOV message: a TVL segment followed directly by an EQN
        /// segment. Only the departure date and time are set here; the arrival groups in the
        /// pattern are not used and ScheduledArrivalTime is not assigned. Returns null when no TVL
        /// segment is followed by EQN.
        /// </summary>
        public static FlightItinerary GetFlightItineraryFromPnrGovEdifact(string edifact)
        {
            FlightItinerary flightItinerary = null;

            // Line breaks are removed before matching, so the message is matched as one line.
            var regMatch = regPnrGovFlightItinerary.Match(edifact.RemoveNewLineCharacters());
            if (regMatch.Success)
            {
                // The departure time is built from the DDMMYY:HHMM fields of TVL. For
                // "TVL+150324:0930", day 15, month 3 and two-digit year 24 go in, and the year is
                // widened by the current culture calendar's two-digit-year rule. Seconds are fixed
                // at 0. Any day, month, hour or minute that DateTime rejects makes its constructor
                // throw ArgumentOutOfRangeException.
                flightItinerary = new FlightItinerary();

                // The carrier code here is two or three letters, letter-digit or digit-letter. The
                // flight number is one to four digits with an optional letter, as the PNRGOV
                // pattern allows.
                flightItinerary.CarrierCode = regMatch.Groups["CarrierCode"].ToString();
                flightItinerary.FlightNo = regMatch.Groups["FlightNo"].ToString();
                // From TORVODEX Shared Helpers.PopulateMultiParamList method.
                // Since edifact.GetValue<DateTime>(strFormat) logic from TORVODEX Shared Converters's DateTimeConverter is based on
                // edifactDateTimeNotationType = Edifact_TimeStamp08 with regex pattern = "^(?<Year>\\d{4})(?<Month>\\d{2})(?<Day>\\d{2})(?:(?<Hour>\\d{2})(?<Minute>\\d{2})(?:(?<Second>\\d{2}))?)?$"
                // Thus, regex pattern from regPnrGovFlightItinerary was not used with Edifact.GetValue<DateTime>(strFormat) logic. 
                flightItinerary.ScheduledDepartureTime = new DateTime(
                    System.Globalization.CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(regMatch.Groups["DepartureYear"].ToString().ToNullSafeInt()),
                    regMatch.Groups["DepartureMonth"].ToString().ToNullSafeInt(),
                    regMatch.Groups["DepartureDay"].ToString().ToNullSafeInt(),
                    regMatch.Groups["DepartureHour"].ToString().ToNullSafeInt(),
                    regMatch.Groups["DepartureMinute"].ToString().ToNullSafeInt(),
                    0);

                // Origin and destination are three letters each, matched case-insensitively.
                flightItinerary.OriginIATA = regMatch.Groups["Origin"].ToString();
                flightItinerary.DestinationIATA = regMatch.Groups["Destination"].ToString();
            }

            return flightItinerary;
        }

        /// <summary>
        /// Maps the UNB recipient identifier to a three-letter country code, or to the group value
        /// "CARICOM", using an exact, case-sensitive match. Several identifiers share "USA". Any
        /// other input, including empty or null, falls to the default and gives an empty string.
        /// </summary>
        public static string GetPaxlstCountryCodeByMessageRecipient(string messageRecipient)
        {
            switch (messageRecipient)
            {
                case "JRCCAPIS":
                    return "BHS";
                case "BERMUDAAPIS":
                    return "BMU";
                case "CBSAAPIS":
                    return "CAN";
                case "KYIMM":
                    return "CYM";
                case "CARICOMAPIS":
                    return "CARICOM";
                case "CNADAPIS":
                    return "CHN";
                case "COLAPIS":
                    return "COL";
                case "CRMEAPIS":
                    return "CRI";
                case "FIAPIS":
                    return "FIN";
                case "APIPNRFR":
                    return "FRA";
                case "BCSAPIS":
                    return "ITA";
                case "JMAPIS":
                    return "JAM";
                case "JPCSAPIS":
                    return "JPN";
                case "NZCSPROD":
                    return "NZL";
                case "PACSAPIS":
                    return "PAN";
                case "PESNM":
                    return "PER";
                case "PTSEFAPI":
                    return "PRT";
                case "ESDGP":
                    return "ESP";
                case "SWEAPI":
                    return "SWE";
                case "HDQCH2X":
                    return "CHE";
                case "TWNIA":
                    return "TWN";
                case "UKBAUS":
                    return "GBR";
                case "USCSAPIS":
                case "USADHS":
                // The asterisk is part of the identifier, not a wildcard.
                case "MCCL*TSA": //US DHS as well
                    return "USA";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Groups PaxlstType values into manifest kinds. Only the three "10" types give
        /// CrewManifest. The "336" types, CanpaxCrew among them, give PassengerManifest along with
        /// the "250" types. The "745" and "266" types and ReservationListAndRefusalReportPax give
        /// Combined, and DepartureQueryLoadConfirmationPax gives Cip. NoLoadListPax,
        /// CancelFlightsNotificationPax, ACKRES and NotSet reach the default.
        /// </summary>
        public static PaxlstPersonnelType GetPaxlstPersonnelTypeByPaxlstType(PaxlstType paxlstType)
        {
            switch (paxlstType)
            {
                // Crew
                case PaxlstType.RequestWithCrew:
                case PaxlstType.LoadingConfirmationCrew:
                case PaxlstType.UnloadingConfirmationCrew:
                    return PaxlstPersonnelType.CrewManifest;
                // Passenger/Group
                case PaxlstType.PaxCancel:
                case PaxlstType.CanpaxGroup:
                case PaxlstType.CanpaxCrew:
                    return PaxlstPersonnelType.PassengerManifest;
                // Passenger
                case PaxlstType.PaxRequest:
                case PaxlstType.PassengerRequestFlightInfo:
                case PaxlstType.PaxChange:
                case PaxlstType.PassengerChangesFlightInfo:
                case PaxlstType.MultipleFlightBookingPax:
                case PaxlstType.MultipleFlightBookingPaxFlightInfo:
                case PaxlstType.BookingListPax:
                case PaxlstType.UnloadingConfirmationPassenger:
                case PaxlstType.RequestChangesResponsePassenger:
                case PaxlstType.RequestChangesResponsePassengerFlightInfo:
                case PaxlstType.RequestCancellationResponsePassenger:
                case PaxlstType.RequestCancellationResponsePassengerFlightInfo:
                case PaxlstType.CipVoucherApplication:
                    return PaxlstPersonnelType.PassengerManifest;
                case PaxlstType.UpdateListPax:
                case PaxlstType.AcknowlegdementPax:
                case PaxlstType.DepartureQueryPax:
                case PaxlstType.BarCodeTagReadingPax:
                case PaxlstType.AcknowlegdementCrew:
                case PaxlstType.AcknowlegdementCrewFlightInfo:
                case PaxlstType.AcknowlegdementInteractive:
                case PaxlstType.DepartureQueryCrew:
                case PaxlstType.BarCodeTagReadingCrew:
                case PaxlstType.ReservationListAndRefusalReportPax:
                    return PaxlstPersonnelType.Combined;
                case PaxlstType.DepartureQueryLoadConfirmationPax:
                    return PaxlstPersonnelType.Cip;
                // UNDEFINED
                default:
                    return PaxlstPersonnelType.NotSet;
            }
        }

        /// <summary>
        /// Forward table from PaxlstType to BGM name code and identifier, with a new instance built
        /// on each call. PaxRequest and PassengerRequestFlightInfo share "250" with no identifier.
        /// "CLOB" appears under both "250" and "266", so an identifier alone does not pick one
        /// type.
        /// </summary>
        public static EdifactDocument GetPaxlstDocumentByPaxlstType(PaxlstType paxlstType)
        {
            switch (paxlstType)
            {
                case PaxlstType.RequestWithCrew:
                    return new EdifactDocument("10", "A");
                case PaxlstType.LoadingConfirmationCrew:
                    return new EdifactDocument("10", "C");
                case PaxlstType.UnloadingConfirmationCrew:
                    return new EdifactDocument("10", "D");

                case PaxlstType.PaxCancel:
                    return new EdifactDocument("336", "G");
                case PaxlstType.CanpaxGroup:
                    return new EdifactDocument("336", "I");
                case PaxlstType.CanpaxCrew:
                    return new EdifactDocument("336", "H");

                case PaxlstType.PaxRequest:
                    // This is the same pair as PassengerRequestFlightInfo below. Reading "250"
                    // back through GetPaxlstTypeByDocumentCode yields PaxRequest for both.
                    return new EdifactDocument("250");
                case PaxlstType.PassengerRequestFlightInfo:
                    return new EdifactDocument("250");
                case PaxlstType.PaxChange:
                    return new EdifactDocument("250", "C");
                case PaxlstType.PassengerChangesFlightInfo:
                    return new EdifactDocument("250", "CC");
                case PaxlstType.MultipleFlightBookingPax:
                    return new EdifactDocument("250", "B");
                case PaxlstType.MultipleFlightBookingPaxFlightInfo:
                    return new EdifactDocument("250", "BC");
                case PaxlstType.BookingListPax:
                    return new EdifactDocument("250", "A");
                case PaxlstType.UnloadingConfirmationPassenger:
                    return new EdifactDocument("250", "D");
                case PaxlstType.RequestChangesResponsePassenger:
                    return new EdifactDocument("250", "E");
                case PaxlstType.RequestChangesResponsePassengerFlightInfo:
                    return new EdifactDocument("250", "EC");
                case PaxlstType.RequestCancellationResponsePassenger:
                    return new EdifactDocument("250", "F");
                case PaxlstType.RequestCancellationResponsePassengerFlightInfo:
                    return new EdifactDocument("250", "FC");
                case PaxlstType.CipVoucherApplication:
                    return new EdifactDocument("250", "CLOB");

                case PaxlstType.UpdateListPax:
                    return new EdifactDocument("745");
                case PaxlstType.AcknowlegdementPax:
                    return new EdifactDocument("745", "CP");
                case PaxlstType.DepartureQueryPax:
                    return new EdifactDocument("745", "XR");
                case PaxlstType.BarCodeTagReadingPax:
                    return new EdifactDocument("745", "RP");

                case PaxlstType.AcknowlegdementCrew:
                    return new EdifactDocument("266", "CLNB");
                case PaxlstType.AcknowlegdementCrewFlightInfo:
                    return new EdifactDocument("266", "CLOB");
                case PaxlstType.AcknowlegdementInteractive:
                    return new EdifactDocument("266", "CL");
                case PaxlstType.DepartureQueryCrew:
                    return new EdifactDocument("266", "XF");
                case PaxlstType.BarCodeTagReadingCrew:
                    return new EdifactDocument("266", "CF");

                case PaxlstType.DepartureQueryLoadConfirmationPax:
                    return new EdifactDocument("655");
                case PaxlstType.NoLoadListPax:
                    return new EdifactDocument("132");
                case PaxlstType.ReservationListAndRefusalReportPax:
                    return new EdifactDocument("312");

                // Null for NotSet, ACKRES, CancelFlightsNotificationPax and any type not listed.
                // The PaxlstType constructor checks for this and then leaves its values empty.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reverse table keyed by BGM content as returned by GetDocumentCodeFromEdifact: the name
        /// code alone, or the name code and identifier joined by '+'. The comparison is exact and
        /// case-sensitive; unlisted or null codes give NotSet. "962" and "ACKRES" exist only in
        /// this direction, and PassengerRequestFlightInfo has no key here.
        /// </summary>
        public static PaxlstType GetPaxlstTypeByDocumentCode(string code)
        {
            switch (code)
            {
                case "745":
                    return PaxlstType.UpdateListPax;
                case "745+CP":
                    return PaxlstType.AcknowlegdementPax;
                case "745+XR":
                    return PaxlstType.DepartureQueryPax;
                case "745+RP":
                    return PaxlstType.BarCodeTagReadingPax;

                case "266+CLNB":
                    return PaxlstType.AcknowlegdementCrew;
                case "266+CLOB":
                    return PaxlstType.AcknowlegdementCrewFlightInfo;
                case "266+CL":
                    return PaxlstType.AcknowlegdementInteractive;
                case "266+XF":
                    return PaxlstType.DepartureQueryCrew;
                case "266+CF":
                    return PaxlstType.BarCodeTagReadingCrew;

                case "655":
                    return PaxlstType.DepartureQueryLoadConfirmationPax;
                case "250":
                    return PaxlstType.PaxRequest;
                case "250+C":
                    return PaxlstType.PaxChange;
                case "250+CC":
                    return PaxlstType.PassengerChangesFlightInfo;
                case "250+B":
                    return PaxlstType.MultipleFlightBookingPax;
                case "250+BC":
                    return PaxlstType.MultipleFlightBookingPaxFlightInfo;
                case "250+A":
                    return PaxlstType.BookingListPax;
                case "250+D":
                    return PaxlstType.UnloadingConfirmationPassenger;
                case "250+E":
                    return PaxlstType.RequestChangesResponsePassenger;
                case "250+EC":
                    return PaxlstType.RequestChangesResponsePassengerFlightInfo;
                case "250+F":
                    return PaxlstType.RequestCancellationResponsePassenger;
                case "250+FC":
                    return PaxlstType.RequestCancellationResponsePassengerFlightInfo;
                case "250+CLOB":
                    return PaxlstType.CipVoucherApplication;

                case "336+G":
                    return PaxlstType.PaxCancel;
                case "336+I":
                    return PaxlstType.CanpaxGroup;
                case "336+H":
                    return PaxlstType.CanpaxCrew;

                case "10+A":
                    return PaxlstType.RequestWithCrew;
                case "10+C":
                    return PaxlstType.LoadingConfirmationCrew;
                case "10+D":
                    return PaxlstType.UnloadingConfirmationCrew;

                case "132":
                    return PaxlstType.NoLoadListPax;
                case "312":
                    return PaxlstType.ReservationListAndRefusalReportPax;

                case "962":
                    return PaxlstType.CancelFlightsNotificationPax;

                case "ACKRES":
                    return PaxlstType.ACKRES;
                default:
                    return PaxlstType.NotSet;
            }
        }

        /// <summary>
        /// Same mapping as GetPaxlstTypeByDocumentCode, with the two parts passed separately and a
        /// smaller set of entries. "250" needs a listed identifier, so an empty one or "CLOB" gives
        /// NotSet. "745" with an empty identifier gives UpdateListPax, and "655" ignores the
        /// identifier. "132", "312", "962" and ACKRES are not handled. Null arguments match no case
        /// and give NotSet.
        /// </summary>
        public static PaxlstType GetPaxlstTypeByDocumentCodeAndID(string documentNameCode, string documentID)
        {
            PaxlstType paxlstType = PaxlstType.NotSet;
            switch (documentNameCode)
            {
                case "10":
                    // Each inner switch leaves the NotSet default in place for an identifier it
                    // does not list.
                    switch (documentID)
                    {
                        case "A":
                            paxlstType = PaxlstType.RequestWithCrew;
                            break;
                        case "C":
                            paxlstType = PaxlstType.LoadingConfirmationCrew;
                            break;
                        case "D":
                            paxlstType = PaxlstType.UnloadingConfirmationCrew;
                            break;
                    }
                    break;
                case "250":
                    switch (documentID)
                    {
                        case "C":
                            paxlstType = PaxlstType.PaxChange;
                            break;
                        case "CC":
                            paxlstType = PaxlstType.PassengerChangesFlightInfo;
                            break;
                        case "B":
                            paxlstType = PaxlstType.MultipleFlightBookingPax;
                            break;
                        case "BC":
                            paxlstType = PaxlstType.MultipleFlightBookingPaxFlightInfo;
                            break;
                        case "A":
                            paxlstType = PaxlstType.BookingListPax;
                            break;
                        case "D":
                            paxlstType = PaxlstType.UnloadingConfirmationPassenger;
                            break;
                        case "E":
                            paxlstType = PaxlstType.RequestChangesResponsePassenger;
                            break;
                        case "EC":
                            paxlstType = PaxlstType.RequestChangesResponsePassengerFlightInfo;
                            break;
                        case "F":
                            paxlstType = PaxlstType.RequestCancellationResponsePassenger;
                            break;
                        case "FC":
                            paxlstType = PaxlstType.RequestCancellationResponsePassengerFlightInfo;
                            break;
                    }
                    break;
                case "266":
                    switch (documentID)
                    {
                        case "CLNB":
                            paxlstType = PaxlstType.AcknowlegdementCrew;
                            break;
                        case "CLOB":
                            paxlstType = PaxlstType.AcknowlegdementCrewFlightInfo;
                            break;
                        case "CL":
                            paxlstType = PaxlstType.AcknowlegdementInteractive;
                            break;
                        case "XF":
                            paxlstType = PaxlstType.DepartureQueryCrew;
                            break;
                        case "CF":
                            paxlstType = PaxlstType.BarCodeTagReadingCrew;
                            break;
                    }
                    break;
                case "336":
                    switch (documentID)
                    {
                        case "G":
                            paxlstType = PaxlstType.PaxCancel;
                            break;
                        case "H":
                            paxlstType = PaxlstType.CanpaxCrew;
                            break;
                        case "I":
                            paxlstType = PaxlstType.CanpaxGroup;
                            break;
                    }
                    break;
                case "655":
                    paxlstType = PaxlstType.DepartureQueryLoadConfirmationPax;
                    break;
                case "745":
                    switch (documentID)
                    {
                        // An empty identifier, as set by the one-argument constructor, selects the
                        // plain "745" type.
                        case "":
                            paxlstType = PaxlstType.UpdateListPax;
                            break;
                        case "CP":
                            paxlstType = PaxlstType.AcknowlegdementPax;
                            break;
                        case "XR":
                            paxlstType = PaxlstType.DepartureQueryPax;
                            break;
                        case "RP":
                            paxlstType = PaxlstType.BarCodeTagReadingPax;
                            break;
                    }

                    break;
            }
            return paxlstType;
        }

        #endregion Methods

        #region Private Variables

        /// <summary>
        /// PAXLST interchange header after the "UNB+UNOA:4+" prefix. It captures sender and
        /// recipient, each without an optional two-character qualifier, then date and time split at
        /// the first ':', then the control reference. After that it skips greedily to the last BGM
        /// segment on the line, optionally followed by an RFF+TN transaction reference with a
        /// revision after ":::". Without Singleline, '.' stops at a line feed, so UNB through BGM
        /// must be on one line. Only MsgRecipient is read in this class.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regPaxlstHeader = new System.Text.RegularExpressions.Regex(@"UNB\+UNOA:4\+(?<SenderID>.+?)(?:\:\w{2})?\+(?<MsgRecipient>.*?)(?:\:\w{2})?\+(?<MsgDate>.*?):(?<MsgTime>.*?)\+(?<InterchangeControlRef>.*?)(?:\+.*'?)BGM\+(?<DocumentCode>.+?)(?:')(?:(?:RFF\+TN:)(?<TransactionID>.+?)(?:(?:\:\:\:)(?<TransactionRev>.+?))?(?:'))?", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));
        
        /// <summary>
        /// CUSRES variant of the header above, without the control-reference group. The text after
        /// the time up to BGM is skipped by the same greedy step.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regCusresHeader = new System.Text.RegularExpressions.Regex(@"UNB\+UNOA:4\+(?<SenderID>.+?)(?:\:\w{2})?\+(?<MsgRecipient>.*?)(?:\:\w{2})?\+(?<MsgDate>.*?):(?<MsgTime>.*?)(?:\+.*'?)BGM\+(?<DocumentCode>.+?)(?:')(?:(?:RFF\+TN:)(?<TransactionID>.+?)(?:(?:\:\:\:)(?<TransactionRev>.+?))?(?:'))?", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));
        
        /// <summary>
        /// ACKRES interchange: a "UNB+IATA:1+" header, then a UNH segment right after the header's
        /// apostrophe with message type ACKRES, then an MSG segment with numeric document and
        /// response codes, then any number of ERC segments. UNB through MSG must share one line.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regAckresHeader = new System.Text.RegularExpressions.Regex(@"UNB\+IATA:1\+(?<SenderID>.+?)\+(?<MsgRecipient>.*?)\+(?<MsgDate>.*?):(?<MsgTime>.*?)\+(?<InterchangeControlRef>.*?)(?:')UNH\+(?<MessageRefNo>.+?)\+ACKRES(?::.*'?)MSG\+:(?<DocumentCode>\d+)\+(?<ResponseCode>\d+)(?:')(?:(?:ERC\+)(?<ERC>.+?)(?:'))*", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// Lazy match from the first "BGM+" to the next apostrophe. The terminator itself is left
        /// out of the capture.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regMessageType = new System.Text.RegularExpressions.Regex(@"BGM\+(?<DocumentCode>.+?)(?:')", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// TDT with qualifier 20 or 34 and an optional "+++carrier" part, then LOC, DTM+189, LOC
        /// and DTM+232. Each date-time is six date digits and four time digits with ":201". LOC
        /// qualifiers 87, 92 and 125 are accepted in either position, so segment order alone
        /// decides origin and destination. Whitespace ending in a line break may follow each
        /// terminator.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regPaxlstFlightItinerary = new System.Text.RegularExpressions.Regex(@"TDT\+(?:20|34)\+(?<FlightNo>.+?)(?:\+\+\+(?<CarrierCode>.+?))?(?:')(?:\s*[\r\n])?LOC\+(?:87|92|125)\+(?<Origin>.+?)(?:')(?:\s*[\r\n])?DTM\+189\:(?<STDDate>\d{6})(?<STDTime>\d{4})(?:\:201)(?:')(?:\s*[\r\n])?LOC\+(?:87|92|125)\+(?<Destination>.+?)(?:')(?:\s*[\r\n])?DTM\+232\:(?<STADate>\d{6})(?<STATime>\d{4})(?:\:201)(?:')", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// The carrier code must follow "+++" and take one of four shapes: two or three letters,
        /// letter-digit with an optional letter, digit-letter, or three digits. IgnoreCase lets
        /// lowercase letters through. The flight number group is optional.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regPaxlstFlightNo = new System.Text.RegularExpressions.Regex(@"TDT\+(?:20|34)\+(?<FlightNo>.+?)?\+\+\+(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})(?:')", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// CUSRES itinerary: the RFF+AF carrier and flight number, then the DTM+189 and DTM+232
        /// date-times, then origin and destination LOC segments. Here the dates come before the
        /// locations, the reverse of the PAXLST order.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regCusresFlightItinerary = new System.Text.RegularExpressions.Regex(@"(?:RFF\+AF:)(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})(?<FlightNo>\d{1,4}[A-Z]?)?(?:')(?:DTM\+189:)(?<STDDate>\d{6})(?<STDTime>\d{4})(?:\:201)(?:')(?:\s*[\r\n])?(?:DTM\+232:)(?<STADate>\d{6})(?<STATime>\d{4})(?:\:201)(?:')(?:\s*[\r\n])?(?:LOC\+(?:87|92|125))\+(?<Origin>.+?)(?:')(?:\s*[\r\n])?(?:LOC\+(?:87|92|125))\+(?<Destination>.+?)(?:')(?:\s*[\r\n])?", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// Only the RFF+AF part of the pattern above. The flight number is one to four digits with
        /// an optional letter and may be missing.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regCusresFlightNo = new System.Text.RegularExpressions.Regex(@"(?:RFF\+AF:)(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})(?<FlightNo>\d{1,4}[A-Z]?)?(?:')", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

    /// <summary>
    /// PNRGOV leg: TVL with a DDMMYY:HHMM departure and an optional DDMMYY:HHMM arrival, one
    /// optional extra character, then three-letter origin and destination, carrier code and flight
    /// number. The carrier code has no three-digit form here. The match ends at an apostrophe
    /// followed by optional line breaks and EQN.
    /// </summary>
    public static System.Text.RegularExpressions.Regex regPnrGovFlightItinerary = new System.Text.RegularExpressions.Regex(
        @"(?<OperatingFlightItinerary>TVL\+(?<DepartureDate>(?<DepartureDay>\d{2})(?<DepartureMonth>\d{2})(?<DepartureYear>\d{2}))\:(?<DepartureTime>(?<DepartureHour>\d{2})(?<DepartureMinute>\d{2}))(?:\:(?<ArrivalDate>(?<ArrivalDay>\d{2})(?<ArrivalMonth>\d{2})(?<ArrivalYear>\d{2}))\:(?<ArrivalTime>(?<ArrivalHour>\d{2})(?<ArrivalMinute>\d{2})))?.?\+(?<Origin>[A-Z]{3})\+(?<Destination>[A-Z]{3})\+(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d|\d[A-Z])\+(?<FlightNo>\d{1,4}[A-Z]?))(?:'[\r\n]*?)EQN",
        System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, 
        TimeSpan.FromSeconds(2));

        /// <summary>
        /// Accepts only TDT qualifier 20. Flight number and carrier may be empty, and a LOC+91
        /// segment must follow the TDT directly with no line break.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regGatePassIssueLoc = new System.Text.RegularExpressions.Regex(@"TDT\+20\+(?<FlightNo>.*?)\+\+\+(?<CarrierCode>.*?)(?:')LOC\+(?:91)\+(?<Origin>.+?)(?:')", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// TDT+20 flight number and carrier code, both matched lazily and allowed to be empty.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regEmployeeCarrierCode = new System.Text.RegularExpressions.Regex(@"TDT\+20\+(?<FlightNo>.*?)\+\+\+(?<CarrierCode>.*?)(?:')", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// Traveller block starting at NAD. If the party text begins with ZZZ, the segment is
        /// consumed without names. Otherwise the qualifier must be FL, FM, DDU, DDT or COT,
        /// followed by "+++", last:first name, a middle name when another ':' follows, and any
        /// further '+' elements skipped. The lookbehind rejects an apostrophe preceded by '?', the
        /// EDIFACT release character. Optional gender, birth date, verified marker, up to 99 FTX
        /// and 4 LOC segments, nationality, references and up to two travel documents follow in
        /// fixed order.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regTraveler = new System.Text.RegularExpressions.Regex(@"NAD\+(?(?=ZZZ).*?(?:')|(?:(?:FL|FM|DDU|DDT|COT)\+\+\+(?<LastName>.+?):(?<FirstName>.+?)(?(:)(?:\:)(?<MiddleName>.+?))(?(\+)(?:.*?))(?<=[^\?])(?:')))(?:(?:ATT\+2\+\+)(?<Gender>.+?)(?:'))?(?:(?:DTM\+329:)(?<DOB>.+?)(?:'))?(?:(?:GEI\+4\+)(?<VerifiedID>ZZZ)(?:'))?(?:(?:FTX\+.+?)(?:')){0,99}(?:(?:LOC\+\d{2,3}\+)(?<Location>.+?)(?:')){0,4}(?:(?:NAT\+2\+)(?<Nationality>.+?)(?:'))?(?:(?:RFF\+AVF:)(?<AVF>.+?)(?:'))?(?:(?:RFF\+ABO:)(?<ABO>.+?)(?:'))?(?:(?:RFF\+AEA:)(?<RedressNo>.+?)(?:'))?(?:(?:RFF\+CR:)(?<KnownTravelerNo>.+?)(?:'))?(?<TravelDoc>(?:DOC\+)(?<TravelDocType>[A-Z]{1,3})(?:\:110:111\+)(?<TravelDocNo>\w+?)(?:')(?:DTM\+36:)(?<TravelDocExpiry>\d{6})(?:')(?:LOC\+91\+)(?<TravelDocIssue>D|[A-Z]{2,3})(?:')){0,2}", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// Travel document block on its own. It is DOC with a one- to three-letter type and
        /// ":110:111", a document number of word characters, a DTM+36 expiry of six digits, and a
        /// LOC+91 issuer given as 'D' or two or three letters.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regTravelDocument = new System.Text.RegularExpressions.Regex(@"(?<TravelDoc>(?:DOC\+)(?<TravelDocType>[A-Z]{1,3})(?:\:110:111\+)(?<TravelDocNo>\w+?)(?:')(?:DTM\+36:)(?<TravelDocExpiry>\d{6})(?:')(?:LOC\+91\+)(?<TravelDocIssue>D|[A-Z]{2,3})(?:'))", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));

        /// <summary>
        /// The GEI+4+ZZZ segment on its own, the same optional part used inside the traveller
        /// pattern.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regVerifiedIndicator = new System.Text.RegularExpressions.Regex(@"(?:(?:GEI\+4\+)(?<VerifiedID>ZZZ)(?:'))", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));
        /// <summary>
        /// CUSRES result: an ERP reference, optional RFF+AVF and RFF+ABO references in that order,
        /// a required ERC code, and optional FTX free text with a three-letter subject qualifier.
        /// </summary>
        public static System.Text.RegularExpressions.Regex regCusresResults = new System.Text.RegularExpressions.Regex(@"ERP\+(?<ERP>.+?)(?:')(?:(?:RFF\+AVF:)(?<AVF>.+?)(?:'))?(?:(?:RFF\+ABO:)(?<ABO>.+?)(?:'))?ERC\+(?<ERC>.+?)(?:')(?:(?:FTX\+[A-Z]{3}\+\+\+)(?<FTX>.+?)(?:'))?", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, TimeSpan.FromSeconds(2));
        #endregion Private Variables

    }
}
