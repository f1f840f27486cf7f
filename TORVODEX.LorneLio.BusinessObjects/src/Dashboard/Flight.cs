/*
 * Flight holds one flight's schedule, airports, gates and passenger counts, and derives UTC and
 * user-zone times, countdown clocks and an on-time status from them. The stored schedule times are
 * wall-clock values local to the origin or destination airport. Every conversion needs the
 * matching Airport object and its TimeZone, and yields null when either is missing. Estimated
 * times take precedence over scheduled ones and fall back to them when absent.
 * OnTimePerformanceStatus builds a flag value that the description and clock properties decode,
 * and these derived values read DateTime.UtcNow, so they change from one call to the next.
 */
using System;
using System.Xml.Serialization;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects.Dashboard
{
    /// <summary>
    /// This class represents a flight
    /// </summary>
    [
        Serializable()       
    ]
    public class Flight : BaseObject
    {
        #region Fields

        private Guid _id;
        /// <summary>
        /// Raw image bytes. The CarrierIcon property is marked XmlIgnore, so the icon is left out
        /// of XML serialization, as are the two Airport references.
        /// </summary>
        private byte[] _carrierIcon;
        private string _carrierCode;
        private string _flightNo;
        private FlightType _type;
        private string _tailNo;
        private int _aircraftCapacity;
        private string _originIATA;
        /// <summary>
        /// The resolved airport is kept beside the raw IATA code. Every origin-side UTC or
        /// user-time conversion needs this object and its TimeZone, and yields null while either is
        /// missing.
        /// </summary>
        private Airport _originAirport;
        private string _destinationIATA;
        private Airport _destinationAirport;
        /// <summary>
        /// The four schedule fields hold wall-clock times local to their own airport: departures at
        /// the origin and arrivals at the destination. The UTC conversions below read them that
        /// way.
        /// </summary>
        private DateTime? _scheduledDepartureTime;
        private DateTime? _scheduledArrivalTime;
        private DateTime? _estimatedDepartureTime;
        private DateTime? _estimatedArrivalTime;
        private string _departureTerminal;
        private string _departureGate;
        private string _arrivalTerminal;
        private string _arrivalGate;
        /// <summary>
        /// Stored status set by callers. OnTimePerformanceStatus computes its result from the times
        /// alone and never reads this field or _isCancelled.
        /// </summary>
        private FlightStatus _status;
        private string _currentWorkflowStepName;
        private bool _isCancelled;
        private WeightUnit _weightUnits;
        private int _bookedPassengersCount;
        private int _checkedInPassengersCount;
        private int _onBoardPassengersCount;
        private int _checkedBagsCount;
        private int _checkedBagsWeight;
        private int _crewCount;
        private Passengers _passengers;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        public Flight()
        {            
            // String fields start as empty strings rather than null, so their getters never return
            // null on a new instance. Airports and passengers stay null until assigned, so every
            // UTC, user-time and clock property gives null, empty or default results on a fresh
            // Flight.
            this._id = Guid.Empty;
            this._carrierIcon = null;
            this._carrierCode = string.Empty;
            this._flightNo = string.Empty;
            this._type = FlightType.NotSet;
            this._tailNo = string.Empty;
            this._aircraftCapacity = 0;      
            this._originIATA = string.Empty;
            this._originAirport = null;
            this._destinationIATA = string.Empty;
            this._destinationAirport = null;
            this._scheduledDepartureTime = null;
            this._scheduledArrivalTime = null;
            this._estimatedDepartureTime = null;
            this._estimatedArrivalTime = null;
            this._departureTerminal = string.Empty;
            this._departureGate = string.Empty;
            this._arrivalTerminal = string.Empty;
            this._arrivalGate = string.Empty;
            this._status = FlightStatus.NotSet;
            this._currentWorkflowStepName = string.Empty;
            this._isCancelled = false;
            // Weight units default to kilograms; no other member of this class reads them.
            this._weightUnits = WeightUnit.Kgs;
            this._bookedPassengersCount = 0;
            this._checkedInPassengersCount = 0;
            this._onBoardPassengersCount = 0;
            this._checkedBagsCount = 0;
            this._checkedBagsWeight = 0;
            this._crewCount = 0;
            this._passengers = null;
        }
        #endregion       

        #region Properties

        /// <summary>
        /// Gets or sets the surrogate key
        /// </summary>
        /// <value>BIGINT(20)</value>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }                

        /// <summary>
        /// Gets or sets the carrier icon
        /// </summary>
        /// <value>BLOB(255)</value>
        [
            XmlIgnore()
        ]
        public byte[] CarrierIcon
        {
            get
            {
                return _carrierIcon;
            }
            set
            {
                _carrierIcon = value;
            }
        }

        /// <summary>
        /// Gets or sets the carrier code
        /// </summary>
        /// <value>CHAR(3)</value>
        public string CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                _carrierCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the flight number
        /// </summary>
        /// <value>VARCHAR(10)</value>
        public string FlightNo
        {
            get
            {
                return _flightNo;
            }
            set
            {
                _flightNo = value;
            }
        }
        
        /// <summary>
        /// Gets the full flight number
        /// </summary>
        public string FullFlightNo
        {
            get
            {
                // Joins carrier and number with a space, e.g. "AB" and "123" give "AB 123". An
                // empty carrier code leaves a leading space, as in " 123".
                return string.Format("{0} {1}",this.CarrierCode,this.FlightNo);
            }
        }

        /// <summary>
        /// Gets or sets the flight type
        /// </summary>
        public FlightType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Gets or sets the tail no
        /// </summary>
        public string TailNo
        {
            get
            {
                return _tailNo;
            }
            set
            {
                _tailNo = value;
            }
        }

        /// <summary>
        /// Gets or sets the aircraft capacity
        /// </summary>
        /// <value>SMALLINT(6)</value>
        public int AircraftCapacity
        {
            get
            {
                return _aircraftCapacity;
            }
            set
            {
                _aircraftCapacity = value;
            }
        }

        /// <summary>
        /// Gets the available aircraft seats count
        /// </summary>
        public int AvailableAircraftSeatsCount
        {
            get
            {
                // A capacity of zero or less is treated as unknown and reports 0 seats rather than
                // a negative count.
                if (this.AircraftCapacity <= 0)
                {
                    return 0;
                }
                else
                {
                    // This is not clamped, so overbooking gives a negative result, e.g. capacity
                    // 180 with 185 booked returns -5.
                    return this.AircraftCapacity - this.BookedPassengersCount;
                }
            }
        }

        /// <summary>
        /// Gets or sets the origin IATA code
        /// </summary>
        /// <value>CHAR(3)</value>
        public string OriginIATA
        {
            get
            {
                return _originIATA;
            }
            set
            {
                _originIATA = value;
            }
        }

        /// <summary>
        /// Gets or sets the origin airport
        /// </summary>
        [
            XmlIgnore()
        ]
        public Airport OriginAirport
        {
            get
            {
                return _originAirport;
            }
            set
            {
                _originAirport = value;
            }
        }

        /// <summary>
        /// Gets or sets the destination IATA code
        /// </summary>
        /// <value>CHAR(3)</value>
        public string DestinationIATA
        {
            get
            {
                return _destinationIATA;
            }
            set
            {
                _destinationIATA = value;
            }
        }

        /// <summary>
        /// Gets or sets the destination airport
        /// </summary>
        [
            XmlIgnore()
        ]
        public Airport DestinationAirport
        {
            get
            {
                return _destinationAirport;
            }
            set
            {
                _destinationAirport = value;
            }
        }

        /// <summary>
        /// Gets or sets the scheduled departure time
        /// </summary>
        /// <value>DATETIME</value>
        public DateTime? ScheduledDepartureTime
        {
            get
            {
                return _scheduledDepartureTime;
            }
            set
            {
                _scheduledDepartureTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the estimated departure time
        /// </summary>
        /// <value>DATETIME</value>
        public DateTime? EstimatedDepartureTime
        {
            get
            {
                return _estimatedDepartureTime;
            }
            set
            {
                _estimatedDepartureTime = value;
            }
        }

        /// <summary>
        /// Gets the departure time
        /// </summary>
        public DateTime? DepartureTime
        {
            get
            {
                // Local time at the origin: the estimated time wins whenever set, otherwise the
                // scheduled one; null only when both are null.
                if (this.EstimatedDepartureTime != null)
                {
                    return this.EstimatedDepartureTime;
                }
                else
                {
                    return this.ScheduledDepartureTime;
                }

            }
        }

        /// <summary>
        /// Gets the scheduled departure time UTC
        /// </summary>
        public DateTime? ScheduledDepartureTimeUTC
        {
            get
            {
                // Stays null unless a scheduled time, an origin airport and its TimeZone are all
                // present.
                DateTime? scheduledDepartureTimeUTC = null;

                if (this.ScheduledDepartureTime != null
                    && this.OriginAirport != null
                    && this.OriginAirport.TimeZone != null)
                {
                    try
                    {
                        // The Kind is forced to Unspecified because ConvertTimeToUtc throws when a
                        // Utc or Local Kind disagrees with the source zone. With that reset, the
                        // catch mainly covers times that do not exist in the zone, such as those
                        // skipped by a daylight-saving jump, and these give null. Example: 14:30
                        // at an origin on UTC+2 converts to 12:30 UTC.
                        scheduledDepartureTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind((DateTime)this.ScheduledDepartureTime, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                return scheduledDepartureTimeUTC;
            }
        }

        /// <summary>
        /// Gets the estimated departure time UTC
        /// </summary>
        public DateTime? EstimatedDepartureTimeUTC
        {
            get
            {
                // Converts the estimated local departure with the same origin-zone rules as the
                // scheduled one.
                DateTime? estimatedDepartureTimeUTC = null;

                if (this.EstimatedDepartureTime != null
                    && this.OriginAirport != null
                    && this.OriginAirport.TimeZone != null)
                {
                    try
                    {
                        estimatedDepartureTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind((DateTime)this.EstimatedDepartureTime, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                // Falling back here means this is null only when the scheduled time cannot be
                // converted either.
                if (!estimatedDepartureTimeUTC.HasValue)
                {
                    estimatedDepartureTimeUTC = this.ScheduledDepartureTimeUTC;
                }

                return estimatedDepartureTimeUTC;
            }
        }

        /// <summary>
        /// Gets the departure time UTC
        /// </summary>
        public DateTime? DepartureTimeUTC
        {
            get
            {
                // Since EstimatedDepartureTimeUTC already falls back to the scheduled UTC time,
                // the result is the estimated UTC time if convertible, else the scheduled UTC
                // time, else null. This can pick the scheduled time even when DepartureTime shows
                // an estimated local time whose conversion failed.
                if (this.EstimatedDepartureTimeUTC != null)
                {
                    return this.EstimatedDepartureTimeUTC;
                }
                else
                {
                    return this.ScheduledDepartureTimeUTC;
                }
            }
        }

        /// <summary>
        /// Gets or sets the scheduled arrival time
        /// </summary>
        /// <value>DATETIME</value>
        public DateTime? ScheduledArrivalTime
        {
            get
            {
                return _scheduledArrivalTime;
            }
            set
            {
                _scheduledArrivalTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the estimated arrival time
        /// </summary>
        /// <value>DATETIME</value>
        public DateTime? EstimatedArrivalTime
        {
            get
            {
                return _estimatedArrivalTime;
            }
            set
            {
                _estimatedArrivalTime = value;
            }
        }

        /// <summary>
        /// Gets the arrival time
        /// </summary>
        public DateTime? ArrivalTime
        {
            get
            {
                // Destination-local counterpart of DepartureTime: the estimated time, else the
                // scheduled time, else null.
                if (this.EstimatedArrivalTime != null)
                {
                    return this.EstimatedArrivalTime;
                }
                else
                {
                    return this.ScheduledArrivalTime;
                }
            }
        }

        /// <summary>
        /// Gets the arrival time UTC
        /// </summary>
        public DateTime? ArrivalTimeUTC
        {
            get
            {
                // Same precedence as DepartureTimeUTC, but it converts through the destination
                // airport's zone.
                if (this.EstimatedArrivalTimeUTC != null)
                {
                    return this.EstimatedArrivalTimeUTC;
                }
                else
                {
                    return this.ScheduledArrivalTimeUTC;
                }
            }
        }

        /// <summary>
        /// Gets the scheduled arrival time UTC
        /// </summary>
        public DateTime? ScheduledArrivalTimeUTC
        {
            get
            {
                // Uses DestinationAirport.TimeZone, not the origin's, because arrival times are
                // stored local to the destination.
                DateTime? scheduledArrivalTimeUTC = null;

                if (this.ScheduledArrivalTime != null
                    && this.DestinationAirport != null
                    && this.DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        scheduledArrivalTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind((DateTime)this.ScheduledArrivalTime, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                return scheduledArrivalTimeUTC;
            }
        }

        /// <summary>
        /// Gets the estimated arrival time UTC
        /// </summary>
        public DateTime? EstimatedArrivalTimeUTC
        {
            get
            {
                // Converts the estimated arrival through the destination zone. An invalid or
                // missing value falls back to ScheduledArrivalTimeUTC below.
                DateTime? estimatedArrivalTimeUTC = null;

                if (this.EstimatedArrivalTime != null
                    && this.DestinationAirport != null
                    && this.DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        estimatedArrivalTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind((DateTime)this.EstimatedArrivalTime, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                // OnTimePerformanceStatus relies on this fallback to mark a flight Arrived once
                // its scheduled arrival has passed, when no estimate exists.
                if (!estimatedArrivalTimeUTC.HasValue)
                {
                    estimatedArrivalTimeUTC = this.ScheduledArrivalTimeUTC;
                }

                return estimatedArrivalTimeUTC;
            }
        }

        /// <summary>
        /// Gets or sets the departure terminal
        /// </summary>
        /// <value>VARCHAR(20)</value>
        public string DepartureTerminal
        {
            get
            {
                return _departureTerminal;
            }
            set
            {
                _departureTerminal = value;
            }
        }

        /// <summary>
        /// Gets or sets the departure gate
        /// </summary>
        /// <value>VARCHAR(20)</value>
        public string DepartureGate
        {
            get
            {
                return _departureGate;
            }
            set
            {
                _departureGate = value;
            }
        }

        /// <summary>
        /// Gets or sets the arrival terminal
        /// </summary>
        /// <value>VARCHAR(20)</value>
        public string ArrivalTerminal
        {
            get
            {
                return _arrivalTerminal;
            }
            set
            {
                _arrivalTerminal = value;
            }
        }

        /// <summary>
        /// Gets or sets the arrival gate
        /// </summary>
        /// <value>VARCHAR(20)</value>
        public string ArrivalGate
        {
            get
            {
                return _arrivalGate;
            }
            set
            {
                _arrivalGate = value;
            }
        }

        /// <summary>
        /// Gets or sets the status
        /// </summary>
        public FlightStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the current workflow step name
        /// </summary>
        public string CurrentWorkflowStepName
        {
            get
            {
                return _currentWorkflowStepName;
            }
            set
            {
                _currentWorkflowStepName = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this is a cancelled flight or not
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                return _isCancelled;
            }
            set
            {
                _isCancelled = value;
            }
        }

        /// <summary>
        /// Gets or sets the weight units
        /// </summary>
        public WeightUnit WeightUnits
        {
            get
            {
                return _weightUnits;
            }
            set
            {
                _weightUnits = value;
            }
        }

        /// <summary>
        /// Gets or sets the booked passengers count
        /// </summary>
        public int BookedPassengersCount
        {
            get
            {
                return _bookedPassengersCount;
            }
            set
            {
                _bookedPassengersCount = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the checked-in passengers count
        /// </summary>
        public int CheckedInPassengersCount
        {
            get
            {
                return _checkedInPassengersCount;
            }
            set
            {
                _checkedInPassengersCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the on-board passengers count
        /// </summary>
        public int OnBoardPassengersCount
        {
            get
            {
                return _onBoardPassengersCount;
            }
            set
            {
                _onBoardPassengersCount = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the number of checked bags
        /// </summary>
        public int CheckedBagsCount
        {
            get
            {
                return _checkedBagsCount;
            }
            set
            {
                _checkedBagsCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the total weight of checked bags
        /// </summary>
        public int CheckedBagsWeight
        {
            get
            {
                return _checkedBagsWeight;
            }
            set
            {
                _checkedBagsWeight = value;
            }
        }

        /// <summary>
        /// Gets or sets the crew count
        /// </summary>
        public int CrewCount
        {
            get
            {
                return _crewCount;
            }
            set
            {
                _crewCount = value;
            }
        }

        /// <summary>
        /// Gets or sets the passengers
        /// </summary>
        public Passengers Passengers
        {
            get
            {
                return _passengers;
            }
            set
            {
                _passengers = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a string that represents this object
        /// </summary>
        public override string ToString()
        {
            // Unlike FullFlightNo, carrier and number are joined with no space, e.g. "AB123
            // AAA-BBB", followed by the scheduled departure date in parentheses as formatted by
            // Formatting.FormatDate.
            return string.Format("{0}{1} {2}-{3} ({4})",
                this.CarrierCode,
                this.FlightNo,
                this.OriginIATA,
                this.DestinationIATA,
                Formatting.FormatDate(this.ScheduledDepartureTime, DateFormat.ddMMyyyy)
                );
        }

        #endregion


        #region Additional Methods/Properties        

        /// <summary>
        /// Gets whether scheduled departure time has valid local airport time zone or not
        /// </summary>        
        public bool IsValidScheduledDepartureTimeZone
        {
            get
            {
                bool validScheduledDepartureTimeZone = false;

                // Missing data counts as valid, so false means one thing only: the scheduled time
                // cannot be converted in the origin zone. This lets callers tell an invalid local
                // time apart from a null ScheduledDepartureTimeUTC caused by missing data.
                if (this.ScheduledDepartureTime == null || this.OriginAirport == null || this.OriginAirport.TimeZone == null)
                {
                    validScheduledDepartureTimeZone = true;
                }
                else
                {
                    try
                    {
                        TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind((DateTime)this.ScheduledDepartureTime, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
                        validScheduledDepartureTimeZone = true;
                    }
                    catch (ArgumentException)
                    {
                        // Reached, for example, when the time falls inside the hour skipped when
                        // clocks move forward at the origin.
                        validScheduledDepartureTimeZone = false;
                    }
                }

                return validScheduledDepartureTimeZone;
            }
        }

        /// <summary>
        /// Gets the scheduled departure time user
        /// </summary>
        public DateTime? ScheduledDepartureTimeUser
        {
            get
            {
                // Converts origin-local time to the zone of the current user from
                // ContextHelper.User. It needs all five values checked below, and otherwise
                // returns null.
                DateTime? scheduledDepatureTimeUser = null;

                if (this.ScheduledDepartureTime != null
                    && this.OriginAirport != null
                    && this.OriginAirport.TimeZone != null
                    && ContextHelper.User != null
                    && ContextHelper.User.TimeZone != null)
                {
                    try
                    {
                        // The stored Kind is passed through unchanged here. ConvertTime raises
                        // ArgumentException for an invalid source time or a Kind that disagrees
                        // with the origin zone, and either case leaves null. Example: 09:00 at an
                        // origin on UTC+1 shows as 03:00 to a user on UTC-5.
                        scheduledDepatureTimeUser = TimeZoneInfo.ConvertTime((DateTime)this.ScheduledDepartureTime, this.OriginAirport.TimeZone, ContextHelper.User.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                return scheduledDepatureTimeUser;
            }
        }

        /// <summary>
        /// Gets whether scheduled arrival time has valid local airport time zone or not
        /// </summary>
        public bool IsValidScheduledArrivalTimeZone
        {
            get
            {
                // Destination-side twin of IsValidScheduledDepartureTimeZone: true when data is
                // missing, and false only when the conversion throws.
                bool validScheduledArrivalTimeZone = false;

                if (this.ScheduledArrivalTime == null || this.DestinationAirport == null || this.DestinationAirport.TimeZone == null)
                {
                    validScheduledArrivalTimeZone = true;
                }
                else
                {
                    try
                    {
                        TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind((DateTime)this.ScheduledArrivalTime, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                        validScheduledArrivalTimeZone = true;
                    }
                    catch (ArgumentException)
                    {
                        validScheduledArrivalTimeZone = false;
                    }
                }

                return validScheduledArrivalTimeZone;
            }
        }

        /// <summary>
        /// Gets the scheduled arrival time user
        /// </summary>
        public DateTime? ScheduledArrivalTimeUser
        {
            get
            {
                DateTime? scheduledArrivalTimeUser = null;

                if (this.ScheduledArrivalTime != null
                    && this.DestinationAirport != null
                    && this.DestinationAirport.TimeZone != null
                    && ContextHelper.User != null
                    && ContextHelper.User.TimeZone != null)
                {
                    try
                    {
                        scheduledArrivalTimeUser = TimeZoneInfo.ConvertTime((DateTime)this.ScheduledArrivalTime, this.DestinationAirport.TimeZone, ContextHelper.User.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                return scheduledArrivalTimeUser;
            }
        }

        /// <summary>
        /// Gets the number of hours to departure
        /// </summary>
        public long HoursToDeparture
        {
            get
            {
                // Stays 0 when DepartureTimeUTC is null. Casting the null TimeSpan? throws, and
                // the catch keeps 0, so 0 means either departing now or no convertible time.
                long hoursToDeparture = 0;
                try
                {
                    TimeSpan span = new TimeSpan();
                    span = (TimeSpan)(this.DepartureTimeUTC - DateTime.UtcNow);
                    // Convert.ToInt64 rounds to the nearest whole number, with halves going to
                    // even, e.g. 1.5 hours gives 2 and 2.5 hours gives 2. The value turns negative
                    // once departure has passed.
                    hoursToDeparture = Convert.ToInt64(span.TotalHours);
                }
                catch (Exception)
                {
                    hoursToDeparture = 0;
                }
                return hoursToDeparture;
            }
        }

        /// <summary>
        /// Gets the number of minutes to departure
        /// </summary>
        public long MinutesToDeparture
        {
            get
            {
                // Follows the same rules as HoursToDeparture, counted in minutes. A null departure
                // time gives 0.
                long minutesToDeparture = 0;
                try
                {
                    TimeSpan span = new TimeSpan();
                    span = (TimeSpan)(this.DepartureTimeUTC - DateTime.UtcNow);
                    // Rounding to nearest means the value first drops below zero once the
                    // departure is more than about half a minute past, e.g. -0.6 minutes gives -1
                    // but -0.4 gives 0. OnTimePerformanceStatus uses that sign to detect
                    // departure.
                    minutesToDeparture = Convert.ToInt64(span.TotalMinutes);
                }
                catch (Exception)
                {
                    minutesToDeparture = 0;
                }
                return minutesToDeparture;
            }
        }        

        /// <summary>
        /// Gets whether this flights on-time performance for departure is good or not
        /// </summary>
        public bool IsOnTimeDeparture
        {
            get
            {
                // Both values are local to the same origin airport, so no zone conversion is
                // needed. An estimate equal to or earlier than the schedule counts as on time,
                // e.g. scheduled 10:00 and estimated 10:05 gives false. A missing value on either
                // side counts as on time.
                if (this.EstimatedDepartureTime != null && this.ScheduledDepartureTime != null)
                {
                    // This compares local times only.
                    return ((DateTime)this.ScheduledDepartureTime >= (DateTime)this.EstimatedDepartureTime);
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets whether this flights on-time performance for arrival is good or not
        /// </summary>
        public bool IsOnTimeArrival
        {
            get
            {
                // Arrival counterpart of IsOnTimeDeparture. Both times are destination-local, and
                // a missing estimate or schedule counts as on time.
                if (this.EstimatedArrivalTime != null && this.ScheduledArrivalTime != null)
                {
                    // This compares local arrival times.
                    return ((DateTime)this.ScheduledArrivalTime >= (DateTime)this.EstimatedArrivalTime);
                }
                else
                {
                    return true;
                }
            }
        }               

        /// <summary>
        /// Gets the flight on-time performance status
        /// </summary>
        public FlightOnTimePerformanceStatus OnTimePerformanceStatus
        {
            get
            {
                // The flags are combined with |= and decoded with HasFlag by the properties below.
                // The result always carries one of OnTime or Delayed, plus Arrived or Departed
                // once reached.
                FlightOnTimePerformanceStatus onTimePerformance = FlightOnTimePerformanceStatus.NotSet;
                
                // Arrived takes priority over every departure state. Because
                // EstimatedArrivalTimeUTC falls back to the schedule, a flight with only a
                // scheduled arrival becomes Arrived at that time.
                if (this.EstimatedArrivalTimeUTC != null && DateTime.UtcNow >= (DateTime)this.EstimatedArrivalTimeUTC)
                {
                    onTimePerformance = FlightOnTimePerformanceStatus.Arrived;

                    if (this.IsOnTimeArrival)
                    {
                        onTimePerformance |= FlightOnTimePerformanceStatus.OnTime;
                    }
                    else
                    {
                        onTimePerformance |= FlightOnTimePerformanceStatus.Delayed;
                    }                    
                }
                else
                {
                    // Departed needs a local estimated departure time. A flight with only a
                    // scheduled departure is never marked Departed, even after its time has
                    // passed.
                    if (this.EstimatedDepartureTime != null && this.MinutesToDeparture < 0)
                    {
                        onTimePerformance = FlightOnTimePerformanceStatus.Departed;
                    }

                    // Before arrival, punctuality is judged on the departure times even when the
                    // Departed flag is not set.
                    if (this.IsOnTimeDeparture)
                    {
                        onTimePerformance |= FlightOnTimePerformanceStatus.OnTime;
                    }
                    else
                    {
                        onTimePerformance |= FlightOnTimePerformanceStatus.Delayed;
                    }
                }

                return onTimePerformance;
            }
        }

        /// <summary>
        /// Gets the flight on-time performance description
        /// </summary>
        public string OnTimePerformanceDescription
        {
            get
            {
                // Builds, for example, "<Arrived text> / <OnTime text>" from the enum descriptions
                // returned by GetDescription. Before departure only the punctuality text appears.
                FlightOnTimePerformanceStatus flightOnTimePerformance = this.OnTimePerformanceStatus;
                string desc = string.Empty;

                // Arrived is tested first so that at most one prefix is written, even though only
                // one of the two flags can be set anyway.
                if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.Arrived))
                {
                    desc = string.Format("{0} / ", FlightOnTimePerformanceStatus.Arrived.GetDescription());
                }
                else if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.Departed))
                {
                    desc = string.Format("{0} / ", FlightOnTimePerformanceStatus.Departed.GetDescription());
                }

                // OnTime is checked before Delayed; the status never sets both.
                if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.OnTime))
                {
                    desc += FlightOnTimePerformanceStatus.OnTime.GetDescription();
                }
                else if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.Delayed))
                {
                    desc += FlightOnTimePerformanceStatus.Delayed.GetDescription();
                }

                return desc;
            }
        }

        /// <summary>
        /// Gets the flight on-time performance description with clock component
        /// </summary>
        public string OnTimePerformanceWithClock
        {
            get
            {
                // Uses fixed English words rather than the enum descriptions used by
                // OnTimePerformanceDescription, and it ignores the punctuality flags.
                FlightOnTimePerformanceStatus flightOnTimePerformance = this.OnTimePerformanceStatus;
                string desc = string.Empty;

                if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.Arrived))
                {
                    desc = "Arrived"; 
                }
                else if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.Departed))
                {
                    desc = "Departed"; 
                }
                else
                {
                    // Before departure the countdown is appended, e.g. "Departing in 05:07". It
                    // reads "Departing in " with nothing after it when DepartureTimeClock is
                    // empty.
                    desc = string.Format("Departing in {0}", this.DepartureTimeClock);
                }

                return desc;
            }
        }

        /// <summary>
        /// Gets the departure time clock
        /// </summary>
        public string DepartureTimeClock
        {
            get
            {
                // Gives the time left to departure as "HH:mm", capped at "72:00+" and shown as
                // "00:00" once departure has passed. When DepartureTimeUTC is null, the cast
                // throws and the caught exception leaves an empty string.
                TimeSpan span = new TimeSpan();
                long hourDifference = 0, minuteDifference = 0;
                string clock = string.Empty;

                try
                {
                    span = (TimeSpan)(this.DepartureTimeUTC - DateTime.UtcNow);
                    // Hours are floored, not rounded. For example, 5 h 7 min 40 s gives 5 hours
                    // and 7 minutes, that is "05:07".
                    hourDifference = Convert.ToInt64(Math.Floor(span.TotalHours));
                    // Uses the minutes component of the span (0 to 59 when positive), not
                    // TotalMinutes, so it pairs with the floored hour count.
                    minuteDifference = span.Minutes;

                    // Anything 72 hours or more away shows as the fixed cap, so the hour field
                    // never needs more than two digits.
                    if (hourDifference >= 72)
                    {
                        clock = "72:00+";
                    }
                    else if (hourDifference < 0 || minuteDifference < 0)
                    {
                        clock = "00:00";
                    }
                    else
                    {
                        clock = string.Format("{0}:{1}", hourDifference.ToString("00"), minuteDifference.ToString("00"));
                    }
                }
                catch (Exception)
                { }

                // Empty only when the subtraction or cast above threw.
                return clock;
            }
        }

        /// <summary>
        /// Gets the arrival time clock
        /// </summary>
        public string ArrivalTimeClock
        {
            get
            {
                // Counts the time elapsed since arrival, and only once the status carries Arrived.
                // Before that it returns an empty string.
                FlightOnTimePerformanceStatus flightOnTimePerformance = this.OnTimePerformanceStatus;
                TimeSpan span = new TimeSpan();
                long hourDifference = 0, minuteDifference = 0;
                string clock = string.Empty;

                try
                {
                    if (flightOnTimePerformance.HasFlag(FlightOnTimePerformanceStatus.Arrived))
                    {
                        // ArrivalTimeUTC resolves to the same EstimatedArrivalTimeUTC value that
                        // set Arrived, so this span is not negative and needs no "00:00" guard.
                        // Example: arrived 1 h 25 min ago gives "01:25".
                        span = (TimeSpan)(DateTime.UtcNow - this.ArrivalTimeUTC);
                        hourDifference = Convert.ToInt64(Math.Floor(span.TotalHours));
                        minuteDifference = span.Minutes;
                        if (hourDifference >= 72)
                        {
                            clock = "72:00+";
                        }
                        else
                        {
                            clock = string.Format("{0}:{1}", hourDifference.ToString("00"), minuteDifference.ToString("00"));
                        }
                    }
                }
                catch (Exception)
                { }

                return clock;
            }
        }

        /// <summary>
        /// Gets current time of origin airport
        /// </summary>
        public Tuple<string, string> CurrentOriginTimeClock(bool isLocalTime)
        {
            // Returns the origin airport's current clock or the UTC clock as "HH:mm" in Item1, and
            // a day marker in Item2. Any exception is logged and leaves the defaults "00:00" and
            // an empty string.
            DateTime? localTime;
            DateTime? utcTime;
            int dayDifference = 0;
            string localTimeClock = "00:00", utcTimeClock = string.Empty;            

            try
            {
                localTime = this.OriginAirport.ConvertUtcTimeToLocal(DateTime.UtcNow);                
                utcTime = DateTime.UtcNow;
                // The day offset between the UTC and origin-local readings comes from
                // Conversion.DaysDifference. Only the UTC branch uses it.
                dayDifference = Conversion.DaysDifference((DateTime)utcTime, (DateTime)localTime);

                // For local time, Item2 stays empty, because the clock is already the origin's
                // own.
                if (isLocalTime)
                {
                    localTimeClock = string.Format("{0}:{1}", ((DateTime)localTime).Hour.ToString("00"), ((DateTime)localTime).Minute.ToString("00"));
                }
                else
                {
                    // For UTC, the marker shows when the origin's local date differs by one day,
                    // as reported by DaysDifference. A result of 1 gives "(+1)", -1 gives "(-1)",
                    // and any other value leaves Item2 empty.
                    localTimeClock = string.Format("{0}:{1}", ((DateTime)utcTime).Hour.ToString("00"), ((DateTime)utcTime).Minute.ToString("00"));
                    if (dayDifference == 1)
                    {
                        utcTimeClock = "(+1)";
                    }
                    else if (dayDifference == -1)
                    {
                        utcTimeClock = "(-1)";
                    }                    
                }
            }
            catch (Exception exception)
            {
                // Errors are not rethrown, so callers cannot tell a failed lookup from a real
                // "00:00" except through this log entry.
                Logger.Log(LoggerLevel.Error, "Error calculating current time at the origin airport.", exception);
            }

            return new Tuple<string, string>(localTimeClock, utcTimeClock);
        }

        #endregion
    }
}
