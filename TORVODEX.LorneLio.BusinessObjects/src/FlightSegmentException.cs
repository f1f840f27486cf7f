/*
 * Records one exception event against a numbered segment of a flight: its activity type, severity,
 * description and who raised it, plus later remarks with their author and time. The full
 * constructor writes the identifying fields straight into the backing fields, bypassing
 * ChangeProperty. It leaves ID, both timestamps and the remark fields at their defaults for the
 * caller to set.
 */
using System;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentException : BaseObject
	{
		private Guid _id = Guid.Empty;
		private Guid _flightID = Guid.Empty;
		/// <summary>
		/// Stored as a byte, so segment numbers range from 0 to 255.
		/// </summary>
		private byte _flightSegmentNo = 0;
		private FlightActivityType _activityType = FlightActivityType.NotSet;
		private SeverityLevel _severityLevel = SeverityLevel.NotSet;
		private string _description = string.Empty;
		private string _remarks = string.Empty;
		private string _activityBy = string.Empty;
		private DateTime? _activityTimestampUTC = null;
		private string _remarksBy = string.Empty;
		private DateTime? _remarksTimestampUTC = null;

		public FlightSegmentException()
			: base()
		{
		}

		/// <summary>
		/// The username argument becomes ActivityBy; ActivityTimestampUTC is not set here, so it
		/// stays null until assigned.
		/// </summary>
		public FlightSegmentException(Guid flightID, byte flightSegmentNo,
			FlightActivityType activityType, SeverityLevel severityLevel, string description, string username)
			: this()
		{
			_flightID = flightID;
			_flightSegmentNo = flightSegmentNo;
			_activityType = activityType;
			_severityLevel = severityLevel;
			_description = description;
			_activityBy = username;
		}

		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}

		public Guid FlightID
		{
			get { return _flightID; }
			set { ChangeProperty("FlightID", ref _flightID, value); }
		}

		public byte FlightSegmentNo
		{
			get { return _flightSegmentNo; }
			set { ChangeProperty("FlightSegmentNo", ref _flightSegmentNo, value); }
		}

		public FlightActivityType ActivityType
		{
			get { return _activityType; }
			set { ChangeProperty("ActivityType", ref _activityType, value); }
		}

		/// <summary>
		/// Computed from ActivityType with GetDescription on every read; it has no setter and no
		/// stored value.
		/// </summary>
		public string ActivityName { get => _activityType.GetDescription(); }

		public SeverityLevel SeverityLevel
		{
			get { return _severityLevel; }
			set { ChangeProperty("SeverityLevel", ref _severityLevel, value); }
		}

		public string Description
		{
			get { return _description; }
			set { ChangeProperty("Description", ref _description, value); }
		}

		public string Remarks
		{
			get { return _remarks; }
			set { ChangeProperty("Remarks", ref _remarks, value); }
		}

		public string ActivityBy
		{
			get { return _activityBy; }
			set { ChangeProperty("ActivityBy", ref _activityBy, value); }
		}

		public DateTime? ActivityTimestampUTC
		{
			get { return _activityTimestampUTC; }
			set { ChangeProperty("ActivityTimestampUTC", ref _activityTimestampUTC, value); }
		}

		/// <summary>
		/// The remark author and time are kept apart from ActivityBy and ActivityTimestampUTC, so
		/// remarks carry their own user and timestamp.
		/// </summary>
		public string RemarksBy
		{
			get { return _remarksBy; }
			set { ChangeProperty("RemarksBy", ref _remarksBy, value); }
		}

		public DateTime? RemarksTimestampUTC
		{
			get { return _remarksTimestampUTC; }
			set { ChangeProperty("RemarksTimestampUTC", ref _remarksTimestampUTC, value); }
		}
	}
}
