/*
 * Builds the text elements of an IATA baggage message for one flight, either for a passenger and
 * their bags or for one miscellaneous bag. A constructor stores the message type, the source and
 * status indicators and an optional carrier code override, then InitializeElements calls the Build
 * methods once and appends each result to its own StringBuilder. The Build methods read the stored
 * indicators through the properties, so those fields must be set before InitializeElements runs.
 * Callers read the finished elements through the trimmed string properties and use the Has flags
 * to skip elements that came out empty.
 */
using System;
using System.Text;
using System.Globalization;
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class IataBaggageElements
    {
        #region Private Members
        private IataBaggageMessageType _messageType;
        private BagSourceIndicator _sourceIndicator;
        private BagStatusIndicator _statusIndicator;
        /// <summary>
        /// When null or empty, the flight elements built from the segment use the segment's own
        /// carrier code; any other value replaces it there, but not in the transfer branches that
        /// describe a passenger's onward flights.
        /// </summary>
        private string _messageCarrierCode = string.Empty;
        /// <summary>
        /// Each of these builders receives one AppendLine at most, so it holds a single element, or
        /// a multi-line tag group, plus a trailing newline that the properties trim away.
        /// </summary>
        private StringBuilder _versionElement = new StringBuilder();
        private StringBuilder _outboundFlightElement = new StringBuilder();
        private StringBuilder _inboundFlightElement = new StringBuilder();
        private StringBuilder _onwardFlightElement = new StringBuilder();
        private StringBuilder _baggageTagElements = new StringBuilder();
        #endregion

        #region Constructors and Initialize Method
        /// <summary>
        /// For Passenger/Passenger Manifest, Boarding passenger, Excess Baggage, Baggage Reconciliation
        /// and SITA Transportation Document (STD) messages
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="statusIndicator"></param>
        /// <param name="flightSegment"></param>
        /// <param name="passenger"></param>
        /// <param name="messageCarrierCode"></param>
		public IataBaggageElements(IataBaggageMessageType messageType, BagSourceIndicator sourceIndicator,
            BagStatusIndicator statusIndicator, FlightSegment flightSegment, Passenger passenger, string messageCarrierCode)
        {
            _messageType = messageType;
            _sourceIndicator = sourceIndicator;
            _statusIndicator = statusIndicator;
            _messageCarrierCode = messageCarrierCode;

            // The indicators must be assigned before this call, because every Build method run
            // from InitializeElements reads them.
            InitializeElements(flightSegment, passenger);
        }

        public IataBaggageElements(IataBaggageMessageType messageType, BagSourceIndicator sourceIndicator,
            BagStatusIndicator statusIndicator, FlightSegment flightSegment, Bag miscellaneousBag, string messageCarrierCode)
        {
            _messageType = messageType;
            _sourceIndicator = sourceIndicator;
            _statusIndicator = statusIndicator;
            _messageCarrierCode = messageCarrierCode;

            InitializeElements(flightSegment, miscellaneousBag);
        }

        /// <summary>
        /// Every Build result is appended, even an empty one; the properties' Trim and the Has
        /// flags are what detect an element that produced nothing.
        /// </summary>
        private void InitializeElements(FlightSegment flightSegment, Passenger passenger)
        {
            _versionElement.AppendLine(BuildVersionElement(flightSegment.OriginIATA, flightSegment.DestinationIATA));
            _outboundFlightElement.AppendLine(BuildOutboundFlightElement(flightSegment, passenger));
            _inboundFlightElement.AppendLine(BuildInboundFlightElement(flightSegment, passenger));
            _onwardFlightElement.AppendLine(BuildOnwardFlightElement(flightSegment, passenger));
            _baggageTagElements.AppendLine(BuildBaggageTagElements(flightSegment, passenger));
        }

        /// <summary>
        /// This path never touches _onwardFlightElement, so OnwardFlightElement is empty and
        /// HasOnwardFlightElement is false. It uses the overloads without a passenger, so no fare
        /// class is added to the flight elements.
        /// </summary>
        private void InitializeElements(FlightSegment flightSegment, Bag miscellaneousBag)
        {
            _versionElement.AppendLine(BuildVersionElement(flightSegment.OriginIATA, flightSegment.DestinationIATA));
            _outboundFlightElement.AppendLine(BuildOutboundFlightElement(flightSegment));
            _inboundFlightElement.AppendLine(BuildInboundFlightElement(flightSegment));
            _baggageTagElements.AppendLine(BuildBaggageTagElement(miscellaneousBag));
        }
        #endregion

        #region Properties
        public BagSourceIndicator SourceIndicator
        {
            get { return _sourceIndicator; }
        }

        public BagStatusIndicator StatusIndicator
        {
            get { return _statusIndicator; }
        }

        public string MessageCarrierCode
        {
            get { return _messageCarrierCode; }
        }

        public string VersionElement
        {
            // Trim removes the newline that AppendLine added. When BuildVersionElement returned an
            // empty string, the builder holds only that newline, so this yields an empty string
            // and HasVersionElement is false.
            get { return _versionElement.ToString().Trim(); }
        }

        public bool HasVersionElement
        {
            get { return !string.IsNullOrEmpty(VersionElement); }
        }

        public string OutboundFlightElement
        {
            get { return _outboundFlightElement.ToString().Trim(); }
        }

        public bool HasOutboundFlightElement
        {
            get { return !string.IsNullOrEmpty(OutboundFlightElement); }
        }

        public string InboundFlightElement
        {
            get { return _inboundFlightElement.ToString().Trim(); }
        }

        public bool HasInboundFlightElement
        {
            get { return !string.IsNullOrEmpty(InboundFlightElement); }
        }

        public string OnwardFlightElement
        {
            get { return _onwardFlightElement.ToString().Trim(); }
        }

        public bool HasOnwardFlightElement
        {
            get { return !string.IsNullOrEmpty(OnwardFlightElement); }
        }

        public string BaggageTagElements
        {
            get { return _baggageTagElements.ToString().Trim(); }
        }

        public bool HasBaggageTagElements
        {
            get { return !string.IsNullOrEmpty(BaggageTagElements); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The source indicator picks both the prefix and the airport. Check-in uses the origin,
        /// passport control and transfer use the destination, and reclaim has no airport. Any other
        /// indicator gives an empty string. For example, Checkin with origin "ABC" gives
        /// ".V/1LABC".
        /// </summary>
        protected internal string BuildVersionElement(string origin, string destination)
        {
            if (SourceIndicator == BagSourceIndicator.Checkin)
                return string.Format(".V/1L{0}", origin);
            if (SourceIndicator == BagSourceIndicator.PassportControl)
                return string.Format(".V/1X{0}", destination);
            if (SourceIndicator == BagSourceIndicator.Transfer)
                return string.Format(".V/1T{0}", destination);
            if (SourceIndicator == BagSourceIndicator.Reclaim)
                return string.Format(".V/1R{0}", string.Empty);
            return string.Empty;
        }

        /// <summary>
        /// For a transfer whose first onward flight passes IsValidItinerary, the element describes
        /// that onward flight with its own carrier code and ignores both the override and the fare
        /// class. Otherwise it describes the segment, and on a progressive flight the passenger's
        /// destination, when set, replaces the segment destination.
        /// </summary>
        protected internal string BuildOutboundFlightElement(FlightSegment flightSegment, Passenger passenger)
        {
            if (SourceIndicator == BagSourceIndicator.Transfer && passenger.OntoFlight1.IsValidItinerary())
                return string.Format(CultureInfo.GetCultureInfo("en-US"), ".F/{0}{1}/{2:ddMMM}/{3}",
                        passenger.OntoFlight1.CarrierCode,
                        passenger.OntoFlight1.FlightNo,
                        passenger.OntoFlight1.ScheduledDepartureTime,
                        passenger.OntoFlight1.DestinationIATA);

            // Worked example: with an empty override, carrier "XX", flight "123", departure on 5
            // March, destination "DEF" and fare class "YB", the result is ".F/XX123/05Mar/DEF/Y".
            // Only the first letter of the fare class is kept, and ddMMM is formatted with en-US
            // month abbreviations.
            return string.Format(CultureInfo.GetCultureInfo("en-US"), ".F/{0}{1}/{2:ddMMM}/{3}{4}",
                    string.IsNullOrEmpty(MessageCarrierCode) ? flightSegment.CarrierCode : MessageCarrierCode,
                    flightSegment.FlightNo,
                    flightSegment.ScheduledDepartureTime,
                    flightSegment.IsProgressiveFlight && !string.IsNullOrEmpty(passenger.Destination) ? passenger.Destination : flightSegment.DestinationIATA,
                    !string.IsNullOrEmpty(passenger.FareClass) ? string.Format("/{0}", passenger.FareClass.Substring(0, 1)) : string.Empty);
        }

        protected internal string BuildOutboundFlightElement(FlightSegment flightSegment)
        {
            return string.Format(CultureInfo.GetCultureInfo("en-US"), ".F/{0}{1}/{2:ddMMM}/{3}",
                string.IsNullOrEmpty(MessageCarrierCode) ? flightSegment.CarrierCode : MessageCarrierCode,
                flightSegment.FlightNo,
                flightSegment.ScheduledDepartureTime,
                flightSegment.DestinationIATA);
        }

        /// <summary>
        /// Same layout as the outbound element, but with the .I prefix and the segment origin in
        /// place of the destination.
        /// </summary>
        protected internal string BuildInboundFlightElement(FlightSegment flightSegment, Passenger passenger)
        {
            return string.Format(CultureInfo.GetCultureInfo("en-US"), ".I/{0}{1}/{2:ddMMM}/{3}{4}",
                string.IsNullOrEmpty(MessageCarrierCode) ? flightSegment.CarrierCode : MessageCarrierCode,
                flightSegment.FlightNo,
                flightSegment.ScheduledDepartureTime,
                flightSegment.OriginIATA,
                 !string.IsNullOrEmpty(passenger.FareClass) ? string.Format("/{0}", passenger.FareClass.Substring(0, 1)) : string.Empty);
        }

        protected internal string BuildInboundFlightElement(FlightSegment flightSegment)
        {
            return string.Format(CultureInfo.GetCultureInfo("en-US"), ".I/{0}{1}/{2:ddMMM}/{3}",
                string.IsNullOrEmpty(MessageCarrierCode) ? flightSegment.CarrierCode : MessageCarrierCode,
                flightSegment.FlightNo,
                flightSegment.ScheduledDepartureTime,
                flightSegment.OriginIATA);
        }

        /// <summary>
        /// For transfers this mirrors BuildOutboundFlightElement using the second onward flight.
        /// Otherwise it repeats the segment's carrier, flight, date and destination under the .O
        /// prefix.
        /// </summary>
        protected internal string BuildOnwardFlightElement(FlightSegment flightSegment, Passenger passenger)
        {
            if (SourceIndicator == BagSourceIndicator.Transfer && passenger.OntoFlight2.IsValidItinerary())
                return string.Format(CultureInfo.GetCultureInfo("en-US"), ".O/{0}{1}/{2:ddMMM}/{3}",
                    passenger.OntoFlight2.CarrierCode,
                    passenger.OntoFlight2.FlightNo,
                    passenger.OntoFlight2.ScheduledDepartureTime,
                    passenger.OntoFlight2.DestinationIATA);

            return string.Format(CultureInfo.GetCultureInfo("en-US"), ".O/{0}{1}/{2:ddMMM}/{3}{4}",
                string.IsNullOrEmpty(MessageCarrierCode) ? flightSegment.CarrierCode : MessageCarrierCode,
                flightSegment.FlightNo,
                flightSegment.ScheduledDepartureTime,
                flightSegment.DestinationIATA,
                 !string.IsNullOrEmpty(passenger.FareClass) ? string.Format("/{0}", passenger.FareClass.Substring(0, 1)) : string.Empty);
        }

        /// <summary>
        /// Writes one group of lines per qualifying bag and joins all groups into one string, which
        /// InitializeElements stores as a single multi-line element.
        /// </summary>
        protected internal string BuildBaggageTagElements(FlightSegment flightSegment, Passenger passenger)
        {
            Bags bags = null;
            StringBuilder baggageTagElements = new StringBuilder();
            
            string checkInLocationElement = string.Empty;
            string reconciliationDataElement = string.Empty;
            string passengerNameElement = string.Empty;
            string pnrElement = string.Empty;
            string baggageExceptionElement = string.Empty;

            // Only baggage reconciliation messages narrow the bag list, using the status indicator
            // and whether the passenger is deleted; every other message type walks all of the
            // passenger's bags.
            if (_messageType == IataBaggageMessageType.BaggageReconciliation)
                bags = passenger.Bags.GetBsmRequiredBags(StatusIndicator, passenger.IsDeleted);
            else
                bags = passenger.Bags;

            foreach (Bag bag in bags)
            {
                //Excess Baggage, Baggage Reconciliation and STD messages should only produce printed bags
                if (bag.IsPrinted && !string.IsNullOrEmpty(bag.BagTagLicensePlateNo))
                {
                    // Each group starts with the .N line: the licence plate number followed by the
                    // literal "001".
                    baggageTagElements.AppendLine(string.Format(".N/{0}001", bag.BagTagLicensePlateNo));

                    // Elements that come back empty or whitespace-only are left out. The .S and .L
                    // results are never empty, so every group keeps at least the .N, .S and .L
                    // lines.
                    checkInLocationElement = BuildCheckInLocationElement();
                    if (!string.IsNullOrEmpty(checkInLocationElement.Trim()))
                        baggageTagElements.AppendLine(checkInLocationElement.Trim());

                    reconciliationDataElement = BuildReconciliationDataElement(passenger, bag.IsActivated);
                    if (!string.IsNullOrEmpty(reconciliationDataElement.Trim()))
                        baggageTagElements.AppendLine(reconciliationDataElement.Trim());

                    passengerNameElement = BuildPassengerNameElement(passenger.LastName, passenger.FirstName);
                    if (!string.IsNullOrEmpty(passengerNameElement.Trim()))
                        baggageTagElements.AppendLine(passengerNameElement.Trim());

                    // The .L line is always written, even for an empty PNR, because the ".L/"
                    // prefix makes the result non-empty.
                    pnrElement = BuildPnrElement(passenger);
                    if (!string.IsNullOrEmpty(pnrElement.Trim()))
                        baggageTagElements.AppendLine(pnrElement.Trim());

                    baggageExceptionElement = BuildBaggageExceptionElement(bag);
                    if (!string.IsNullOrEmpty(baggageExceptionElement.Trim()))
                        baggageTagElements.AppendLine(baggageExceptionElement.Trim());
                }
            }

            // Trim drops the newline after the last group. With no printed bag that has a plate
            // number, the result is empty and HasBaggageTagElements is false.
            return baggageTagElements.ToString().Trim();
        }

        /// <summary>
        /// Single-bag counterpart of BuildBaggageTagElements. It applies the same printed and
        /// plate-number test, takes the name from the bag, uses the fixed reconciliation data and
        /// writes no check-in location or PNR line.
        /// </summary>
        protected internal string BuildBaggageTagElement(Bag miscelleneousBag)
        {
            StringBuilder baggageTagElements = new StringBuilder();

            string reconciliationDataElement = string.Empty;
            string passengerNameElement = string.Empty;
            string baggageExceptionElement = string.Empty;

            if (miscelleneousBag.IsPrinted && !string.IsNullOrEmpty(miscelleneousBag.BagTagLicensePlateNo))
            {
                baggageTagElements.AppendLine(string.Format(".N/{0}001", miscelleneousBag.BagTagLicensePlateNo));

                reconciliationDataElement = BuildReconciliationDataElement();
                if (!string.IsNullOrEmpty(reconciliationDataElement.Trim()))
                    baggageTagElements.AppendLine(reconciliationDataElement.Trim());

                passengerNameElement = BuildPassengerNameElement(miscelleneousBag.LastName, miscelleneousBag.FirstName);
                if (!string.IsNullOrEmpty(passengerNameElement.Trim()))
                    baggageTagElements.AppendLine(passengerNameElement.Trim());

                baggageExceptionElement = BuildBaggageExceptionElement(miscelleneousBag);
                if (!string.IsNullOrEmpty(baggageExceptionElement.Trim()))
                    baggageTagElements.AppendLine(baggageExceptionElement.Trim());
            }

            return baggageTagElements.ToString().Trim();
        }

        protected internal string BuildCheckInLocationElement()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns ".S/N" alone for the non-baggage status; any other status produces eight
        /// slash-separated fields.
        /// </summary>
        protected internal string BuildReconciliationDataElement(Passenger passenger, bool? isActiveBagTag)
        {
            if (StatusIndicator == BagStatusIndicator.NonBaggageMessage)
                return ".S/N";

            // Example: with SeqNo 7, SecurityNo "5" and an activated bag, fields four, five and
            // eight are "007", "005" and "A", and the always-empty sixth field shows as "//".
            // PadLeft never truncates, so SeqNo 1234 stays "1234". A null activation flag leaves
            // the last field empty.
            return string.Format(".S/{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}",
                "Y", //Bag Tag has checked-in                                                                                              
                passenger.Seat, //Passenger's seat                                                                                           
                passenger.IataPassengerStatus, //Passenger's Status                                                                                      
                passenger.SeqNo.ToString().PadLeft(3, '0'), //Passenger's Check-In Sequence Number i.e. passenger TG.                                    
                !string.IsNullOrEmpty(passenger.SecurityNo) ? passenger.SecurityNo.PadLeft(3, '0') : string.Empty,//Security Number
                string.Empty, //currency
                "Y", //Passenger Checked in Date
                isActiveBagTag.HasValue ? (isActiveBagTag.Value ? "A" : "I") : string.Empty); //Bag is Activated
        }

        /// <summary>
        /// Used for miscellaneous bags, which carry no seat, status, sequence or security number.
        /// It keeps the same eight-field layout with only the first, seventh and eighth fields set,
        /// and the bag always reported as activated.
        /// </summary>
        protected internal string BuildReconciliationDataElement()
        {
            if (StatusIndicator == BagStatusIndicator.NonBaggageMessage)
                return ".S/N";

            return ".S/Y//////Y/A";
        }

        protected internal string BuildBaggagePiecesAndWeightElement(WeightUnit weightUnits, int pieces, decimal weight)
        {
            if (pieces > 0 && weight > 0)
                return string.Format(".W/{0}/{1}/{2}", weightUnits == WeightUnit.Kgs ? "K" : "L", pieces, Math.Ceiling(weight));
            if (pieces > 0)
                return string.Format(".W/P/{0}", pieces);

            return string.Empty;
        }

        /// <summary>
        /// Both names must be non-empty or the element is dropped. Each name is normalized with the
        /// passenger-name rule, which removes hyphens, apostrophes and spaces, so a last name "AB-C
        /// D'E" becomes "ABCDE".
        /// </summary>
        protected internal string BuildPassengerNameElement(string lastName, string firstName)
        {
            if (!string.IsNullOrEmpty(lastName) && !string.IsNullOrEmpty(firstName))
                return string.Format(".P/{0}/{1}", IataMessage.NormalizeNameElement(lastName, true), IataMessage.NormalizeNameElement(firstName, true));

            return string.Empty;
        }

        protected internal string BuildGroundTransportElement()
        {
            return string.Empty;
        }

        protected internal string BuildFreqTravelerElement(Passenger passenger)
        {
            return string.Format(".Y/{0}", passenger.FreqFlyerDetails);
        }

        protected internal string BuildGroupNameElement(Passenger passenger)
        {
            return string.Empty;
        }

        protected internal string BuildPnrElement(Passenger passenger)
        {
            return string.Format(".L/{0}", passenger.PNR);
        }

        protected internal string BuildBaggageTagPrinterElement()
        {
            return string.Empty;
        }

        protected internal string BuildDefaultMessagePrinterElement()
        {
            return string.Empty;
        }

        /// <summary>
        /// The first matching rule wins, and owner type is checked before the gate-check flag. A
        /// gate-checked crew bag therefore gets ".E/CREW", and a bag matching no rule gets no
        /// exception line.
        /// </summary>
        protected internal string BuildBaggageExceptionElement(Bag bag)
        {
            if (bag.OwnerType == BagOwnerType.TLBTemporaryBag)
                return ".E/RUSH";
            if (bag.OwnerType == BagOwnerType.Crew || bag.OwnerType == BagOwnerType.CrewBaggageAccompanying)
                return ".E/CREW";
            if (bag.OwnerType == BagOwnerType.MailSack)
                return ".E/MAIL";
            if (bag.IsGateCheck)
                return ".E/GATE";
            return string.Empty;
        }

        protected internal string BuildInternalAirlineDataElement()
        {
            return string.Empty;
        }

        protected internal string BuildBaggageSecurityScreeningElement()
        {
            return string.Empty;
        }
        #endregion
    }
}
