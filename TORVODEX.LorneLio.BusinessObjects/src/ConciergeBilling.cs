/*
 * Models a concierge billing record for one flight, built on the shared BaseObject. Its setters go
 * through ChangeProperty, and its required fields are registered as rules in
 * CreateValidationRules. The FlightSegment constructor copies the flight details and converts the
 * scheduled times into the Central Standard Time zone. IsWeekend, IsNight, DayOfWeek and TimeOfDay
 * are all read from that converted departure time. A ConciergeWorkLogs collection holds one
 * regular entry, replaced by AddRegularWorkLogEntry, plus any number of additional-charge entries.
 * The project's billing plan decides whether EmployeeCompensation and TotalFlightFee are summed
 * from those entries or taken from elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;

using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class ConciergeBilling : BaseObject
	{
		#region ConstantDefinitions

		/// <summary>
		/// Night covers Central departure hours from 19 onward and before 7, so the window wraps
		/// across midnight.
		/// </summary>
		private const int AFTERHOURS_START = 19;
		private const int AFTERHOURS_END = 7;

		#endregion ConstantDefinitions

		#region PrivateVariables

		private Guid _id = Guid.Empty;
		private Guid _projectID = Guid.Empty;
		private ConciergeProject _project = null;
		private Guid _flightID = Guid.Empty;
		private string _carrierCode = string.Empty;
		private string _flightNo = string.Empty;
		private string _origin = string.Empty;
		private string _destination = string.Empty;
		private DateTime? _scheduledDepartureTimeLocal = null;
		private DateTime? _scheduledArrivalTimeLocal = null;
		private DateTime? _scheduledDepartureTimeCST = null;
		private DateTime? _scheduledArrivalTimeCST = null;
		private bool _isAPI = false;
		private int _passengersCount = 0;
		private string _remarks = string.Empty;
		private decimal _employeeCompensation = decimal.Zero;
		private string _enteredBy = string.Empty;
		private DateTime? _enteredTimestampUTC = null;
		/// <summary>
		/// The parameterless constructor creates this collection empty. Entries added through the
		/// Add methods are constructed with a reference to this record.
		/// </summary>
		private ConciergeWorkLogs _workLog = null;

		#endregion PrivateVariables

		#region Constructors

		/// <summary>
		/// The signed-in user's first and last name, separated by a space, is used when
		/// ContextHelper.User is set. Otherwise the application username is used.
		/// </summary>
		public ConciergeBilling()
		{
			_project = null;
			if (ContextHelper.User != null)
			{
				_enteredBy = String.Format("{0} {1}", ContextHelper.User.FirstName, ContextHelper.User.LastName);
			}
			else
			{
				_enteredBy = ContextHelper.ApplicationUsername;
			}
			_workLog = new ConciergeWorkLogs();
		}

		public ConciergeBilling(FlightSegment flightSegment) : this()
		{
			TimeZoneInfo cstTZ = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");

			_flightID = flightSegment.ID;
			_carrierCode = flightSegment.CarrierCode;
			_flightNo = flightSegment.FlightNo;
			_origin = flightSegment.OriginIATA;
			_destination = flightSegment.DestinationIATA;
			_scheduledDepartureTimeLocal = flightSegment.ScheduledDepartureTime;
			_scheduledArrivalTimeLocal = flightSegment.ScheduledArrivalTime;
			if (flightSegment.OriginAirport.TimeZone != null)
			{
				// The kind is reset to Unspecified because TimeZoneInfo.ConvertTime throws when a
				// Utc or Local kind disagrees with the source zone. The stored value is then read
				// as wall-clock time at the airport. If the airport has no time zone, the Central
				// time stays null and its validation rule fails.
				_scheduledDepartureTimeCST = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(flightSegment.ScheduledDepartureTime.Value, DateTimeKind.Unspecified), flightSegment.OriginAirport.TimeZone, cstTZ);
			}
			if (flightSegment.DestinationAirport.TimeZone != null)
			{
				_scheduledArrivalTimeCST = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(flightSegment.ScheduledArrivalTime.Value, DateTimeKind.Unspecified), flightSegment.DestinationAirport.TimeZone, cstTZ);
			}
			// IsAPI is set only here and has no setter, so records built with the parameterless
			// constructor report false. It is true when the combined security rule has an
			// interactive communication config or a flight close-out requirement.
			if (flightSegment.HasPassengerSecurityRules)
			{
				_isAPI = flightSegment.PassengerSecurityRules.CombinedSecurityRule.HasInteractiveCommunicationConfig(true) || flightSegment.PassengerSecurityRules.CombinedSecurityRule.HasFlightCloseOutRequirement;
			}
			_passengersCount = flightSegment.BookedPassengersCount;
		}

		#endregion Constructors

		#region BaseObject Overrides and Validaitons

		/// <summary>
		/// Adds one rule per required property after the base class's rules. Each rule pairs the
		/// property name and message with one of the IsValid predicates below.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();

			rules.Add(new SimpleValidationRule("Project", "Project is required", IsValidProject));
			rules.Add(new SimpleValidationRule("CarrierCode", "Carrier is required", IsValidCarrierCode));
			rules.Add(new SimpleValidationRule("FlightNo", "Flight No. is required", IsValidFlightNo));
			rules.Add(new SimpleValidationRule("Origin", "Origin is required", IsValidOrigin));
			rules.Add(new SimpleValidationRule("Destination", "Destination is required", IsValidDestination));
			rules.Add(new SimpleValidationRule("ScheduledDepartureTimeLocal", "Local Scheduled Departure Time is required", IsValidScheduledDepartureTimeLocal));
			rules.Add(new SimpleValidationRule("ScheduledArrivalTimeLocal", "Local Scheduled Arrival Time is required", IsValidScheduledArrivalTimeLocal));
			rules.Add(new SimpleValidationRule("ScheduledDepartureTimeCST", "CST Scheduled Departure Time is required", IsValidScheduledDepartureTimeCST));
			rules.Add(new SimpleValidationRule("ScheduledArrivalTimeCST", "CST Scheduled Arrival Time is required", IsValidScheduledArrivalTimeCST));
			rules.Add(new SimpleValidationRule("EnteredBy", "Entered By is required", IsValidEnteredBy));
			rules.Add(new SimpleValidationRule("WorkLog", "Work Log is required", IsValidWorkLog));

			return rules;
		}

		#endregion BaseObject Overrides and Validaitons

		#region Validation Methods

		public bool IsValidProject()
		{
			// Needs all three: a non-empty ProjectID, a loaded Project, and a non-empty ID on that
			// Project. The two IDs are not compared with each other.
			return (_projectID != Guid.Empty) && (_project != null) && (_project.ProjectID != Guid.Empty);
		}

		public bool IsValidCarrierCode()
		{
			return (!String.IsNullOrEmpty(_carrierCode));
		}

		public bool IsValidFlightNo()
		{
			return (!String.IsNullOrEmpty(_flightNo));
		}

		public bool IsValidOrigin()
		{
			return (!String.IsNullOrEmpty(_origin));
		}

		public bool IsValidDestination()
		{
			return (!String.IsNullOrEmpty(_destination));
		}

		public bool IsValidScheduledDepartureTimeLocal()
		{
			return (_scheduledDepartureTimeLocal.HasValue);
		}

		public bool IsValidScheduledArrivalTimeLocal()
		{
			return (_scheduledArrivalTimeLocal.HasValue);
		}

		public bool IsValidScheduledDepartureTimeCST()
		{
			return (_scheduledDepartureTimeCST.HasValue);
		}

		public bool IsValidScheduledArrivalTimeCST()
		{
			return (_scheduledArrivalTimeCST.HasValue);
		}

		public bool IsValidEnteredBy()
		{
			return (!String.IsNullOrEmpty(_enteredBy));
		}

		public bool IsValidWorkLog()
		{
			return ((_workLog != null) && (_workLog.Count > 0));
		}

		#endregion Validation Methods

		#region PublicProperties

		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}

		public Guid ProjectID
		{
			get { return _projectID; }
			set { ChangeProperty("ProjectID", ref _projectID, value); }
		}

		public ConciergeProject Project
		{
			get { return _project; }
			set { ChangeProperty("Project", ref _project, value); }
		}

		public Guid FlightID
		{
			get { return _flightID; }
			set { ChangeProperty("FlightID", ref _flightID, value); }
		}

		public string CarrierCode
		{
			get { return _carrierCode; }
			// The code and text setters pass the value through FormatString with a length argument
			// before ChangeProperty stores it: 3 here, 4 for FlightNo, 500 for Remarks and 35 for
			// EnteredBy.
			set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
		}

		public string FlightNo
		{
			get { return _flightNo; }
			set { ChangeProperty("FlightNo", ref _flightNo, FormatString(value, true, 4)); }
		}

		public string FullFlightNo
		{
			get { return String.Format("{0} {1}", CarrierCode, FlightNo); }
		}

		public string Origin
		{
			get { return _origin; }
			set { ChangeProperty("Origin", ref _origin, FormatString(value, true, 3)); }
		}

		public string Destination
		{
			get { return _destination; }
			set { ChangeProperty("Destination", ref _destination, FormatString(value, true, 3)); }
		}

		public DateTime? ScheduledDepartureTimeLocal
		{
			get { return _scheduledDepartureTimeLocal; }
			set { ChangeProperty("ScheduledDepartureTimeLocal", ref _scheduledDepartureTimeLocal, value); }
		}

		public string FormattedScheduledDepartureTimeLocal
		{
			get { return Formatting.FormatDateTime(ScheduledDepartureTimeLocal, DateFormat.YMD, TimeStringFormat.hh_mm, " - ", ":"); }
		}

		public DateTime? ScheduledArrivalTimeLocal
		{
			get { return _scheduledArrivalTimeLocal; }
			set { ChangeProperty("ScheduledArrivalTimeLocal", ref _scheduledArrivalTimeLocal, value); }
		}

		public string FormattedScheduledArrivalTimeLocal
		{
			get { return Formatting.FormatDateTime(ScheduledArrivalTimeLocal, DateFormat.YMD, TimeStringFormat.hh_mm, " - ", ":"); }
		}

		public DateTime? ScheduledDepartureTimeCST
		{
			get { return _scheduledDepartureTimeCST; }
			set { ChangeProperty("ScheduledDepartureTimeCST", ref _scheduledDepartureTimeCST, value); }
		}

		public string FormattedScheduledDepartureTimeCST
		{
			get { return Formatting.FormatDateTime(ScheduledDepartureTimeCST, DateFormat.YMD, TimeStringFormat.hh_mm, " - ", ":"); }
		}

		public DateTime? ScheduledArrivalTimeCST
		{
			get { return _scheduledArrivalTimeCST; }
			set { ChangeProperty("ScheduledArrivalTimeCST", ref _scheduledArrivalTimeCST, value); }
		}

		public string FormattedScheduledArrivalTimeCST
		{
			get { return Formatting.FormatDateTime(ScheduledArrivalTimeCST, DateFormat.YMD, TimeStringFormat.hh_mm, " - ", ":"); }
		}

		public bool IsAPI
		{
			get { return _isAPI; }
		}

		public bool IsWeekend
		{
			// Uses the Central departure time, not the local one. A late-Friday departure from a
			// zone west of Central can therefore count as Saturday. Returns false when that time
			// is null.
			get
			{
				if (ScheduledDepartureTimeCST != null)
				{
					return ((ScheduledDepartureTimeCST.Value.DayOfWeek == System.DayOfWeek.Saturday) ||
							  (ScheduledDepartureTimeCST.Value.DayOfWeek == System.DayOfWeek.Sunday));
				}
				return false;
			}
		}

		public bool IsNight
		{
			get
			{
				if (ScheduledDepartureTimeCST != null)
				{
					// Example: 18:59 Central is daytime, 19:00 and 06:59 are night, and 07:00 is
					// daytime again.
					return ((ScheduledDepartureTimeCST.Value.Hour >= AFTERHOURS_START) ||
							  (ScheduledDepartureTimeCST.Value.Hour < AFTERHOURS_END));
				}
				return false;
			}
		}

		public string DayOfWeek
		{
			get
			{
				if (ScheduledDepartureTimeCST != null)
				{
					// Returns the enum name in upper case, such as SATURDAY. Returns an empty
					// string when the Central departure time is null.
					return ScheduledDepartureTimeCST.Value.DayOfWeek.ToString().ToUpper();
				}
				return string.Empty;
			}
		}

		public string TimeOfDay
		{
			get
			{
				if (IsNight)
				{
					return "NIGHT";
				}
				return "DAYTIME";
			}
		}
		
		public int PassengersCount
		{
			get { return _passengersCount; }
			set { ChangeProperty("PassengersCount", ref _passengersCount, value); }
		}

		public string Remarks
		{
			get { return _remarks; }
			set { ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 500)); }
		}

		public decimal EmployeeCompensation
		{
			// For the OnDemand and FixedCost plans, the value is recomputed from the work log on
			// every read and the stored field is ignored. Other plans, or no project, return what
			// the setter stored. An entry counts only if it has a work code that is either regular
			// or an additional charge flagged to apply to the total. Example: a regular code
			// paying 40 at quantity 1 plus a flagged additional code paying 10 at quantity 2 gives
			// 60. An unflagged additional entry adds nothing.
			get
			{
				if (_project != null)
				{
					decimal amount = decimal.Zero;
					if ((_project.BillingPlan == ConciergeBillingPlan.OnDemand) || (_project.BillingPlan == ConciergeBillingPlan.FixedCost))
					{
						foreach (ConciergeWorkLog workLog in _workLog)
						{
							if (workLog.WorkCode != null)
							{
								if ((!workLog.WorkCode.IsAdditionalCharge) || (workLog.WorkCode.IsApplyAdditionalChargeToTotal))
								{
									amount += (workLog.WorkCode.EmployeeCompensation * workLog.Quantity);
								}
							}
						}
					}
					else
					{
						amount = _employeeCompensation;
					}
					return amount;
				}
				return _employeeCompensation;
			}
			set { ChangeProperty("EmployeeCompensation", ref _employeeCompensation, value); }
		}

		public string EnteredBy
		{
			get { return _enteredBy; }
			set { ChangeProperty("EnteredBy", ref _enteredBy, FormatString(value, false, 35)); }
		}

		public DateTime? EnteredTimestampUTC
		{
			get { return _enteredTimestampUTC; }
			set { ChangeProperty("EnteredTimestampUTC", ref _enteredTimestampUTC, value); }
		}

		public ConciergeWorkLogs WorkLog
		{
			get { return _workLog; }
			set { ChangeProperty("WorkLog", ref _workLog, value); }
		}

		public bool HasWorkLog
		{
			get { return ((_workLog != null) && (_workLog.Count > 0)); }
		}

		/// <summary>
		/// OnDemand sums Rate times Quantity over the same entries EmployeeCompensation counts and
		/// formats the total as currency in the current culture. For example, rate 100 at quantity
		/// 1 plus a flagged rate 25 at quantity 2 gives 150. FixedCost shows the project's fixed
		/// cost. OnDemandByChargeAmount returns the literal text project. Any other plan, or no
		/// project, shows zero as currency.
		/// </summary>
		public string TotalFlightFee
		{
			get
			{
				decimal amount = decimal.Zero;
				if (_project != null)
				{
					if (_project.BillingPlan == ConciergeBillingPlan.OnDemand)
					{
						foreach (ConciergeWorkLog workLog in _workLog)
						{
							if (workLog.WorkCode != null)
							{
								if ((!workLog.WorkCode.IsAdditionalCharge) || (workLog.WorkCode.IsApplyAdditionalChargeToTotal))
								{
									amount += (workLog.WorkCode.Rate * workLog.Quantity);
								}
							}
						}
						return amount.ToString("c");
					}
					else if (_project.BillingPlan == ConciergeBillingPlan.FixedCost)
					{
						return _project.FixedCost.ToString("c");
					}
					else if (_project.BillingPlan == ConciergeBillingPlan.OnDemandByChargeAmount)
					{
						return "project";
					}
				}
				return amount.ToString("C");
			}
		}

		#endregion PublicProperties
		#region PublicMethods

		public override string ToString()
		{
			// Writes carrier and flight number together with no space, then origin-destination,
			// then the local departure date.
			return String.Format("{0}{1} {2}-{3} ({4})", CarrierCode, FlightNo, Origin, Destination, Formatting.FormatDate(ScheduledDepartureTimeLocal, DateFormat.YMD_abbr, "dd-MMM-yyyy"));
		}

		public ConciergeWorkLog GetRegularWorkLogEntry()
		{
			if (HasWorkLog)
			{
				// The regular entry is the first one whose work code is present and is not an
				// additional charge. Returns null when the log is null or empty, or when no entry
				// matches.
				return WorkLog.FirstOrDefault(x => ((x.WorkCode != null) && (!x.WorkCode.IsAdditionalCharge)));
			}
			return null;
		}

		/// <summary>
		/// Replaces rather than adds. Any existing regular entry is removed first. A new entry with
		/// quantity one is then added only if the code's ID is not empty. Passing a code with an
		/// empty ID therefore clears the regular entry and returns null.
		/// </summary>
		public ConciergeWorkLog AddRegularWorkLogEntry(ConciergeWorkCode workCode)
		{
			ConciergeWorkLog oldRegularWorkLogEntry = null;
			ConciergeWorkLog regularWorkLogEntry = null;

			oldRegularWorkLogEntry = GetRegularWorkLogEntry();
			if (oldRegularWorkLogEntry != null)
			{
				_workLog.Remove(oldRegularWorkLogEntry);
			}

			if (workCode.ID != Guid.Empty)
			{
				regularWorkLogEntry = new ConciergeWorkLog(this, workCode, decimal.One);
				_workLog.Add(regularWorkLogEntry);
			}

			return regularWorkLogEntry;
		}

		public void RemoveRegularWorkLogEntry()
		{
			ConciergeWorkLog oldRegularWorkLogEntry = null;

			oldRegularWorkLogEntry = GetRegularWorkLogEntry();
			if (oldRegularWorkLogEntry != null)
			{
				_workLog.Remove(oldRegularWorkLogEntry);
			}
		}

		public ConciergeWorkLogs GetAdditionalWorkLogEntries()
		{
			if (HasWorkLog)
			{
				// Returns only the entries that have a work code marked as an additional charge.
				// Returns null, not an empty collection, when there is no log.
				return WorkLog.Where(x => ((x.WorkCode != null) && (x.WorkCode.IsAdditionalCharge))).ToObjectList<ConciergeWorkLog, ConciergeWorkLogs>();
			}
			return null;
		}

		public ConciergeWorkLog AddAdditionalWorkLogEntry(ConciergeWorkCode workCode, decimal quantity = decimal.One)
		{
			ConciergeWorkLog addtlWorkLogEntry = null;

			// A null or empty log is replaced by a fresh collection assigned straight to the
			// field, so ChangeProperty is not called for this replacement.
			if (!HasWorkLog)
			{
				_workLog = new ConciergeWorkLogs();
			}

			// A code with an empty ID adds nothing and the method returns null. Otherwise the new
			// entry takes the given quantity, which defaults to one.
			if (workCode.ID != Guid.Empty)
			{
				addtlWorkLogEntry = new ConciergeWorkLog(this, workCode, quantity);
				_workLog.Add(addtlWorkLogEntry);
			}
			
			return addtlWorkLogEntry;
		}

		public void RemoveAdditionalWorkLogEntry(ConciergeWorkLog workLogEntry)
		{
			// Removes the given entry whether or not it is an additional charge. Does nothing when
			// the log is null or empty.
			if (HasWorkLog)
			{
				_workLog.Remove(workLogEntry);
			}
		}

		#endregion PublicMethods
	}

	#region ConciergeBilling

	[Serializable]
	public class ConciergeBillings : BaseObjectList<ConciergeBilling>
	{
		public ConciergeBillings() : base() { }
	}

	#endregion ConciergeBilling
}
