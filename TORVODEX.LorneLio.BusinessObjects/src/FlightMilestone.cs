using System;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a typical milestone consideration for a flight movement for clearance.
    /// </summary>
    public class FlightMilestone : BaseObject
    {
        #region Constructors
        /// <summary>
        /// Starts on segment 1 because segments are 1-based; no start time is set, so a default
        /// milestone has no duration.
        /// </summary>
        public FlightMilestone()
            : base()
        {
            this._flightID = Guid.Empty;
            this._flightSegmentNo = 1;//Set to First Segment.
            this._milestoneType = FlightMilestoneType.NotSet;
            this._milestoneDescription = string.Empty;
            this._milestoneBy = string.Empty;
            this._milestoneStartTimestamp = null;
            this._milestoneEndTimestamp = null;
        }
        /// <summary>
        /// Records who raised the milestone and starts it now in UTC; the end stays open until set.
        /// </summary>
        public FlightMilestone(Guid flightID, byte flightSegmentNo,
            FlightMilestoneType milestoneType)
            : this()
        {
            this._flightID = flightID;
            this._flightSegmentNo = flightSegmentNo;
            this._milestoneType = milestoneType;
            this._milestoneDescription = string.Empty;
            // Falls back to "system" when no application user is in context, e.g. background
            // processing.
            this._milestoneBy = string.IsNullOrEmpty(ContextHelper.ApplicationUsername) ?
		        "system" : ContextHelper.ApplicationUsername;
            this._milestoneStartTimestamp = DateTime.UtcNow;
            this._milestoneEndTimestamp = null;
        }
        /// <summary>
        /// Same as the previous constructor but with a user-defined description, used for 'Other'
        /// milestones.
        /// </summary>
        public FlightMilestone(Guid flightID, byte flightSegmentNo,
            FlightMilestoneType milestoneType,
            string milestoneDescription)
            : this()
        {
            this._flightID = flightID;
            this._flightSegmentNo = flightSegmentNo;
            this._milestoneType = milestoneType;
            this._milestoneDescription = milestoneDescription;
            this._milestoneBy = string.IsNullOrEmpty(ContextHelper.ApplicationUsername) ?
		        "system" : ContextHelper.ApplicationUsername;
            this._milestoneStartTimestamp = DateTime.UtcNow;
            this._milestoneEndTimestamp = null;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Flight ID (System Guid) of which the milestone is of.
        /// </summary>
        public Guid FlightID
        {
            get { return this._flightID; }
            set { this._flightID = value; }
        }
        /// <summary>
        /// Flight Segment No (1-based) of which the milestone is of.
        /// Default to segment no. 1
        /// </summary>
        public byte FlightSegmentNo
        {
            get { return this._flightSegmentNo; }
            set { this._flightSegmentNo = value; }
        }
        /// <summary>
        /// Type of milestone tracked for the flight.
        /// </summary>
        public FlightMilestoneType MilestoneType
        {
            get { return this._milestoneType; }
            set { this._milestoneType = value; }
        }
        /// <summary>
        /// Milestone Description if the milestone is user defined.
        /// </summary>
        public string MilestoneDescription
        {
            get { return this._milestoneDescription; }
            set { this._milestoneDescription = value; }
        }
        /// <summary>
        /// Helper method to return the correct milestone type or description
        /// by checking if the value is set on the milestone description first.
        /// </summary>
        public string MilestoneTypeOrDescription
        {
            get
            {
                // The description wins over the type name whenever it is non-empty.
                string result = string.Empty;
                if (!string.IsNullOrEmpty(this._milestoneDescription))
                    result = this._milestoneDescription;
                else result = this._milestoneType.ToString();
                return result;
            }
        }
        /// <summary>
        /// The User / System that had raised the given milestone.
        /// </summary>
        public string MilestoneBy
        {
            get { return this._milestoneBy; }
            set { this._milestoneBy = value; }
        }
        /// <summary>
        /// The system timestamp of when the milestone had started its process.
        /// Defaults to Current System Timestamp.
        /// </summary>
        public DateTime? MilestoneStartTimestamp
        {
            get { return this._milestoneStartTimestamp; }
            set { this._milestoneStartTimestamp = value; }
        }
        /// <summary>
        /// The system timestamp of when the milestone had ended its process.
        /// </summary>
        public DateTime? MilestoneEndTimestamp
        {
            get { return this._milestoneEndTimestamp; }
            set { this._milestoneEndTimestamp = value; }
        }
        /// <summary>
        /// Helper property to calculate total duration (HH:MM) of milestone
        /// if it had the start and end timestamps.
        /// </summary>
        public string TotalMilestoneTime
        {
            // Empty string until both timestamps exist, so an open milestone shows no duration.
            get 
            {
                string result = string.Empty;
                TimeSpan duration = new TimeSpan();
                if (this._milestoneStartTimestamp.HasValue &&
                    this._milestoneEndTimestamp.HasValue)
                {
                    duration = this._milestoneEndTimestamp.Value.Subtract(
                        this._milestoneStartTimestamp.Value);
                    // Hours use TotalHours so durations past a day keep counting, e.g. 1 day 2 h 5
                    // min gives "26:05"; seconds are dropped, not rounded.
                    result = string.Format("{0}:{1}", ((int)duration.TotalHours).ToString("00"),
                        duration.Minutes.ToString("00"));
                }
                return result;
            }
        }
        #endregion Properties

        #region Member Variables
        private Guid _flightID;
        private byte _flightSegmentNo;
        private FlightMilestoneType _milestoneType;
        private string _milestoneDescription;
        private string _milestoneBy;
        private DateTime? _milestoneStartTimestamp;
        private DateTime? _milestoneEndTimestamp;
        #endregion Member Variables
    }
}
