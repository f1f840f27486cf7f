/*
 * Represents one scheduled flight segment with its carrier, flight number, route airports, local
 * schedule times and attached PNRs, and registers regex validation rules with BaseObject.
 * Scheduled times are kept as local wall-clock values; the UTC properties convert them with the
 * time zone of the loaded origin or destination airport and yield null when that is impossible.
 * PnrGov readiness combines the resolved Carrier with the PNR collection's own checks, and
 * GetPnrGovMessagingValidationErrors reports the same conditions as text. ParseFullFlightNo splits
 * the combined form that FullFlightNo produces.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class Flight : BaseObject
    {
        #region Flight members

        private Guid _id;
        private Guid _dcsFlightSegmentID;
        private string _carrierCode;
        private Carrier _carrier;
        private string _flightNo;
        private string _origin;
        private Airport _originAirport;
        private string _destination;
        private Airport _destinationAirport;
        private DateTime? _scheduledDepartureTime;
        private DateTime? _scheduledArrivalTime;
        private bool _hasDcsData;
        private bool _isOutboundPnrSent;
        private bool _isInboundPnrSent;
        private bool _isAckValidationAlert;
        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;
        private PNRs _pnrs;

        #endregion

        /// <summary>
        /// _pnrs starts as an empty collection, so PNRs is non-null but HasPNRs is false.
        /// </summary>
        public Flight() : base()
        {
            _id = Guid.Empty;
            _dcsFlightSegmentID = Guid.Empty;
            _carrierCode = string.Empty;
            _carrier = null;
            _flightNo = string.Empty;
            _origin = string.Empty;
            _originAirport = null;
            _destination = string.Empty;
            _destinationAirport = null;
            _scheduledDepartureTime = null;
            _scheduledArrivalTime = null;
            _hasDcsData = false;
            _isOutboundPnrSent = false;
            _isInboundPnrSent = false;
            _isAckValidationAlert = false;
            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
            _pnrs = new PNRs();
        }

        /// <summary>
        /// Runs the default constructor first, then writes fields directly, so these values skip
        /// FormatString and ParseDate and are stored as passed.
        /// </summary>
        public Flight(string carrierCode, string flightNo, string origin, string destination, DateTime? departureTime, DateTime? arrivalTime) : this()
        {
            _carrierCode = carrierCode;
            _flightNo = flightNo;
            _origin = origin;
            _destination = destination;
            _scheduledDepartureTime = departureTime;
            _scheduledArrivalTime = arrivalTime;
        }

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("CarrierCode", "Carrier is required", IsValidCarrier));
            rules.Add(new SimpleValidationRule("FlightNo", "Flight No is invalid", IsValidFlightNo));
            rules.Add(new SimpleValidationRule("Origin", "Origin is required", IsValidOrigin));
            rules.Add(new SimpleValidationRule("Destination", "Destination is required", IsValidDestination));
            rules.Add(new SimpleValidationRule("ScheduledDepartureTime", "Scheduled Date/Time of Departure is required", IsValidScheduledDepartureTime));
            rules.Add(new SimpleValidationRule("ScheduledArrivalTime", "Scheduled Date/Time of Arrival is required", IsValidScheduledArrivalTime));
            return rules;
        }

        #region Flight methods

        public bool IsValidCarrier()
        {
            // Accepts two or three letters, letter-digit with an optional letter, digit-letter, or
            // three digits: "AB", "A1", "A1B", "1A" and "123" pass, while "12" and "A12" fail.
            return Regex.IsMatch(_carrierCode, "^([A-Z]{2,3}|[A-Z]\\d[A-Z]?|\\d[A-Z]|\\d{3})$");
        }

        public bool IsValidFlightNo()
        {
            // One to four digits plus an optional letter: "123A" passes, "12345" fails.
            return Regex.IsMatch(_flightNo, "^(\\d{1,4}[A-Z]?)$");
        }

        public bool IsValidOrigin()
        {
            // Exactly three uppercase letters; the destination check below is the same.
            return Regex.IsMatch(_origin, "^([A-Z]{3})$");
        }

        public bool IsValidDestination()
        {
            return Regex.IsMatch(_destination, "^([A-Z]{3})$");
        }

        public bool IsValidScheduledDepartureTime()
        {
            return _scheduledDepartureTime.HasValue;
        }

        public bool IsValidScheduledArrivalTime()
        {
            return _scheduledArrivalTime.HasValue;
        }

        // Checks whether the flight has a carrier and PNRs that are ready for PnrGov messaging
        public bool IsValidForPnrGovMessaging()
        {
            // HasPNRs is checked first, so PNRs.IsValidForPnrGovMessaging is never called on a
            // null collection.
            return Carrier != null && HasPNRs && PNRs.IsValidForPnrGovMessaging();
        }

        #endregion

        #region Flight Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public Guid DcsFlightSegmentID
        {
            get { return _dcsFlightSegmentID; }
            set { ChangeProperty(nameof(DcsFlightSegmentID), ref _dcsFlightSegmentID, value); }
        }

        /// <summary>
        /// Derived only from whether a DCS segment ID has been set.
        /// </summary>
        public bool HasDcsData => _dcsFlightSegmentID != Guid.Empty;

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty(nameof(CarrierCode), ref _carrierCode, FormatString(value, true, 3)); }
        }

        public Carrier Carrier
        {
            get { return _carrier; }
            set { _carrier = value; }
        }

        public string FlightNo
        {
            get { return _flightNo; }
            set { ChangeProperty(nameof(FlightNo), ref _flightNo, FormatString(value, true, 6)); }
        }

        /// <summary>
        /// Carrier code and number joined with no separator, e.g. "AB" and "123" give "AB123".
        /// </summary>
        public string FullFlightNo
        {
            get { return $"{CarrierCode}{FlightNo}"; }
        }

        public string Origin
        {
            get { return _origin; }
            set { ChangeProperty(nameof(Origin), ref _origin, FormatString(value, true, 3)); }
        }

        public Airport OriginAirport
        {
            get { return _originAirport; }
            set { _originAirport = value; }
        }

        public string Destination
        {
            get { return _destination; }
            set { ChangeProperty(nameof(Destination), ref _destination, FormatString(value, true, 3)); }
        }

        public Airport DestinationAirport
        {
            get { return _destinationAirport; }
            set { _destinationAirport = value; }
        }

        public bool IsDomesticFlightRouting
        {
            get
            {
                // False when either airport is not loaded; otherwise the country codes are
                // compared ignoring case.
                return _originAirport != null && _destinationAirport != null && _originAirport.CountryCode.Equals(_destinationAirport.CountryCode, StringComparison.OrdinalIgnoreCase);
            }
        }

        public DateTime? ScheduledDepartureTime
        {
            get { return _scheduledDepartureTime; }
            // The value passes through Formatting.ParseDate with DateTimeline.Local before it is
            // stored.
            set { ChangeProperty(nameof(ScheduledDepartureTime), ref _scheduledDepartureTime, Formatting.ParseDate(value, DateTimeline.Local)); }
        }

        public DateTime? ScheduledDepartureTimeUTC
        {
            get
            {
                DateTime? result = null;
                if (ScheduledDepartureTime.HasValue && OriginAirport != null && OriginAirport.TimeZone != null)
                {
                    try
                    {
                        // The stored time is read as wall-clock time at the origin airport.
                        // Forcing Kind to Unspecified avoids the ArgumentException
                        // ConvertTimeToUtc raises when a Local or Utc kind disagrees with the
                        // given zone.
                        result = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(ScheduledDepartureTime.Value, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        //This happens when the Scheduled Time is an invalid time and will result in a null result
                    }
                }
                // Null when the time is missing, the airport or its time zone isn't loaded, or the
                // local time doesn't exist in that zone.
                return result;
            }
        }

        /// <summary>
        /// Computes now minus departure, so it is negative before departure and positive after.
        /// Convert.ToInt64 rounds to the nearest whole hour, ties to even: departure at 10:00 UTC
        /// and now 07:30 UTC gives -2.5, which becomes -2.
        /// </summary>
        public long HoursToDeparture
        {
            get
            {
                long result = 0;
                try
                {
                    TimeSpan ts = new TimeSpan();
                    DateTime utcToday = DateTime.UtcNow;
                    // When ScheduledDepartureTimeUTC is null the subtraction is null and the cast
                    // throws; the catch returns 0, so 0 also means the departure time is unknown.
                    ts = (TimeSpan)(utcToday - ScheduledDepartureTimeUTC);
                    result = Convert.ToInt64(ts.TotalHours);
                }
                catch (Exception)
                {
                    result = 0;
                }
                return result;
            }
        }

        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set { ChangeProperty(nameof(ScheduledArrivalTime), ref _scheduledArrivalTime, Formatting.ParseDate(value, DateTimeline.Local)); }
        }

        public DateTime? ScheduledArrivalTimeUTC
        {
            get
            {
                DateTime? result = null;
                if (ScheduledArrivalTime.HasValue && DestinationAirport != null && DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        // Arrival uses the destination airport's zone, with the same Unspecified
                        // handling as departure.
                        result = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(ScheduledArrivalTime.Value, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        //This happens when the Scheduled Time is an invalid time and will result in a null result
                    }
                }
                return result;
            }
        }

        public bool IsOutboundPnrSent
        {
            get { return _isOutboundPnrSent; }
            set { ChangeProperty(nameof(IsOutboundPnrSent), ref _isOutboundPnrSent, value); }
        }

        public bool IsInboundPnrSent
        {
            get { return _isInboundPnrSent; }
            set { ChangeProperty(nameof(IsInboundPnrSent), ref _isInboundPnrSent, value); }
        }

        public bool IsAckValidationAlert
        {
            get { return _isAckValidationAlert; }
            set { ChangeProperty(nameof(IsAckValidationAlert), ref _isAckValidationAlert, value); }
        }

        public PNRs PNRs
        {
            get { return _pnrs; }
            // May be set to null; HasPNRs and the validation methods guard against that.
            set { _pnrs = value; }
        }

        public bool HasPNRs
        {
            get
            {
                return _pnrs != null && _pnrs.Count > 0;
            }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { _createdTimestampUTC = value; }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { _updatedTimestampUTC = value; }
        }

        #endregion

        public override string ToString()
        {
            return $"{CarrierCode}{FlightNo} {Origin}-{Destination} ({Formatting.FormatDate(ScheduledDepartureTime, DateFormat.DayDashMonDashYear)})";
        }

        /// <summary>
        /// The pattern is unanchored and case-insensitive, so it takes the first match anywhere in
        /// the text and returns the parts in the casing given. The carrier alternatives are tried
        /// in order: "AB123" gives ("AB", "123"), "A1B234" gives ("A1B", "234"), and "1234" gives
        /// ("123", "4"). Returns null when nothing matches.
        /// </summary>
        public static Tuple<string, string> ParseFullFlightNo(string fullFlightNo)
        {
            Regex regex = new Regex("(?<CarrierCode>[A-Z]{2,3}|[A-Z]\\d[A-Z]?|\\d[A-Z]|\\d{3})(?<FlightNo>\\d{1,4}[A-Z]?)",
                RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.Singleline);
            Match match = null;
            match = regex.Match(fullFlightNo);
            if (match.Success)
            {
                return new Tuple<string,string>(match.Groups["CarrierCode"].Value, match.Groups["FlightNo"].Value);
            }
            return null;
        }
        public void SetItineraryFromPnrFlight(PnrFlight pnrFlight)
        {
            // Copies only from a non-null, valid PnrFlight, through the setters so formatting and
            // date parsing apply; carrier code and flight number are left unchanged.
            if (pnrFlight != null && pnrFlight.IsValid)
            {
                this.Origin = pnrFlight.Origin;
                this.Destination = pnrFlight.Destination;
                this.ScheduledDepartureTime = pnrFlight.ScheduledDepartureTime;
                this.ScheduledArrivalTime = pnrFlight.ScheduledArrivalTime;
            }
        }

        /// <summary>
        /// Builds bullet lines separated by "&lt;br&gt;" for the same conditions
        /// IsValidForPnrGovMessaging tests; an empty string means none failed.
        /// </summary>
        public string GetPnrGovMessagingValidationErrors()
        {
            string result = string.Empty;

            if (this.Carrier == null)
            {
                // Reports the raw carrier code because no Carrier object was resolved for it.
                result += string.Format("• Unknown or Invalid Configuration for Carrier: '{0}'<br>", this._carrierCode);
            }
            if (!HasPNRs)
            {
                result += "• Missing PNRs<br>";
            }
            else
            {
                // Nested PNR errors are added only when PNRs exist.
                result += PNRs.GetPnrGovMessagingValidationErrors();
            }

            return result;
        }
    }
}
