/*
 * Holds a flight's identity and schedule (carrier, number, origin, destination, and scheduled
 * departure and arrival) with validation rules for each part. Every write goes through the
 * property setters, so FormatString and ChangeProperty apply, including in the constructor, Copy,
 * CopyFrom and the swap between two itineraries. Display text comes from FullFlightNo, RoutingInfo
 * and ToString, while ParseMask fills a text template with the itinerary's values and an optional
 * embedded date format. FlightItineraries adds an itinerary only when it passes IsValidItinerary
 * and is not already contained, and it reports dirty and valid state across its items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class FlightItinerary : BaseObject
    {
        private string _carrierCode;
        private string _flightNo;
        private string _originIATA;
        private string _destinationIATA;
        private DateTime? _scheduledDepartureTime;
        private DateTime? _scheduledArrivalTime;

        /// <summary>
        /// Initialises through the property setters instead of writing fields directly, so the
        /// empty defaults pass through the same FormatString and ChangeProperty path as later
        /// edits.
        /// </summary>
        public FlightItinerary()
            : base()
        {
            InitializeFlightItinerary();
        }

        #region Public Methods
        public void InitializeFlightItinerary()
        {
            this.CarrierCode = string.Empty;
            this.FlightNo = string.Empty;
            this.OriginIATA = string.Empty;
            this.DestinationIATA = string.Empty;
            this.ScheduledDepartureTime = null;
            this.ScheduledArrivalTime = null;
        }

        public void SetFlightItinerary(string carrierCode, string flightNo, string origin, string destination, DateTime? departureTime, DateTime? arrivalTime = null)
        {
            this.CarrierCode = carrierCode;
            this.FlightNo = flightNo;
            this.OriginIATA = origin;
            this.DestinationIATA = destination;
            this.ScheduledDepartureTime = departureTime;
            this.ScheduledArrivalTime = arrivalTime;
        }
        #endregion

        #region Validation Rules
        protected override List<ValidationRule> CreateValidationRules()
        {
            var newValidationRules = base.CreateValidationRules();
            newValidationRules.Add(new SimpleValidationRule("CarrierCode", "Carrier is required", IsValidCarrier));
            newValidationRules.Add(new SimpleValidationRule("FlightNo", "Flight No is invalid", IsValidFlightNo));
            newValidationRules.Add(new SimpleValidationRule("OriginIATA", "Origin is required", IsValidOriginIATA));
            // The same-airport check is registered under both OriginIATA and DestinationIATA, so
            // its message is attached to both fields.
            newValidationRules.Add(new SimpleValidationRule("OriginIATA", "Invalid Routing (same origin and destination airport)", IsValidFlightAirports));
            newValidationRules.Add(new SimpleValidationRule("DestinationIATA", "Destination is required", IsValidDestinationIATA));
            newValidationRules.Add(new SimpleValidationRule("DestinationIATA", "Invalid Routing (same origin and destination airport)", IsValidFlightAirports));
            newValidationRules.Add(new SimpleValidationRule("ScheduledDepartureTime", "Scheduled Date/Time of Departure is required", IsValidScheduledDepartureTime));
            return newValidationRules;
        }

        public bool IsValidCarrier()
        {
            // Accepts two or three capital letters, a letter then a digit, a digit then a letter,
            // or three digits. "QF", "QFA", "Q4", "4Q" and "123" match, while "Q", "qf" and "QF12"
            // do not.
            return Regex.IsMatch(this._carrierCode, @"^([A-Z]{2,3}|[A-Z]\d|\d[A-Z]|\d{3})$");
        }

        public bool IsValidFlightNo()
        {
            // Accepts only one to four digits, so "1" and "0123" pass, while "", "12345" and "12A"
            // fail.
            return Regex.IsMatch(this._flightNo, @"^(\d{1,4})$");
        }

        public bool IsValidOriginIATA()
        {
            return (!string.IsNullOrEmpty(_originIATA));
        }

        public bool IsValidDestinationIATA()
        {
            return (!string.IsNullOrEmpty(_destinationIATA));
        }

        /// <summary>
        /// An empty origin or destination counts as valid here, so a missing airport reports only
        /// its "required" message and not also the routing one. The comparison is exact and
        /// case-sensitive, so "SYD" against "SYD" fails.
        /// </summary>
        public bool IsValidFlightAirports()
        {
            return (string.IsNullOrEmpty(_originIATA) || 
                    string.IsNullOrEmpty(_destinationIATA) || 
                    _originIATA != _destinationIATA);
        }

        public bool IsValidScheduledDepartureTime()
        {
            return (_scheduledDepartureTime.HasValue);
        }

        /// <summary>
        /// Combines the carrier, flight number, airport and departure checks. Presence of origin
        /// and destination is not among them, because IsValidFlightAirports passes when either is
        /// empty.
        /// </summary>
        public bool IsValidItinerary()
        {
            return (this.IsValidCarrier() &&
                    this.IsValidFlightNo() &&
                    this.IsValidFlightAirports() &&
                    this.IsValidScheduledDepartureTime());
        }
        #endregion

        #region Public Properties
        [AuditTrail()]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set
            {
                ChangeProperty("CarrierCode", ref this._carrierCode, FormatString(value, true, 3));
            }
        }

        [AuditTrail()]
        public string FlightNo
        {
            get { return _flightNo; }
            set
            {
                ChangeProperty("FlightNo", ref this._flightNo, FormatString(value, true, 4));
            }
        }

        public string FullFlightNo
        {
            get
            {
                // Trim removes the joining space when one part is empty. For example, carrier "QF"
                // with an empty number gives "QF".
                return string.Format("{0} {1}", this._carrierCode, this._flightNo).Trim();
            }
        }

        [AuditTrail()]
        public string OriginIATA
        {
            get { return _originIATA; }
            set
            {
                ChangeProperty("OriginIATA", ref this._originIATA, FormatString(value, true, 3));
            }
        }

        [AuditTrail()]
        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set
            {
                ChangeProperty("DestinationIATA", ref this._destinationIATA, FormatString(value, true, 3));
            }
        }

        [AuditTrail()]
        public DateTime? ScheduledDepartureTime
        {
            get { return _scheduledDepartureTime; }
            set { ChangeProperty("ScheduledDepartureTime", ref this._scheduledDepartureTime, value); }
        }

        [AuditTrail()]
        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set { ChangeProperty("ScheduledArrivalTime", ref this._scheduledArrivalTime, value); }
        }

        public string RoutingInfo
        {
            get
            {
                // Same text as ToString. An itinerary that fails IsValidItinerary yields an empty
                // string instead of partial routing.
                if (IsValidItinerary())
                {
                    return string.Format("{0} {1}-{2} - {3}", FullFlightNo, OriginIATA, DestinationIATA, Formatting.FormatDate(ScheduledDepartureTime, default(DateFormat), "dd-MMM-yyyy"));
                }
                return string.Empty;
            }
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            if (IsValidItinerary())
            {
                return string.Format("{0} {1}-{2} - {3}", FullFlightNo, OriginIATA, DestinationIATA, Formatting.FormatDate(ScheduledDepartureTime, default(DateFormat), "dd-MMM-yyyy"));
            }
            return string.Empty;
        }

        public FlightItinerary Copy()
        {
            // The object initializer runs after the constructor has reset the fields, and each
            // value goes back through the property setters, so it passes FormatString again.
            return new FlightItinerary()
            {
                CarrierCode = _carrierCode,
                FlightNo = _flightNo,
                OriginIATA = _originIATA,
                DestinationIATA = _destinationIATA,
                ScheduledDepartureTime = _scheduledDepartureTime,
                ScheduledArrivalTime = _scheduledArrivalTime
            };
        }

        public void CopyFrom(FlightItinerary sourceFlightItinerary)
        {
            this.CarrierCode = sourceFlightItinerary.CarrierCode;
            this.FlightNo = sourceFlightItinerary.FlightNo;
            this.OriginIATA = sourceFlightItinerary.OriginIATA;
            this.DestinationIATA = sourceFlightItinerary.DestinationIATA;
            this.ScheduledDepartureTime = sourceFlightItinerary.ScheduledDepartureTime;
            this.ScheduledArrivalTime = sourceFlightItinerary.ScheduledArrivalTime;
        }

        /// <summary>
        /// The snapshot is taken first because CopyFrom overwrites this instance. Without it, the
        /// second CopyFrom would copy back the values that were just received.
        /// </summary>
        public void SwitchFlightItineraries(FlightItinerary flightItinerary2)
        {
            FlightItinerary tempFlightItinerary = this.Copy();
            this.CopyFrom(flightItinerary2);
            flightItinerary2.CopyFrom(tempFlightItinerary);
        }

        /// <summary>
        /// Requires the exact same runtime type, so a subclass instance is never equal. Carrier,
        /// number and airports compare case-insensitively. This is a separate method, not an
        /// override of Equals.
        /// </summary>
        public bool IsEquals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            FlightItinerary compareFlightItinerary = (FlightItinerary)obj;

            if (this.CarrierCode.Equals(compareFlightItinerary.CarrierCode, StringComparison.OrdinalIgnoreCase) &&
                this.FlightNo.Equals(compareFlightItinerary.FlightNo, StringComparison.OrdinalIgnoreCase) &&
                this.OriginIATA.Equals(compareFlightItinerary.OriginIATA, StringComparison.OrdinalIgnoreCase) &&
                this.DestinationIATA.Equals(compareFlightItinerary.DestinationIATA, StringComparison.OrdinalIgnoreCase))
            {
                // Nullable DateTime equality treats two nulls as equal and a null against a value
                // as unequal, for both departure and arrival.
                if (this.ScheduledDepartureTime.Equals(compareFlightItinerary.ScheduledDepartureTime))
                {
                    return this.ScheduledArrivalTime.Equals(compareFlightItinerary.ScheduledArrivalTime);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public void ClearFlightItinerary()
        {
            InitializeFlightItinerary();
        }

        /// <summary>
        /// Replaces %Carrier%, %FlightNo%, %Origin%, %Destination%, %STDDate%, %STDTime%, %STADate%
        /// and %STATime% with this itinerary's values. An optional %date-format:...% directive
        /// supplies the .NET format for both date tokens. The directive is then stripped and the
        /// result trimmed. A null or empty mask returns an empty string.
        /// </summary>
        public string ParseMask(string mask)
        {
            // The directive body may contain only the letters M, D and Y, hyphens, slashes,
            // backslashes and whitespace. Because of IgnoreCase, lowercase "dd/MM/yyyy" also
            // matches.
            const string DATE_MASK_PATTERN = @"%date-format:(?<date_mask>[MDY\-\\\/\s]+)%";

            System.Text.RegularExpressions.Regex dateMaskRegex = new Regex(DATE_MASK_PATTERN, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            string dateMask = string.Empty;
            string strDateValue = string.Empty;

            if (string.IsNullOrEmpty(mask))
            {
                return string.Empty;
            }

            if (dateMaskRegex.IsMatch(mask))
            {
                // Only the first directive in the mask is used.
                dateMask = dateMaskRegex.Match(mask).Groups["date_mask"].Value;
            }

            // Token replacement is case-sensitive, so "%carrier%" is left as it is.
            mask = mask.Replace("%Carrier%", CarrierCode);
            mask = mask.Replace("%FlightNo%", FlightNo);
            mask = mask.Replace("%Origin%", OriginIATA);
            mask = mask.Replace("%Destination%", DestinationIATA);

            if (mask.Contains("%STDDate%"))
            {
                if (string.IsNullOrEmpty(dateMask))
                {
                    mask = mask.Replace("%STDDate%", Formatting.FormatDate(Formatting.ParseDate(ScheduledDepartureTime, DateTimeline.date_any, DateType.any), DateFormat.ddMMMyyyy, "dd-MMM-yyyy").ToUpper());
                }
                else
                {
                    // Any exception while formatting with the custom mask falls back to the
                    // default dd-MMM-yyyy formatting. This includes Value throwing when ParseDate
                    // returns null, and an invalid format string.
                    try
                    {
                        strDateValue = Formatting.ParseDate(ScheduledDepartureTime, DateTimeline.date_any, DateType.any).Value.ToString(dateMask);
                        mask = mask.Replace("%STDDate%", strDateValue.ToUpper());
                    }
                    catch (Exception)
                    {
                        mask = mask.Replace("%STDDate%", Formatting.FormatDate(Formatting.ParseDate(ScheduledDepartureTime, DateTimeline.date_any, DateType.any), DateFormat.ddMMMyyyy, "dd-MMM-yyyy").ToUpper());
                    }
                }
            }

            // Time tokens are replaced whether or not a date mask is present.
            mask = mask.Replace("%STDTime%", Formatting.ParseTime(ScheduledDepartureTime, TimeStringFormat.hhmm, ":"));

            if (mask.Contains("%STADate%"))
            {
                if (string.IsNullOrEmpty(dateMask))
                {
                    mask = mask.Replace("%STADate%", Formatting.FormatDate(Formatting.ParseDate(ScheduledArrivalTime, DateTimeline.date_any, DateType.any), DateFormat.ddMMMyyyy, "dd-MMM-yyyy").ToUpper());
                }
                else
                {
                    try
                    {
                        strDateValue = Formatting.ParseDate(ScheduledArrivalTime, DateTimeline.date_any, DateType.any).Value.ToString(dateMask);
                        mask = mask.Replace("%STADate%", strDateValue.ToUpper());
                    }
                    catch (Exception)
                    {
                        mask = mask.Replace("%STADate%", Formatting.FormatDate(Formatting.ParseDate(ScheduledArrivalTime, DateTimeline.date_any, DateType.any), DateFormat.ddMMMyyyy, "dd-MMM-yyyy").ToUpper());
                    }
                }
            }

            mask = mask.Replace("%STATime%", Formatting.ParseTime(ScheduledArrivalTime, TimeStringFormat.hhmm, ":"));

            if (!string.IsNullOrEmpty(dateMask))
            {
                // The directive is found again in the already substituted text and removed. The
                // final Trim then drops any spaces left beside it, so "%Carrier%
                // %date-format:dd/MM/yyyy%" ends as just the carrier code.
                mask = mask.Replace(dateMaskRegex.Match(mask).ToString(), string.Empty);
            }

            return mask.Trim();
        }
        #endregion
    }

    [Serializable]
    public class FlightItineraries : BaseObjectList<FlightItinerary>
    {
        public FlightItineraries()
            : base()
        { }

        public int TotalCount()
        {
            return this.Count;
        }

        #region Public Methods
        /// <summary>
        /// Invalid itineraries and ones already in the list are ignored silently, and nothing tells
        /// the caller whether the item was added.
        /// </summary>
        public void AddFlightItinerary(FlightItinerary flightItinerary)
        {
            if (flightItinerary.IsValidItinerary() && !this.Contains(flightItinerary))
            {
                this.Add(flightItinerary);
            }
        }
        #endregion

        #region Public Properties
        public bool IsDirty
        {
            get { return this.Any(x => x.IsDirty); }
            // ToList takes a snapshot, and each item's own IsDirty is then set to the given value.
            set { this.ToList().ForEach(x => x.IsDirty = value); }
        }

        public bool IsValid
        {
            // An empty list reports true here, while HasValidFlightItinerary below reports false
            // for an empty list.
            get { return this.All(x => x.IsValid); }
        }

        public bool HasValidFlightItinerary
        {
            get { return this.Any(x => x.IsValidItinerary()); }
        }
        #endregion
    }
}
