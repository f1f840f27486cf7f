/*
 * Holds the time, status and load members of the FlightSegment business object. Stored event times
 * are treated as airport-local wall-clock values. UTC and user-time views are worked out on each
 * read: departure events use the origin airport's zone, arrival events use the destination
 * airport's zone, and the result is null when a zone is missing or the conversion rejects the
 * time. Punctuality checks compare estimated against scheduled local times, and they feed the
 * on-time status flags, their description, and the departure status text and colour. Flight time,
 * fuel and weight totals are also computed on each read from stored values, passenger and crew
 * lists, bags and carrier defaults, so every read reflects the current state and the current
 * clock.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System;
using System.Drawing;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// FlightSegment Business Object
    /// </summary>
    public partial class FlightSegment : BaseObject
    {
        /// <summary>
        /// Estimated departure moved from the origin airport's zone into the signed-in user's zone.
        /// It is null when the estimate, the origin zone, the user or the user's zone is missing.
        /// </summary>
        public DateTime? EstimatedDepartureTimeUser
        {
            get
            {
                DateTime? estimatedDepartureTimeUser = null;

                if (EstimatedDepartureTime.HasValue && OriginAirport != null && OriginAirport.TimeZone != null && ContextHelper.User != null && ContextHelper.User.TimeZone != null)
                {
                    // The value is passed with its stored Kind. ConvertTime raises
                    // ArgumentException when that Kind disagrees with the source zone, or when the
                    // time does not exist there (for example, inside a spring-forward gap). Either
                    // failure is swallowed, so the property returns null rather than throwing.
                    try
                    {
                        estimatedDepartureTimeUser = TimeZoneInfo.ConvertTime(EstimatedDepartureTime.Value, OriginAirport.TimeZone, ContextHelper.User.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return estimatedDepartureTimeUser;
            }
        }
        /// <summary>
        /// Prefers the estimate and falls back to the schedule. Both are origin-local times, so the
        /// result is null only when neither is set.
        /// </summary>
        public DateTime? DepartureTime { get { return this.EstimatedDepartureTime == null ? this.ScheduledDepartureTime : this.EstimatedDepartureTime; } }
        public DateTime? DepartureTimeUTC { get { return this.EstimatedDepartureTimeUTC == null ? this.ScheduledDepartureTimeUTC : this.EstimatedDepartureTimeUTC; } }
        /// <summary>
        /// Gives the day of the month (1 to 31) of the scheduled UTC departure, or 0 when there is
        /// none. A month boundary, such as 31 then 1, is not treated as consecutive.
        /// </summary>
        public int ScheduledDepartureDayUTC { get { return this.ScheduledDepartureTimeUTC == null ? 0 : this.ScheduledDepartureTimeUTC.Value.Day; } }
        /// <summary>
        /// Reports whether the scheduled departure exists as a real local time at the origin
        /// airport. It is used as a validation check rather than as a conversion.
        /// </summary>
        public bool IsValidScheduledDepartureTimeZone
        {
            get
            {
                bool isValidScheduledDepartureTimeZone = false;

                // When there is nothing to check (no time, no airport or no zone), the time counts
                // as valid, so a missing zone never fails validation.
                if (!ScheduledDepartureTime.HasValue || OriginAirport == null || OriginAirport.TimeZone == null)
                {
                    isValidScheduledDepartureTimeZone = true;
                }
                else
                {
                    try
                    {
                        // SpecifyKind to Unspecified stops the stored Kind from causing a
                        // zone-mismatch error. An ArgumentException here therefore means the
                        // wall-clock time does not exist in the origin zone, such as 02:30 on a
                        // spring-forward day. The converted result itself is discarded.
                        TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(ScheduledDepartureTime.Value, DateTimeKind.Unspecified), OriginAirport.TimeZone);
                        isValidScheduledDepartureTimeZone = true;
                    }
                    catch (System.ArgumentException)
                    {
                        isValidScheduledDepartureTimeZone = false;
                    }
                }

                return isValidScheduledDepartureTimeZone;
            }
        }


        /// <summary>
        /// Recorded off-blocks time, treated as local to the origin airport. It is the source for
        /// OffBlocksTimeUTC.
        /// </summary>
        [AuditTrail]
        public DateTime? OffBlocksTime
        {
            get { return this._offBlocksTime; }
            set { ChangeProperty(nameof(OffBlocksTime), ref this._offBlocksTime, value); }
        }

        /// <summary>
        /// Derived on every read and has no setter, even though it carries the audit attribute. It
        /// is null when off-blocks is unset, the origin zone is missing, or the local time does not
        /// exist in that zone.
        /// </summary>
        [AuditTrail]
        public DateTime? OffBlocksTimeUTC
        {
            get
            {
                DateTime? offBlocksTimeUTC = null;

                if (this.OffBlocksTime.HasValue && this.OriginAirport != null && this.OriginAirport.TimeZone != null)
                {
                    try
                    {
                        // Forcing Unspecified makes ConvertTimeToUtc read the value as origin
                        // wall-clock time, whatever Kind it was stored with. For example, 14:00 at
                        // a UTC+2 origin becomes 12:00 UTC.
                        offBlocksTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.OffBlocksTime.Value, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
                    }
                    catch (System.ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return offBlocksTimeUTC;
            }
        }

        [AuditTrail]
        public DateTime? TakeOffTime
        {
            get { return this._takeOffTime; }
            set { ChangeProperty(nameof(TakeOffTime), ref this._takeOffTime, value); }
        }

        /// <summary>
        /// Take-off in UTC, using the same rules as OffBlocksTimeUTC. CalculatedFlightTime does its
        /// own conversion and does not read this property.
        /// </summary>
        [AuditTrail]
        public DateTime? TakeOffTimeUTC
        {
            get
            {
                DateTime? takeOffTimeUTC = null;

                if (this.TakeOffTime.HasValue && this.OriginAirport != null && this.OriginAirport.TimeZone != null)
                {
                    try
                    {
                        takeOffTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.TakeOffTime.Value, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return takeOffTimeUTC;
            }
        }

        [AuditTrail]
        public DateTime? ScheduledArrivalTime
        {
            get { return this._scheduledArrivalTime; }
            set { ChangeProperty(nameof(ScheduledArrivalTime), ref this._scheduledArrivalTime, value); }
        }

        /// <summary>
        /// Scheduled arrival converted with the destination airport's zone, because arrival times
        /// are local to where the aircraft lands. It is also the fallback used by
        /// EstimatedArrivalTimeUTC.
        /// </summary>
        public DateTime? ScheduledArrivalTimeUTC
        {
            get
            {
                DateTime? scheduledArrivalTimeUTC = null;

                if (ScheduledArrivalTime.HasValue && DestinationAirport != null && DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        scheduledArrivalTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(ScheduledArrivalTime.Value, DateTimeKind.Unspecified), DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return scheduledArrivalTimeUTC;
            }
        }

        /// <summary>
        /// Scheduled arrival moved from the destination zone into the user's zone. It follows the
        /// same null and ArgumentException rules as EstimatedDepartureTimeUser.
        /// </summary>
        public DateTime? ScheduledArrivalTimeUser
        {
            get
            {
                DateTime? scheduledArrivalTimeUser = null;

                if (this.ScheduledArrivalTime.HasValue && this.DestinationAirport != null && this.DestinationAirport.TimeZone != null && ContextHelper.User != null && ContextHelper.User.TimeZone != null)
                {
                    try
                    {
                        scheduledArrivalTimeUser = TimeZoneInfo.ConvertTime(this.ScheduledArrivalTime.Value, this.DestinationAirport.TimeZone, ContextHelper.User.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return scheduledArrivalTimeUser;
            }
        }

        [AuditTrail]
        public DateTime? EstimatedArrivalTime
        {
            get { return this._estimatedArrivalTime; }
            set { this.ChangeProperty(nameof(EstimatedArrivalTime), ref this._estimatedArrivalTime, value); }
        }

        /// <summary>
        /// UTC estimated arrival. Because of the fallback below, it is null only when the scheduled
        /// arrival UTC is also null. OnTimePerformanceStatus relies on this to decide whether the
        /// flight has arrived.
        /// </summary>
        [AuditTrail]
        public DateTime? EstimatedArrivalTimeUTC
        {
            get
            {
                DateTime? estimatedArrivalTimeUTC = null;

                if (EstimatedArrivalTime.HasValue && DestinationAirport != null && DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        estimatedArrivalTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(EstimatedArrivalTime.Value, DateTimeKind.Unspecified), DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                // Also covers the case where an estimate exists but cannot be converted (an
                // invalid local time or a missing zone). The scheduled UTC time then stands in for
                // it.
                if (estimatedArrivalTimeUTC == null)
                {
                    // Default to scheduled arrival time if estimated arrival time is not populated
                    estimatedArrivalTimeUTC = ScheduledArrivalTimeUTC;
                }

                return estimatedArrivalTimeUTC;
            }
        }

        /// <summary>
        /// Local arrival time, estimate first and schedule second, mirroring DepartureTime.
        /// </summary>
        public DateTime? ArrivalTime { get { return this.EstimatedArrivalTime == null ? this.ScheduledArrivalTime : this.EstimatedArrivalTime; } }
        /// <summary>
        /// EstimatedArrivalTimeUTC already falls back to the scheduled arrival, so this yields the
        /// same value as that property.
        /// </summary>
        public DateTime? ArrivalTimeUTC { get { return this.EstimatedArrivalTimeUTC == null ? this.ScheduledArrivalTimeUTC : this.EstimatedArrivalTimeUTC; } }
        /// <summary>
        /// Same check as IsValidScheduledDepartureTimeZone, applied to the scheduled arrival and
        /// the destination airport's zone.
        /// </summary>
        public bool IsValidScheduledArrivalTimeZone
        {
            get
            {
                bool isValidScheduledArrivalTimeZone = false;

                if (!this.ScheduledArrivalTime.HasValue || this.DestinationAirport == null || this.DestinationAirport.TimeZone == null)
                {
                    isValidScheduledArrivalTimeZone = true;
                }
                else
                {
                    try
                    {
                        TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.ScheduledArrivalTime.Value, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                        isValidScheduledArrivalTimeZone = true;
                    }
                    catch (ArgumentException)
                    {
                        isValidScheduledArrivalTimeZone = false;
                    }
                }

                return isValidScheduledArrivalTimeZone;
            }
        }

        [AuditTrail]
        public DateTime? TouchDownTime
        {
            get { return this._touchDownTime; }
            set { ChangeProperty(nameof(TouchDownTime), ref this._touchDownTime, value); }
        }

        /// <summary>
        /// Touch-down in UTC, using the destination zone. It is null on a missing time or zone, or
        /// on an invalid local time.
        /// </summary>
        [AuditTrail]
        public DateTime? TouchDownTimeUTC
        {
            get
            {
                DateTime? touchDownTimeUTC = null;

                if (this.TouchDownTime.HasValue && this.DestinationAirport != null && this.DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        touchDownTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.TouchDownTime.Value, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return touchDownTimeUTC;
            }
        }

        [AuditTrail]
        public DateTime? OnBlocksTime
        {
            get { return this._onBlocksTime; }
            set { ChangeProperty(nameof(OnBlocksTime), ref this._onBlocksTime, value); }
        }

        /// <summary>
        /// On-blocks in UTC, following the same destination-zone rules as TouchDownTimeUTC.
        /// </summary>
        [AuditTrail]
        public DateTime? OnBlocksTimeUTC
        {
            get
            {
                DateTime? onBlocksTimeUTC = null;

                if (this.OnBlocksTime.HasValue && this.DestinationAirport != null && this.DestinationAirport.TimeZone != null)
                {
                    try
                    {
                        onBlocksTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.OnBlocksTime.Value, DateTimeKind.Unspecified), this.DestinationAirport.TimeZone);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing
                    }
                }

                return onBlocksTimeUTC;
            }
        }

        /// <summary>
        /// Countdown to departure formatted as hours and minutes. It is capped at "72:00+", shows
        /// "00:00" once departure has passed, and is empty when there is no departure time.
        /// </summary>
        public string DepartureTimeClock
        {
            get
            {
                TimeSpan? timeSpan;
                long totalHours = 0, totalMinutes = 0;
                string departureTimeClock = string.Empty;

                try
                {
                    // Subtracting from a null DepartureTimeUTC gives a null span. Calling .Value
                    // on it then throws, and the catch below leaves the result as an empty string.
                    timeSpan = DepartureTimeUTC - DateTime.UtcNow;

                    // Hours are floored and minutes come from the span's minute component. For
                    // example, 5 h 7 min 40 s ahead gives 5 and 7, shown as "05:07"; 30 minutes
                    // ahead gives 0 and 30, shown as "00:30".
                    totalHours = Convert.ToInt64(Math.Floor(timeSpan.Value.TotalHours));
                    totalMinutes = timeSpan.Value.Minutes;

                    // The 72-hour cap keeps the hours within the fixed clock width. For example,
                    // 80 hours ahead shows "72:00+" instead of "80:xx".
                    if (totalHours >= 72)
                    {
                        departureTimeClock = "72:00+";
                    }
                    else if (totalHours < 0 || totalMinutes < 0)
                    {
                        departureTimeClock = "00:00";
                    }
                    else
                    {
                        departureTimeClock = string.Format("{0}:{1}", totalHours.ToString("00"), totalMinutes.ToString("00"));
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }

                return departureTimeClock;
            }
        }

        /// <summary>
        /// Hours until departure, negative once it has passed. Convert.ToInt64 rounds to the
        /// nearest whole number, with halves going to the even number, so 2.5 h gives 2 and 3.5 h
        /// gives 4. This differs from the floor used by DepartureTimeClock.
        /// </summary>
        public long HoursToDeparture
        {
            get
            {
                long totalHoursToDeparture = 0;

                try
                {
                    TimeSpan timeSpan = (this.DepartureTimeUTC - DateTime.UtcNow).Value;
                    // A missing DepartureTimeUTC makes .Value throw, which is caught and turned
                    // into 0. Zero therefore means either "no time" or "departing about now".
                    totalHoursToDeparture = Convert.ToInt64(timeSpan.TotalHours);
                }
                catch (Exception)
                {
                    totalHoursToDeparture = 0;
                }

                return totalHoursToDeparture;
            }
        }

        /// <summary>
        /// Minutes until departure, rounded like HoursToDeparture, so 90.5 min gives 90. A negative
        /// value means departure has passed, which is how OnTimePerformanceStatus detects boarding.
        /// It is 0 when there is no departure time.
        /// </summary>
        public long MinutesToDeparture
        {
            get
            {
                long totalMinutesToDeparture = 0;

                try
                {
                    TimeSpan timeSpan = (this.DepartureTimeUTC - DateTime.UtcNow).Value;
                    totalMinutesToDeparture = Convert.ToInt64(timeSpan.TotalMinutes);
                }
                catch (Exception)
                {
                    totalMinutesToDeparture = 0;
                }

                return totalMinutesToDeparture;
            }
        }

        /// <summary>
        /// Returns the current time at the origin as ("HH:mm", day marker). The marker is only
        /// filled in UTC mode, and only when Conversion.DaysDifference gives exactly 1 or -1;
        /// otherwise it is empty.
        /// </summary>
        public System.Tuple<string, string> CurrentOriginTimeClock(bool isLocalTime)
        {
            DateTime currentLocalTime, currentUtcTime;
            int daysDifference = 0;
            string currentTimeClock = "00:00";
            string departureDateDifference = string.Empty;

            try
            {
                // With no origin airport there is no zone to apply, so the clock falls back to UTC
                // and the marker stays empty whatever isLocalTime asks for.
                if (OriginAirport == null)
                {
                    currentUtcTime = DateTime.UtcNow;
                    currentTimeClock = string.Format("{0}:{1}", currentUtcTime.Hour.ToString("00"), currentUtcTime.Minute.ToString("00"));
                }
                else
                {
                    // DateTime.UtcNow is read separately for the local and UTC values, so the two
                    // come from slightly different instants.
                    currentLocalTime = OriginAirport.ConvertUtcTimeToLocal(DateTime.UtcNow).Value;
                    currentUtcTime = DateTime.UtcNow;
                    daysDifference = Conversion.DaysDifference(currentUtcTime, currentLocalTime);

                    if (isLocalTime)
                    {
                        currentTimeClock = string.Format("{0}:{1}", currentLocalTime.Hour.ToString("00"), currentLocalTime.Minute.ToString("00"));
                    }
                    else
                    {
                        currentTimeClock = string.Format("{0}:{1}", currentUtcTime.Hour.ToString("00"), currentUtcTime.Minute.ToString("00"));

                        if (daysDifference == 1)
                        {
                            departureDateDifference = "(+1)";
                        }
                        else if (daysDifference == -1)
                        {
                            departureDateDifference = "(-1)";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the stored origin code rather than rethrown. The tuple
                // still returns, holding whatever clock text was set before the failure, which is
                // "00:00" if none was.
                Logger.Log(LoggerLevel.Error, string.Format("Error calculating current time at the origin airport: {0}", this._originIATA), ex);
            }

            return new System.Tuple<string, string>(currentTimeClock, departureDateDifference);
        }

        /// <summary>
        /// True when the estimate is not later than the schedule, so an early estimate counts as on
        /// time. Scheduled 10:00 with estimated 10:05 gives false. When either time is missing, the
        /// flight is assumed on time.
        /// </summary>
        public bool IsOnTimeDeparture
        {
            get
            {
                if (this.EstimatedDepartureTime.HasValue && this.ScheduledDepartureTime.HasValue)
                {
                    // Both values are origin-local, so they are compared directly without any zone
                    // conversion.
                    return this.ScheduledDepartureTime.Value >= this.EstimatedDepartureTime.Value;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Arrival counterpart of IsOnTimeDeparture, comparing destination-local estimated and
        /// scheduled arrival times.
        /// </summary>
        public bool IsOnTimeArrival
        {
            get
            {
                if (this.EstimatedArrivalTime.HasValue && this.ScheduledArrivalTime.HasValue)
                {
                    return this.ScheduledArrivalTime.Value >= this.EstimatedArrivalTime.Value;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Flags value combining a phase (Departed or Boarded) with punctuality (OnTime or
        /// Delayed). Every path ORs in exactly one of OnTime or Delayed. The initial NoSchedule
        /// value is kept only when no phase replaces it.
        /// </summary>
        public FlightOnTimePerformanceStatus OnTimePerformanceStatus
        {
            get
            {
                var onTimePerformanceStatus = FlightOnTimePerformanceStatus.NoSchedule;

                // A value here comes from the estimated or the scheduled arrival in UTC. The
                // "else" branch is therefore reached only when neither arrival time can be
                // converted.
                if (this.EstimatedArrivalTimeUTC.HasValue)
                {
                    // Once the current UTC time reaches the expected arrival, the flight is
                    // treated as having departed, and arrival punctuality decides the second flag.
                    // For example, scheduled 14:00, estimated 14:20, now 14:25 gives
                    // Departed|Delayed.
                    if (DateTime.UtcNow >= this.EstimatedArrivalTimeUTC)
                    {
                        onTimePerformanceStatus = FlightOnTimePerformanceStatus.Departed;

                        if (!this.IsOnTimeArrival)
                        {
                            onTimePerformanceStatus |= FlightOnTimePerformanceStatus.Delayed;
                        }
                        else
                        {
                            onTimePerformanceStatus |= FlightOnTimePerformanceStatus.OnTime;
                        }
                    }
                    else
                    {
                        // Boarded requires a stored estimated departure, and the departure time
                        // must already be past, meaning MinutesToDeparture is below zero. With
                        // only a scheduled time, no phase flag is set.
                        if (this.EstimatedDepartureTime.HasValue && this.MinutesToDeparture < 0)
                        {
                            onTimePerformanceStatus = FlightOnTimePerformanceStatus.Boarded;
                        }

                        // Before arrival, departure punctuality is used, not arrival punctuality.
                        if (!this.IsOnTimeDeparture)
                        {
                            onTimePerformanceStatus |= FlightOnTimePerformanceStatus.Delayed;
                        }
                        else
                        {
                            onTimePerformanceStatus |= FlightOnTimePerformanceStatus.OnTime;
                        }
                    }
                }
                else
                {
                    // Without any arrival time, the same boarding and departure-punctuality logic
                    // applies as in the pre-arrival branch.
                    if (this.EstimatedDepartureTime.HasValue && this.MinutesToDeparture < 0)
                    {
                        onTimePerformanceStatus = FlightOnTimePerformanceStatus.Boarded;
                    }

                    if (!this.IsOnTimeDeparture)
                    {
                        onTimePerformanceStatus |= FlightOnTimePerformanceStatus.Delayed;
                    }
                    else
                    {
                        onTimePerformanceStatus |= FlightOnTimePerformanceStatus.OnTime;
                    }
                }

                return onTimePerformanceStatus;
            }
        }

        /// <summary>
        /// Builds text such as "&lt;phase&gt; / &lt;punctuality&gt;" from the enum descriptions.
        /// Departed outranks Boarded, and OnTime is checked before Delayed. With no phase flag,
        /// only the punctuality text is returned.
        /// </summary>
        public string OnTimePerformanceDescription
        {
            get
            {
                // The status is read once and then reused, because each read of
                // OnTimePerformanceStatus recomputes it against the current clock.
                FlightOnTimePerformanceStatus onTimePerformanceStatus = this.OnTimePerformanceStatus;

                string statusDescription = string.Empty;

                if (onTimePerformanceStatus.HasFlag(FlightOnTimePerformanceStatus.Departed))
                {
                    statusDescription = string.Format("{0} / ", FlightOnTimePerformanceStatus.Departed.GetDescription());
                }
                else if (onTimePerformanceStatus.HasFlag(FlightOnTimePerformanceStatus.Boarded))
                {
                    statusDescription = string.Format("{0} / ", FlightOnTimePerformanceStatus.Boarded.GetDescription());
                }

                if (onTimePerformanceStatus.HasFlag(FlightOnTimePerformanceStatus.OnTime))
                {
                    statusDescription += FlightOnTimePerformanceStatus.OnTime.GetDescription();
                }
                else if (onTimePerformanceStatus.HasFlag(FlightOnTimePerformanceStatus.Delayed))
                {
                    statusDescription += FlightOnTimePerformanceStatus.Delayed.GetDescription();
                }

                return statusDescription;
            }
        }

        /// <summary>
        /// Cancellation is checked last so that it overrides a delay. A cancelled flight that was
        /// also late still reads "Cancelled".
        /// </summary>
        public string DepartureStatus
        {
            get
            {
                string departureStatus = "On Time";

                if (!this.IsOnTimeDeparture)
                {
                    departureStatus = "Delayed";
                }

                if (this.IsCancelled)
                {
                    departureStatus = "Cancelled";
                }

                return departureStatus;
            }
        }

        /// <summary>
        /// Uses the same precedence as DepartureStatus: black by default, the warning colour when
        /// delayed, and the error colour when cancelled. The colours are parsed from HTML colour
        /// strings on every read.
        /// </summary>
        public Color DepartureStatusColor
        {
            get
            {
                Color departureStatusColor = Color.Black;

                if (!this.IsOnTimeDeparture)
                {
                    departureStatusColor = ColorTranslator.FromHtml(Constants.WarningColor);
                }

                if (this.IsCancelled)
                {
                    departureStatusColor = ColorTranslator.FromHtml(Constants.ErrorColor);
                }

                return departureStatusColor;
            }
        }

        /// <summary>
        /// Stored flight-time estimate with no audit attribute. CalculatedFlightTime uses it only
        /// when it is greater than zero.
        /// </summary>
        public TimeSpan? EstimatedFlightTime
        {
            get { return this._estimatedFlightTime; }
            set { ChangeProperty(nameof(EstimatedFlightTime), ref this._estimatedFlightTime, value); }
        }

        /// <summary>
        /// Stored actual flight time. Nothing in this file reads it.
        /// </summary>
        public TimeSpan? ActualFlightTime
        {
            get { return this._actualFlightTime; }
            set { ChangeProperty(nameof(ActualFlightTime), ref this._actualFlightTime, value); }
        }

        /// <summary>
        /// Flight time chosen in order: a positive EstimatedFlightTime; then touch-down minus
        /// take-off converted through both airports' zones; then the raw local difference. It is
        /// null when no estimate is usable and either event time is missing.
        /// </summary>
        public TimeSpan? CalculatedFlightTime
        {
            get
            {
                TimeSpan? calculatedFlightTime = null;

                // An estimate of zero or a negative estimate is ignored, so the measured times are
                // used instead.
                if (this.EstimatedFlightTime.HasValue && this.EstimatedFlightTime.Value.TotalMinutes > 0)
                {
                    // Use the estimated flight time value when greater than zero
                    calculatedFlightTime = this.EstimatedFlightTime;
                }
                else if (this.TouchDownTime != null && this.TakeOffTime != null)
                {
                    // Calculate estimated flight time based on travel time zone information
                    if (this.OriginAirport != null && this.OriginAirport.TimeZone != null && this.DestinationAirport != null && this.DestinationAirport.TimeZone != null)
                    {
                        try
                        {
                            // If a local time does not exist in its zone, the ArgumentException is
                            // swallowed and the result stays null.
                            var touchdownTimeUtc = this.DestinationAirport.ConvertLocalTimeToUtc(this.TouchDownTime.Value);
                            var takeoffTimeUtc = this.OriginAirport.ConvertLocalTimeToUtc(this.TakeOffTime.Value);

                            // Touchdown is converted with the destination zone and takeoff with
                            // the origin zone, so the difference is true elapsed time across
                            // zones.
                            calculatedFlightTime = touchdownTimeUtc.Value.Subtract(takeoffTimeUtc.Value);
                        }
                        catch (ArgumentException)
                        {
                            // Do nothing
                        }
                    }
                    else
                    {
                        // Calculate estimated flight time when no time zone information is available
                        var touchdownTime = this.TouchDownTime.Value;
                        var takeoffTime = this.TakeOffTime.Value;

                        calculatedFlightTime = touchdownTime.Subtract(takeoffTime);
                    }
                }

                return calculatedFlightTime;
            }
        }

        /// <summary>
        /// Total minutes of CalculatedFlightTime. The int cast truncates toward zero, so 95.9 min
        /// gives 95. It is null when no flight time is available.
        /// </summary>
        public int? FlightTimeMinutes
        {
            get
            {
                var estimatedFlightTime = this.CalculatedFlightTime;

                int? flightTimeMinutes = null;

                if (estimatedFlightTime != null)
                {
                    flightTimeMinutes = (int)estimatedFlightTime.Value.TotalMinutes;
                }

                return flightTimeMinutes;
            }
        }

        /// <summary>
        /// Uses the span's Hours and Minutes components, not its totals, so any whole days in the
        /// span are not part of the text. It is empty when there is no flight time.
        /// </summary>
        public string FormattedFlightTime
        {
            get
            {
                var estimatedFlightTime = this.CalculatedFlightTime;

                if (estimatedFlightTime == null)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Format("{0}:{1}", estimatedFlightTime.Value.Hours.ToString("00"), estimatedFlightTime.Value.Minutes.ToString("00"));
                }
            }
        }

        /// <summary>
        /// Each string setter below passes the value through FormatString with its own flag and
        /// number before ChangeProperty stores it. The stored value is FormatString's result, not
        /// the raw assignment.
        /// </summary>
        [AuditTrail]
        public string DepartureTerminal
        {
            get { return this._departureTerminal; }
            set { ChangeProperty(nameof(DepartureTerminal), ref this._departureTerminal, FormatString(value, true, 10)); }
        }

        [AuditTrail]
        public string DepartureGate
        {
            get { return this._departureGate; }
            set { ChangeProperty(nameof(DepartureGate), ref this._departureGate, FormatString(value, true, 6)); }
        }


        [AuditTrail]
        public string ArrivalTerminal
        {
            get { return this._arrivalTerminal; }
            set { ChangeProperty(nameof(ArrivalTerminal), ref this._arrivalTerminal, FormatString(value, true, 10)); }
        }

        [AuditTrail]
        public string ArrivalGate
        {
            get { return this._arrivalGate; }
            set { ChangeProperty(nameof(ArrivalGate), ref this._arrivalGate, FormatString(value, true, 6)); }
        }

        [AuditTrail]
        public string BoardingTime
        {
            get { return this._boardingTime; }
            set { ChangeProperty(nameof(BoardingTime), ref this._boardingTime, FormatString(value, true, 5)); }
        }

        [AuditTrail]
        public string Message
        {
            get { return this._message; }
            set { ChangeProperty(nameof(Message), ref this._message, FormatString(value, false, 100)); }
        }

        [AuditTrail]
        public FlightStatus Status
        {
            get { return this._status; }
            set { ChangeProperty(nameof(Status), ref this._status, value); }
        }

        [AuditTrail]
        public bool IsNonSterileAreaDeparture
        {
            get { return this._isNonSterileAreaDeparture; }
            set { ChangeProperty(nameof(IsNonSterileAreaDeparture), ref this._isNonSterileAreaDeparture, value); }
        }

        [AuditTrail]
        public bool IsTechStop
        {
            get { return this._isTechStop; }
            set { ChangeProperty(nameof(IsTechStop), ref this._isTechStop, value); }
        }

        [AuditTrail]
        public bool IsClearanceDestination
        {
            get { return this._isClearanceDestination; }
            set { ChangeProperty(nameof(IsClearanceDestination), ref this._isClearanceDestination, value); }
        }

        /// <summary>
        /// Drives DepartureStatus and DepartureStatusColor. Setting it does not fill the
        /// CancelledBy, timestamp or reason fields; those are set separately.
        /// </summary>
        [AuditTrail]
        public bool IsCancelled
        {
            get { return this._isCancelled; }
            set { ChangeProperty(nameof(IsCancelled), ref this._isCancelled, value); }
        }

        [AuditTrail]
        public string CancelledBy
        {
            get { return this._cancelledBy; }
            set { ChangeProperty(nameof(CancelledBy), ref this._cancelledBy, FormatString(value, false, 0)); }
        }

        [AuditTrail]
        public DateTime? CancelledTimestampUTC
        {
            get { return this._cancelledTimestampUTC; }
            set { ChangeProperty(nameof(CancelledTimestampUTC), ref this._cancelledTimestampUTC, value); }
        }

        [AuditTrail]
        public string CancelledReason
        {
            get { return this._cancelledReason; }
            set { ChangeProperty(nameof(CancelledReason), ref this._cancelledReason, FormatString(value, false, 200)); }
        }

        /// <summary>
        /// Lock flag stored alongside its own by, timestamp and reason fields. None of them are set
        /// or checked by the other members of this file.
        /// </summary>
        [AuditTrail]
        public bool IsLocked
        {
            get { return this._isLocked; }
            set { ChangeProperty(nameof(IsLocked), ref this._isLocked, value); }
        }

        [AuditTrail]
        public string LockedBy
        {
            get { return this._lockedBy; }
            set { ChangeProperty(nameof(LockedBy), ref this._lockedBy, FormatString(value, false, 0)); }
        }

        [AuditTrail]
        public DateTime? LockedTimestampUTC
        {
            get { return this._lockedTimestampUTC; }
            set { ChangeProperty(nameof(LockedTimestampUTC), ref this._lockedTimestampUTC, value); }
        }

        [AuditTrail]
        public string LockedReason
        {
            get { return this._lockedReason; }
            set { ChangeProperty(nameof(LockedReason), ref this._lockedReason, FormatString(value, false, 200)); }
        }

        /// <summary>
        /// Cargo weight, added to the rounded-up checked-bag weight in TotalDeadloadWeight.
        /// </summary>
        [AuditTrail]
        public int TotalCargoLoad
        {
            get { return this._totalCargoLoad; }
            set { ChangeProperty(nameof(TotalCargoLoad), ref this._totalCargoLoad, value); }
        }

        /// <summary>
        /// Gross weight of checked-in mail bags, taken only from MiscellaneousBags and expressed in
        /// the segment's weight units. It is 0 when that list is null. The decimal is truncated, so
        /// 12.9 gives 12.
        /// </summary>
        public int TotalMailWeight
        {
            get
            {
                decimal totalMailWeight = 0;

                if (this.MiscellaneousBags != null)
                {
                    totalMailWeight += this.MiscellaneousBags.GetBagsWeightByCategoryAndCheckInStatus(BagCategory.MiscellaneousMail, BagCheckInStatus.CheckedIn, WeightUnits, TORVODEX.Shared.Enums.WeightType.Gross, 0);
                }

                return (int)totalMailWeight;
            }
        }

        [AuditTrail]
        public int UpliftFuelLoad
        {
            get { return this._upliftFuelLoad; }
            set { ChangeProperty(nameof(UpliftFuelLoad), ref this._upliftFuelLoad, value); }
        }

        [AuditTrail]
        public int TotalFuelLoad
        {
            get { return this._totalFuelLoad; }
            set { ChangeProperty(nameof(TotalFuelLoad), ref this._totalFuelLoad, value); }
        }

        [AuditTrail]
        public int RemainingFuelLoad
        {
            get { return this._remainingFuelLoad; }
            set { ChangeProperty(nameof(RemainingFuelLoad), ref this._remainingFuelLoad, value); }
        }

        /// <summary>
        /// Fuel on board before uplift. For example, a total of 8000 with an uplift of 5000 gives
        /// 3000. It goes negative if the uplift exceeds the total.
        /// </summary>
        public int StartingFuelLoad
        {
            get { return this.TotalFuelLoad - this.UpliftFuelLoad; }
        }

        /// <summary>
        /// Share of the total fuel that was burned. For example, a total of 8000 with 6000
        /// remaining gives 2000 / 8000 × 100 = 25. A total of zero or below returns 0, which avoids
        /// division by zero.
        /// </summary>
        public decimal FuelBurnedPercentage
        {
            get
            {
                decimal fuelBurnedPercentage = decimal.Zero;

                if (this.TotalFuelLoad > 0)
                {
                    fuelBurnedPercentage = Convert.ToDecimal(this.FuelBurnedWeight) / Convert.ToDecimal(this.TotalFuelLoad) * 100;
                }

                return fuelBurnedPercentage;
            }
        }
        /// <summary>
        /// Total fuel minus remaining fuel. It is negative if the remaining fuel is recorded above
        /// the total.
        /// </summary>
        public int FuelBurnedWeight
        {
            get { return this.TotalFuelLoad - this.RemainingFuelLoad; }
        }
        /// <summary>
        /// Weight without fuel: deadload, passengers and crew, plus cabin-bag weight rounded up to
        /// a whole unit. Checked-bag weight enters through TotalDeadloadWeight.
        /// </summary>
        public int TotalAircraftZeroWeight
        {
            get { return this.TotalDeadloadWeight + this.TotalPassengerWeight + this.TotalCrewWeight + Convert.ToInt32(Math.Ceiling(this.TotalCabinBagWeight)); }
        }

        /// <summary>
        /// Passenger weight using the segment's weight type, with the carrier's default adult male,
        /// adult female and child weights. Kgs defaults are used when the units are Kgs, and Lbs
        /// defaults for any other unit. Carrier is read only when the passenger list exists.
        /// </summary>
        public int TotalPassengerWeight
        {
            get
            {
                int totalPassengerWeight = 0;

                if (this.Passengers != null)
                {
                    totalPassengerWeight = this.Passengers.TotalWeight(PassengerWeightType, WeightUnits == TORVODEX.Shared.Enums.WeightUnit.Kgs ? this.Carrier.DefaultAverageAdultMaleWeightKgs : this.Carrier.DefaultAverageAdultMaleWeightLbs, WeightUnits == TORVODEX.Shared.Enums.WeightUnit.Kgs ? this.Carrier.DefaultAverageAdultFemaleWeightKgs : this.Carrier.DefaultAverageAdultFemaleWeightLbs, WeightUnits == TORVODEX.Shared.Enums.WeightUnit.Kgs ? this.Carrier.DefaultAverageChildWeightKgs : this.Carrier.DefaultAverageChildWeightLbs);
                }

                return totalPassengerWeight;
            }
        }

        /// <summary>
        /// Crew weight using the same unit choice as TotalPassengerWeight, but with only the adult
        /// male and adult female defaults; no child weight is passed.
        /// </summary>
        public int TotalCrewWeight
        {
            get
            {
                int totalCrewWeight = 0;

                if (this.Crew != null)
                {
                    totalCrewWeight = this.Crew.TotalWeight(PassengerWeightType, WeightUnits == TORVODEX.Shared.Enums.WeightUnit.Kgs ? this.Carrier.DefaultAverageAdultMaleWeightKgs : this.Carrier.DefaultAverageAdultMaleWeightLbs, WeightUnits == TORVODEX.Shared.Enums.WeightUnit.Kgs ? this.Carrier.DefaultAverageAdultFemaleWeightKgs : this.Carrier.DefaultAverageAdultFemaleWeightLbs);
                }

                return totalCrewWeight;
            }
        }

        /// <summary>
        /// Adds booked passengers to crew. Seat counts and weights come from separate sources, so
        /// this count can differ from the lists used for the weights.
        /// </summary>
        public int TotalSoulsOnBoardCount
        {
            get { return this.BookedPassengersCount + this.CrewCount; }
        }
        public int TotalSoulsOnBoardWeight
        {
            get { return this.TotalPassengerWeight + this.TotalCrewWeight; }
        }


        /// <summary>
        /// Counts checked-in bags in the checked and miscellaneous categories. Passing null for the
        /// last two arguments means no unit or weight type is applied to a count.
        /// </summary>
        public int TotalCheckedBagCount
        {
            get { return this.Bags.GetBagsCountByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.CheckedIn, null, null); }
        }

        /// <summary>
        /// Checked-in checked and miscellaneous bag weight in the segment's units and bag weight
        /// type, with the carrier's heavy-bag average passed in. The result is left as an unrounded
        /// decimal.
        /// </summary>
        public decimal TotalCheckedBagWeight
        {
            get { return this.Bags.GetBagsWeightByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.CheckedIn, this.WeightUnits, this.BagWeightType, this.Carrier.HeavyBagAverageWeight); }
        }

        /// <summary>
        /// Counts checked-in carry-on bags, the cabin counterpart of TotalCheckedBagCount.
        /// </summary>
        public int TotalCabinBagCount
        {
            get { return this.Bags.GetBagsCountByCategoryAndCheckInStatus(Bag.CarryOnBagCategoryTypes, BagCheckInStatus.CheckedIn, null, null); }
        }

        public decimal TotalCabinBagWeight
        {
            get { return this.Bags.GetBagsWeightByCategoryAndCheckInStatus(Bag.CarryOnBagCategoryTypes, BagCheckInStatus.CheckedIn, this.WeightUnits, this.BagWeightType, this.Carrier.HeavyBagAverageWeight); }
        }

        public int TotalBagCount
        {
            get { return this.TotalCheckedBagCount + this.TotalCabinBagCount; }
        }

        /// <summary>
        /// Exact decimal sum of checked and cabin bag weight. The load totals instead round each
        /// part up separately, so they can exceed this value by up to 2.
        /// </summary>
        public decimal TotalBagWeight
        {
            get { return this.TotalCheckedBagWeight + this.TotalCabinBagWeight; }
        }

        /// <summary>
        /// Cargo plus checked-bag weight rounded up. For example, 500 with 1234.2 gives 500 + 1235
        /// = 1735.
        /// </summary>
        public int TotalDeadloadWeight
        {
            get { return Convert.ToInt32(this.TotalCargoLoad + Math.Ceiling(this.TotalCheckedBagWeight)); }
        }

        /// <summary>
        /// Zero-fuel weight plus the total fuel load, in the same units as the parts.
        /// </summary>
        public int TotalAircraftWeight
        {
            get { return this.TotalAircraftZeroWeight + this.TotalFuelLoad; }
        }

        /// <summary>
        /// True only when the fuel load is strictly above the configured maximum, so a load exactly
        /// at capacity is false. It is false when the aircraft configuration is unknown.
        /// </summary>
        public bool IsMaxedOutAircraftFuelLoad
        {
            get
            {
                if (this.AircraftConfiguration == null)
                {
                    return false;
                }

                return (this.TotalFuelLoad > this.AircraftConfiguration.MaxFuelCapacity);
            }
        }
    }
}
