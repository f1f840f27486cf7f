/*
 * Models one delay entry on a flight segment: a delay code, an optional looked-up DelayCode
 * object, a duration and remarks, plus created and updated audit fields. Deletion is a soft flag
 * set by MarkDeleted and cleared by MarkUndeleted, which also stamp the current user and UTC time.
 * The duration is stored as a nullable TimeSpan and exposed as whole minutes and as "hh:mm" text.
 * FlightDelays sums the durations of entries not flagged deleted into a total "hh:mm" string in
 * which hours may exceed 23.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

using DTO = TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class FlightDelay : BaseObject
    {
        private Guid _id;
        private Guid _flightID;
        private byte _flightSegmentNo;
        private string _delayCode;
        private DelayCode _delay;
        private TimeSpan? _delayTime;
        private string _delayRemarks;
        private bool _isDeleted;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;

        /// <summary>
        /// The segment number starts at 1. The delay time starts at a zero TimeSpan, not null, so a
        /// new delay passes the DelayTime rule until it is explicitly cleared.
        /// </summary>
        public FlightDelay()
            : base()
        {
            _id = Guid.Empty;
            _flightID = Guid.Empty;
            _flightSegmentNo = 1;
            _delayCode = string.Empty;
            _delay = null;
            _delayTime = new TimeSpan(0);
            _delayRemarks = string.Empty;
            _isDeleted = false;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
        }

        #region Validation Rules
        /// <summary>
        /// Adds three required-field rules to the base rules. Each rule is keyed by its property
        /// name and calls the matching IsValid method below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var newValidationRules = base.CreateValidationRules();
            newValidationRules.Add(new SimpleValidationRule("DelayCode", "Delay Code is required", IsValidDelayCode));
            newValidationRules.Add(new SimpleValidationRule("DelayTime", "Delay Time is required", IsValidDelayTime));
            newValidationRules.Add(new SimpleValidationRule("DelayRemarks", "Delay Remarks are required", IsValidDelayRemarks));
            return newValidationRules;
        }

        public bool IsValidDelayCode()
        {
            return (!string.IsNullOrEmpty(_delayCode));
        }

        public bool IsValidDelayTime()
        {
            // This checks only that a value is present, so a zero duration counts as valid.
            return (_delayTime.HasValue);
        }

        public bool IsValidDelayRemarks()
        {
            return (!string.IsNullOrEmpty(_delayRemarks));
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref this._id, value); }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { ChangeProperty("FlightID", ref this._flightID, value); }
        }

        public byte FlightSegmentNo
        {
            get { return _flightSegmentNo; }
            set { ChangeProperty("FlightSegmentNo", ref this._flightSegmentNo, value); }
        }

        [AuditTrail()]
        public string DelayCode
        {
            get { return _delayCode; }
            set { ChangeProperty("DelayCode", ref this._delayCode, value); }
        }

        /// <summary>
        /// The setter assigns the field directly and does not go through ChangeProperty as the
        /// other setters do. The object is separate from the DelayCode string, and nothing here
        /// keeps the two in step.
        /// </summary>
        public DelayCode Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }

        /// <summary>
        /// Returns an empty string when no DelayCode object has been attached, rather than null.
        /// </summary>
        public string NumericDelayCode
        {
            get
            {
                if (_delay != null)
                {
                    return _delay.NumericCode;
                }
                return string.Empty;
            }
        }

        [AuditTrail()]
        public TimeSpan? DelayTime
        {
            get { return _delayTime; }
            set { ChangeProperty("DelayTime", ref this._delayTime, value); }
        }

        [AuditTrail()]
        public string DelayRemarks
        {
            get { return _delayRemarks; }
            set { ChangeProperty("DelayRemarks", ref this._delayRemarks, value); }
        }

        [AuditTrail()]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { ChangeProperty("IsDeleted", ref this._isDeleted, value); }
        }

        [AuditTrail()]
        public string CreatedBy
        {
            get { return _createdBy; }
            set { ChangeProperty("CreatedBy", ref this._createdBy, value); }
        }

        [AuditTrail()]
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty("CreatedTimestampUTC", ref this._createdTimestampUTC, value); }
        }

        [AuditTrail()]
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty("UpdatedBy", ref this._updatedBy, value); }
        }

        [AuditTrail()]
        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty("UpdatedTimestampUTC", ref this._updatedTimestampUTC, value); }
        }

        public int? DelayTimeMinutes
        {
            get
            {
                int? totalDelayTimeInMinutes = null;
                if (DelayTime.HasValue)
                {
                    // The cast truncates fractional minutes, so a span of 1 hour 30.5 minutes
                    // gives 90.
                    totalDelayTimeInMinutes = (int)DelayTime.Value.TotalMinutes;
                }
                return totalDelayTimeInMinutes;
            }
            set
            {
                // Setting null clears the delay time. It writes through DelayTime, so
                // ChangeProperty applies.
                DelayTime = value.HasValue ? TimeSpan.FromMinutes(value.Value) : (TimeSpan?)null;
            }
        }

        public string FormattedDelayTime
        {
            get
            {
                if (!DelayTime.HasValue)
                {
                    return string.Empty;
                }
                else
                {
                    // Built from the Hours and Minutes components of the span, each padded to two
                    // digits. For example, 65 minutes gives "01:05", and seconds are not shown.
                    return string.Format("{0}:{1}", DelayTime.Value.Hours.ToString("00"), DelayTime.Value.Minutes.ToString("00"));
                }
            }
        }

        public DateTime? DelayTimeFormat
        {
            get
            {
                if (DelayTime.HasValue)
                {
                    return Convert.ToDateTime(_delayTime.ToString());
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A soft delete: the entry stays in its list, and only IsDeleted changes, together with
        /// the audit stamp taken from ContextHelper.ApplicationUsername and the current UTC time.
        /// </summary>
        public void MarkDeleted()
        {
            UpdatedBy = ContextHelper.ApplicationUsername;
            UpdatedTimestampUTC = DateTime.UtcNow;
            IsDeleted = true;
        }

        public void MarkUndeleted()
        {
            UpdatedBy = ContextHelper.ApplicationUsername;
            UpdatedTimestampUTC = DateTime.UtcNow;
            IsDeleted = false;
        }
        #endregion
    }

    [Serializable]
    public class FlightDelays : BaseObjectList<FlightDelay>
    {
        #region Constructors
        public FlightDelays()
            : base()
        { }
        #endregion

        #region Public Properties
        /// <summary>
        /// True if any entry reports IsDirty. An empty list gives false.
        /// </summary>
        public bool IsDirty
        {
            get { return this.Any(x => x.IsDirty); }
        }

        /// <summary>
        /// Deleted entries and entries with no delay time are skipped. An empty list gives "00:00".
        /// </summary>
        public string TotalDelayTime
        {
            get
            {
                TimeSpan totalDelayTime = TimeSpan.Zero;
                
                foreach (FlightDelay flightDelay in this)
                {
                    if (!flightDelay.IsDeleted)
                    {
                        if (flightDelay.DelayTime.HasValue)
                        {
                            totalDelayTime = totalDelayTime.Add(flightDelay.DelayTime.Value);
                        }
                    }
                }

                // Days are folded into the hour count so that totals can pass 24 hours. For
                // example, 23:30 plus 01:45 is 1 day 01:15, which gives 24 + 1 = 25 and returns
                // "25:15".
                int totalHours = totalDelayTime.Days * 24;
                totalHours += totalDelayTime.Hours;

                return string.Format("{0}:{1}", totalHours.ToString("00"), totalDelayTime.Minutes.ToString("00"));
            }
        }
        #endregion
    }
}
