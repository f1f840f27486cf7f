/*
 * Merges schedule data from another FlightSegment into this one, stamps cancellation, lock and
 * exceptions-report sign-off with the current user and UTC time, and answers vetting questions
 * from the passenger and crew security rules. FlightScheduleServiceUpdate wraps all its field
 * copies in one BeginEdit/EndEdit pair and writes a Debug log of what changed. The vetting queries
 * share one pattern: the passenger side is checked for NotSet or Passengers, and the crew side is
 * checked only when that left the result false, so NotSet means "passengers or crew". Security
 * rules are attached through the Initialize methods, which keep whatever rules the segment already
 * has.
 */
using System;
using System.Linq;
using System.Text;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.PCM;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public partial class FlightSegment : BaseObject
	{
		/// <summary>
		/// Copies values from chgFlightSegment onto this segment field by field and returns true if
		/// at least one field changed. An incoming Guid.Empty, null or empty string, or a nullable
		/// time without a value leaves the target field as it is, so this merge can set or
		/// overwrite values but cannot clear them. IsCancelled is the one field copied
		/// unconditionally, in both directions.
		/// </summary>
		public bool FlightScheduleServiceUpdate(FlightSegment chgFlightSegment)
		{
			bool isChanged = false;
			// Collects one "Name: old -> new" line per changed field. It is only used for the
			// debug log at the end and does not affect the return value.
			StringBuilder changeDetails = new StringBuilder();
			// Every assignment below falls between this call and EndEdit, so all the field changes
			// happen inside one edit. EndEdit runs even when nothing changed.
			BeginEdit();
			if (chgFlightSegment.CustomerID != Guid.Empty)
			{
				if (!CustomerID.Equals(chgFlightSegment.CustomerID))
				{
					changeDetails.AppendLine(string.Format("CustomerID: {0} -> {1}", CustomerID.ToString(), chgFlightSegment.CustomerID.ToString()));
					CustomerID = chgFlightSegment.CustomerID;
					isChanged = true;
				}
			}
			if (chgFlightSegment.AircraftConfigurationID != Guid.Empty)
			{
				if (!AircraftConfigurationID.Equals(chgFlightSegment.AircraftConfigurationID))
				{
					// The log line shows tail numbers from the loaded AircraftConfiguration
					// objects rather than the IDs being compared. "<null>" is printed when either
					// object is not loaded, although the ID is still copied.
					changeDetails.AppendLine(string.Format("TailNo: {0} -> {1}", (AircraftConfiguration != null) ? AircraftConfiguration.TailNo : "<null>", (chgFlightSegment.AircraftConfiguration != null) ? chgFlightSegment.AircraftConfiguration.TailNo : "<null>"));
					AircraftConfigurationID = chgFlightSegment.AircraftConfigurationID;
					isChanged = true;
				}
			}
			// Origin, destination and the two scheduled times are only taken from the incoming
			// segment while HasSecurityTransactions is false. Estimated and actual times,
			// terminals, gates and the cancellation flag are merged regardless of it.
			if (!HasSecurityTransactions && !string.IsNullOrEmpty(chgFlightSegment.OriginIATA))
			{
				// The comparison is ordinal and ignores case, so "lhr" against a stored "LHR"
				// counts as no change and the stored casing is kept.
				if (!string.Equals(OriginIATA, chgFlightSegment.OriginIATA, StringComparison.OrdinalIgnoreCase))
				{
					changeDetails.AppendLine(string.Format("OriginIATA: {0} -> {1}", (OriginIATA != null) ? OriginIATA : "<null>", (chgFlightSegment.OriginIATA != null) ? chgFlightSegment.OriginIATA : "<null>"));
					OriginIATA = chgFlightSegment.OriginIATA;
					isChanged = true;
				}
			}
			if (!HasSecurityTransactions && !string.IsNullOrEmpty(chgFlightSegment.DestinationIATA))
			{
				if (!string.Equals(DestinationIATA, chgFlightSegment.DestinationIATA, StringComparison.OrdinalIgnoreCase))
				{
					changeDetails.AppendLine(string.Format("DestinationIATA: {0} -> {1}", (DestinationIATA != null) ? DestinationIATA : "<null>", (chgFlightSegment.DestinationIATA != null) ? chgFlightSegment.DestinationIATA : "<null>"));
					DestinationIATA = chgFlightSegment.DestinationIATA;
					isChanged = true;
				}
			}
			if (!HasSecurityTransactions && chgFlightSegment.ScheduledDepartureTime.HasValue)
			{
				// A current value with no value counts as a change. The first time a value is set,
				// the log shows "<null> -> 2024-05-01@09:30"-style text and isChanged becomes
				// true.
				if (!ScheduledDepartureTime.HasValue || !ScheduledDepartureTime.Value.Equals(chgFlightSegment.ScheduledDepartureTime.Value))
				{
					// Both sides are formatted as date, "@", then hours and minutes with ":". The
					// log therefore does not show a difference that lies only in seconds, although
					// the Equals check above still treats such a difference as a change.
					changeDetails.AppendLine(string.Format("ScheduledDepartureTime: {0} -> {1}", ScheduledDepartureTime.HasValue ? Formatting.FormatDateTime(ScheduledDepartureTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.ScheduledDepartureTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.ScheduledDepartureTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
					ScheduledDepartureTime = chgFlightSegment.ScheduledDepartureTime;
					isChanged = true;
				}
			}
			if (!HasSecurityTransactions && chgFlightSegment.ScheduledArrivalTime.HasValue)
			{
				if (!ScheduledArrivalTime.HasValue || !ScheduledArrivalTime.Value.Equals(chgFlightSegment.ScheduledArrivalTime.Value))
				{
					changeDetails.AppendLine(string.Format("ScheduledArrivalTime: {0} -> {1}", ScheduledArrivalTime.HasValue ? Formatting.FormatDateTime(ScheduledArrivalTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.ScheduledArrivalTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.ScheduledArrivalTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
					ScheduledArrivalTime = chgFlightSegment.ScheduledArrivalTime;
					isChanged = true;
				}
			}
			// The estimated and actual times use the same rule as the scheduled times, folded into
			// one condition: they are copied only when the incoming value exists and differs from
			// the current one, or the current one is missing.
			if (chgFlightSegment.EstimatedDepartureTime.HasValue && (!EstimatedDepartureTime.HasValue || !EstimatedDepartureTime.Value.Equals(chgFlightSegment.EstimatedDepartureTime.Value)))
			{
				changeDetails.AppendLine(string.Format("EstimatedDepartureTime: {0} -> {1}", EstimatedDepartureTime.HasValue ? Formatting.FormatDateTime(EstimatedDepartureTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.EstimatedDepartureTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.EstimatedDepartureTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
				EstimatedDepartureTime = chgFlightSegment.EstimatedDepartureTime;
				isChanged = true;
			}
			if (chgFlightSegment.EstimatedArrivalTime.HasValue && (!EstimatedArrivalTime.HasValue || !EstimatedArrivalTime.Value.Equals(chgFlightSegment.EstimatedArrivalTime.Value)))
			{
				changeDetails.AppendLine(string.Format("EstimatedArrivalTime: {0} -> {1}", EstimatedArrivalTime.HasValue ? Formatting.FormatDateTime(EstimatedArrivalTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.EstimatedArrivalTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.EstimatedArrivalTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
				EstimatedArrivalTime = chgFlightSegment.EstimatedArrivalTime;
				isChanged = true;
			}
			// Off-blocks, take-off, touch-down and on-blocks times follow the same pattern. Each
			// is compared and copied independently, so a partial update that carries only
			// TakeOffTime changes only that field.
			if (chgFlightSegment.OffBlocksTime.HasValue && (!OffBlocksTime.HasValue || !OffBlocksTime.Value.Equals(chgFlightSegment.OffBlocksTime.Value)))
			{
				changeDetails.AppendLine(string.Format("OffBlocksTime: {0} -> {1}", OffBlocksTime.HasValue ? Formatting.FormatDateTime(OffBlocksTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.OffBlocksTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.OffBlocksTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
				OffBlocksTime = chgFlightSegment.OffBlocksTime;
				isChanged = true;
			}
			if (chgFlightSegment.TakeOffTime.HasValue && (!TakeOffTime.HasValue || !TakeOffTime.Value.Equals(chgFlightSegment.TakeOffTime.Value)))
			{
				changeDetails.AppendLine(string.Format("TakeOffTime: {0} -> {1}", TakeOffTime.HasValue ? Formatting.FormatDateTime(TakeOffTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.TakeOffTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.TakeOffTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
				TakeOffTime = chgFlightSegment.TakeOffTime;
				isChanged = true;
			}
			if (chgFlightSegment.TouchDownTime.HasValue && (!TouchDownTime.HasValue || !TouchDownTime.Value.Equals(chgFlightSegment.TouchDownTime.Value)))
			{
				changeDetails.AppendLine(string.Format("TouchDownTime: {0} -> {1}", TouchDownTime.HasValue ? Formatting.FormatDateTime(TouchDownTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.TouchDownTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.TouchDownTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
				TouchDownTime = chgFlightSegment.TouchDownTime;
				isChanged = true;
			}
			if (chgFlightSegment.OnBlocksTime.HasValue && (!OnBlocksTime.HasValue || !OnBlocksTime.Value.Equals(chgFlightSegment.OnBlocksTime.Value)))
			{
				changeDetails.AppendLine(string.Format("OnBlocksTime: {0} -> {1}", OnBlocksTime.HasValue ? Formatting.FormatDateTime(OnBlocksTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>", chgFlightSegment.OnBlocksTime.HasValue ? Formatting.FormatDateTime(chgFlightSegment.OnBlocksTime, DateFormat.YYYY_MM_DD, TimeStringFormat.hhmm, "@", ":") : "<null>"));
				OnBlocksTime = chgFlightSegment.OnBlocksTime;
				isChanged = true;
			}
			// Terminals and gates are copied only when the incoming string is non-empty. As with
			// the IATA codes, the comparison ignores case, so a change that differs only in case
			// is neither logged nor applied.
			if (!string.IsNullOrEmpty(chgFlightSegment.DepartureTerminal))
			{
				if (!string.Equals(DepartureTerminal, chgFlightSegment.DepartureTerminal, StringComparison.OrdinalIgnoreCase))
				{
					changeDetails.AppendLine(string.Format("DepartureTerminal: {0} -> {1}", (DepartureTerminal != null) ? DepartureTerminal : "<null>", (chgFlightSegment.DepartureTerminal != null) ? chgFlightSegment.DepartureTerminal : "<null>"));
					DepartureTerminal = chgFlightSegment.DepartureTerminal;
					isChanged = true;
				}
			}
			if (!string.IsNullOrEmpty(chgFlightSegment.DepartureGate))
			{
				if (!string.Equals(DepartureGate, chgFlightSegment.DepartureGate, StringComparison.OrdinalIgnoreCase))
				{
					changeDetails.AppendLine(string.Format("DepartureGate: {0} -> {1}", (DepartureGate != null) ? DepartureGate : "<null>", (chgFlightSegment.DepartureGate != null) ? chgFlightSegment.DepartureGate : "<null>"));
					DepartureGate = chgFlightSegment.DepartureGate;
					isChanged = true;
				}
			}
			if (!string.IsNullOrEmpty(chgFlightSegment.ArrivalTerminal))
			{
				if (!string.Equals(ArrivalTerminal, chgFlightSegment.ArrivalTerminal, StringComparison.OrdinalIgnoreCase))
				{
					changeDetails.AppendLine(string.Format("ArrivalTerminal: {0} -> {1}", (ArrivalTerminal != null) ? ArrivalTerminal : "<null>", (chgFlightSegment.ArrivalTerminal != null) ? chgFlightSegment.ArrivalTerminal : "<null>"));
					ArrivalTerminal = chgFlightSegment.ArrivalTerminal;
					isChanged = true;
				}
			}
			if (!string.IsNullOrEmpty(chgFlightSegment.ArrivalGate))
			{
				if (!string.Equals(ArrivalGate, chgFlightSegment.ArrivalGate, StringComparison.OrdinalIgnoreCase))
				{
					changeDetails.AppendLine(string.Format("ArrivalGate: {0} -> {1}", (ArrivalGate != null) ? ArrivalGate : "<null>", (chgFlightSegment.ArrivalGate != null) ? chgFlightSegment.ArrivalGate : "<null>"));
					ArrivalGate = chgFlightSegment.ArrivalGate;
					isChanged = true;
				}
			}
			// IsCancelled has no "empty means no change" guard. An incoming segment whose
			// IsCancelled is false sets a cancelled segment back to false. Only the flag is
			// copied; CancelledBy, CancelledTimestampUTC and CancelledReason are left as they
			// were.
			if (!IsCancelled.Equals(chgFlightSegment.IsCancelled))
			{
				changeDetails.AppendLine(string.Format("IsCancelled: {0} -> {1}", IsCancelled.ToString(), chgFlightSegment.IsCancelled.ToString()));
				IsCancelled = chgFlightSegment.IsCancelled;
				isChanged = true;
			}
			EndEdit();
			if (isChanged)
				Logger.Log(LoggerLevel.Debug, string.Format("Change log details for flight segment: {0}{1}{2}",ToString(), Environment.NewLine,string.Concat(changeDetails.ToString())));
			return isChanged;
		}
		/// <summary>
		/// Marks the segment cancelled and stamps the application user and the current UTC time. It
		/// does not check whether the segment is already cancelled, so a second call overwrites
		/// who, when and why.
		/// </summary>
		public void CancelFlightSegment(string cancellationReason)
		{
			IsCancelled = true;
			CancelledBy = ContextHelper.ApplicationUsername;
			CancelledTimestampUTC = DateTime.UtcNow;
			CancelledReason = cancellationReason;
		}
		/// <summary>
		/// Same stamping pattern as cancellation. Repeated calls overwrite LockedBy,
		/// LockedTimestampUTC and LockedReason.
		/// </summary>
		public void LockFlightSegment(string lockReason)
		{
			IsLocked = true;
			LockedBy = ContextHelper.ApplicationUsername;
			LockedTimestampUTC = DateTime.UtcNow;
			LockedReason = lockReason;
		}
		/// <summary>
		/// Shifts both estimated times by the same offset, so the estimated block duration is kept.
		/// For example, ETD 10:00 and ETA 12:00 with +00:45 become 10:45 and 12:45. A negative
		/// offset moves them earlier. A missing estimate stays missing, and the scheduled times are
		/// not touched.
		/// </summary>
		public void AddDelayToEstimatedDepartureTime(TimeSpan etdOffset)
		{
			if (EstimatedDepartureTime.HasValue)
				EstimatedDepartureTime = EstimatedDepartureTime.Value.Add(etdOffset);
			if (EstimatedArrivalTime.HasValue)
				EstimatedArrivalTime = EstimatedArrivalTime.Value.Add(etdOffset);
		}
		/// <summary>
		/// Returns the boarding lead time as negative minutes, so adding the result to a departure
		/// time gives a moment before it. The value is 30 (returned as -30) unless a carrier is
		/// loaded and IsDomesticFlightRouting has a value. In that case the carrier's international
		/// or domestic default is used, for example 45 gives -45.
		/// </summary>
		public int GetBoardingTimeDefaultMinutes()
		{
			short boardingTimeMinutes = 30;
			if (_carrier != null && IsDomesticFlightRouting.HasValue)
			{
				// IsDomesticFlightRouting false selects the international default, and true
				// selects the domestic one.
				boardingTimeMinutes = ((!IsDomesticFlightRouting.Value) ? _carrier.DefaultInternationalBoardingTime : _carrier.DefaultDomesticBoardingTime);
			}
			return boardingTimeMinutes * -1;
		}
		/// <summary>
		/// Records the current application user and UTC time as the exceptions-report signature.
		/// Signing again replaces the previous signer and time.
		/// </summary>
		public void SignExceptionsReport()
		{
			ExceptionsReportSignedBy = ContextHelper.ApplicationUsername;
			ExceptionsReportSignedTimestampUTC = DateTime.UtcNow;
		}
		/// <summary>
		/// Only the first ApiInterface of type ChoicePrime is consulted, and any other interfaces
		/// are ignored. The result is false when no interface list is loaded, when there is no such
		/// interface, or when it has no actions.
		/// </summary>
		public bool HasNotificationEnabled(ApiInterfaceActionType apiInterfaceActionType)
		{
			bool result = false;
			ApiInterface apiInterface = null;
			if (_apiInterfaces != null)
			{
				apiInterface = _apiInterfaces.FirstOrDefault((ApiInterface x) => x.Type == ApiInterfaceType.ChoicePrime);
				if (apiInterface != null && apiInterface.HasActions)
				{
					result = apiInterface.Actions.HasAction(apiInterfaceActionType);
				}
			}
			return result;
		}
		/// <summary>
		/// Attaches passenger rules, then crew rules. Each side is assigned only if that side has
		/// no rules yet, so an earlier assignment wins over later calls.
		/// </summary>
		public void InitializeFlightSecurityRules(FlightPassengerSecurityRules passengerSecurityRules, FlightCrewMemberSecurityRules crewMemberSecurityRules)
		{
			InitializePassengerSecurityRules(passengerSecurityRules);
			InitializeCrewMemberSecurityRules(crewMemberSecurityRules);
		}
		/// <summary>
		/// Keeps the existing rules when HasPassengerSecurityRules is already true, and the
		/// argument is then ignored.
		/// </summary>
		public void InitializePassengerSecurityRules(FlightPassengerSecurityRules securityRules)
		{
			if (!HasPassengerSecurityRules)
				_passengerSecurityRules = securityRules;
		}
		/// <summary>
		/// True when some rule that requires batch submission applies to a country for which a
		/// passenger or crew member has not been vetted interactively. For NotSet, the crew side is
		/// examined only if no passenger case was found, and the loops stop at the first match.
		/// </summary>
		public bool HasRecordsWithoutInteractiveVettingStatus(FlightPersonnelType personnelType)
		{
			bool result = false;
			if (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers)
			{
				if (HasPassengerSecurityRules)
				{
					// With an empty passenger manifest the rule loop is skipped entirely, and the
					// passenger side contributes false.
					if (Passengers.GetPassengersCount(PassengerManifestFilter.AllPassengers) > 0)
					{
						foreach (PassengerSecurityRule passengerSecurityRule in PassengerSecurityRules.CombinedSecurityRule)
						{
							if (passengerSecurityRule.IsBatchSubmissionRequired && Passengers.HasNotInteractiveVetPassengersByCountry(passengerSecurityRule.CountryEntity))
							{
								result = true;
								break;
							}
						}
					}
				}
			}
			if (!result && (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew) && HasCrewMemberSecurityRules)
			{
				// The crew side is likewise skipped when the crew manifest has no members.
				if (Crew.HasCrewMembers(CrewManifestFilter.AllCrew))
				{
					foreach (CrewMemberSecurityRule crewMemberSecurityRule in CrewMemberSecurityRules.CombinedSecurityRule)
					{
						if (crewMemberSecurityRule.IsBatchSubmissionRequired && Crew.HasNotInteractiveVetCrewMembersForCountry(crewMemberSecurityRule.CountryEntity))
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// First-set-wins, mirroring InitializePassengerSecurityRules: the argument is ignored once
		/// crew rules are present.
		/// </summary>
		public void InitializeCrewMemberSecurityRules(FlightCrewMemberSecurityRules securityRules)
		{
			if (!HasCrewMemberSecurityRules)
				_crewMemberSecurityRules = securityRules;
		}
		/// <summary>
		/// Looks up the rule matching the routing in the passenger or crew rule set and returns its
		/// country entity. The result is an empty string when personnelType is NotSet or when no
		/// rule matches.
		/// </summary>
		private string GetSecurityRuleCountryEntity(FlightPersonnelType personnelType, FlightRouting routing)
		{
			PassengerSecurityRule passengerSecurityRule = null;
			CrewMemberSecurityRule crewMemberSecurityRule = null;
			string result = string.Empty;
			if (personnelType == FlightPersonnelType.Passengers)
			{
				passengerSecurityRule = PassengerSecurityRules.GetSecurityRuleByRouting(routing);
				if (passengerSecurityRule != null)
				{
					result = passengerSecurityRule.CountryEntity;
				}
			}
			else if (personnelType == FlightPersonnelType.Crew)
			{
				crewMemberSecurityRule = CrewMemberSecurityRules.GetSecurityRuleByRouting(routing);
				if (crewMemberSecurityRule != null)
				{
					result = crewMemberSecurityRule.CountryEntity;
				}
			}
			return result;
		}
		/// <summary>
		/// Requires the watchlist vetting licence, APIS enabled for that personnel type, and rules
		/// present. Then the combined rule's mode decides: Interactive means true, and Outage means
		/// true only if some country in that personnel type's rules has an interactive
		/// communications outage recorded in the database settings.
		/// </summary>
		public bool HasWatchlistVettingRequirement(FlightPersonnelType personnelType)
		{
			bool result = false;
			if (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers)
			{
				if (!LicenseInfo.WatchlistVetting || !IsPassengerApisEnabled || !HasPassengerSecurityRules)
				{
					result = false;
				}
				else
				{
					// The combined rule is used here, so one mode covers all countries on the
					// flight. HasWatchlistVettingRequirementForCountry below asks the same
					// question for a single country's rule.
					WatchlistVetMode watchlistVetModeRequirement = PassengerSecurityRules.CombinedSecurityRule.WatchlistVetModeRequirement;
					result = watchlistVetModeRequirement == WatchlistVetMode.Interactive || (watchlistVetModeRequirement == WatchlistVetMode.Outage && HasSecurityRulesInInteractiveOutageMode(FlightPersonnelType.Passengers));
				}
			}
			if (!result && (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew))
			{
				if (!LicenseInfo.WatchlistVetting || !IsCrewApisEnabled || !HasCrewMemberSecurityRules)
				{
					result = false;
				}
				else
				{
					WatchlistVetMode watchlistVetModeRequirement = CrewMemberSecurityRules.CombinedSecurityRule.WatchlistVetModeRequirement;
					result = watchlistVetModeRequirement == WatchlistVetMode.Interactive || (watchlistVetModeRequirement == WatchlistVetMode.Outage && HasSecurityRulesInInteractiveOutageMode(FlightPersonnelType.Crew));
				}
			}
			return result;
		}
		/// <summary>
		/// Country-specific form of HasWatchlistVettingRequirement with the same licence, APIS and
		/// rules gates. The mode comes from the one rule found for countryEntity, and the outage
		/// test is made for that same country. If no rule exists for the country, that personnel
		/// type yields false.
		/// </summary>
		public bool HasWatchlistVettingRequirementForCountry(FlightPersonnelType personnelType = FlightPersonnelType.NotSet, string countryEntity = "")
		{
			bool result = false;
			if (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers)
			{
				if (!LicenseInfo.WatchlistVetting || !IsPassengerApisEnabled || !HasPassengerSecurityRules)
				{
					result = false;
				}
				else
				{
					PassengerSecurityRule passengerSecurityRule = PassengerSecurityRules.GetSecurityRuleByCountryEntity(countryEntity);
					if (passengerSecurityRule != null)
					{
						// For example, a passenger rule for the country in Outage mode gives true
						// only while the database settings report an interactive communications
						// outage for that country. Otherwise the crew side is tried when
						// personnelType allows it.
						result = (passengerSecurityRule.WatchlistVetMode == WatchlistVetMode.Interactive || (passengerSecurityRule.WatchlistVetMode == WatchlistVetMode.Outage && ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(countryEntity)));
					}
					else
					{
						result = false;
					}
				}
			}
			if (!result && (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew))
			{
				if (!LicenseInfo.WatchlistVetting || !IsCrewApisEnabled || !HasCrewMemberSecurityRules)
				{
					result = false;
				}
				else
				{
					CrewMemberSecurityRule crewMemberSecurityRule = CrewMemberSecurityRules.GetSecurityRuleByCountryEntity(countryEntity);
					if (crewMemberSecurityRule != null)
					{
						result = (crewMemberSecurityRule.WatchlistVetMode == WatchlistVetMode.Interactive || (crewMemberSecurityRule.WatchlistVetMode == WatchlistVetMode.Outage && ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(countryEntity)));
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// True when APIS is enabled, rules exist and the combined rule requires security
		/// clearance, checking passengers first and crew only if passengers gave false.
		/// </summary>
		public bool HasVettingStatusRequirement(FlightPersonnelType personnelType = FlightPersonnelType.NotSet)
		{
			bool result = false;
			if (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers)
			{
				result = (IsPassengerApisEnabled && HasPassengerSecurityRules && PassengerSecurityRules.CombinedSecurityRule.HasSecurityClearanceRequirement);
			}
			if (!result && (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew))
			{
				result = (IsCrewApisEnabled && HasCrewMemberSecurityRules && CrewMemberSecurityRules.CombinedSecurityRule.HasSecurityClearanceRequirement);
			}
			return result;
		}
		/// <summary>
		/// True if the combined rule of an enabled personnel type reports an interactive
		/// communication config. The argument passed is true outside a test environment and false
		/// inside one, so the same rules can answer differently per environment.
		/// </summary>
		public bool HasInteractiveSecurityRules(FlightPersonnelType personnelType = FlightPersonnelType.NotSet)
		{
			if ((personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers) && IsPassengerApisEnabled && HasPassengerSecurityRules && PassengerSecurityRules.CombinedSecurityRule.HasInteractiveCommunicationConfig(!IsTestEnvironment))
			{
				return true;
			}
			if ((personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew) && IsCrewApisEnabled && HasCrewMemberSecurityRules && CrewMemberSecurityRules.CombinedSecurityRule.HasInteractiveCommunicationConfig(!IsTestEnvironment))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Mirror of HasInteractiveSecurityRules with the config test negated. With NotSet, both
		/// methods can return true at once, for example when passengers are interactive and crew
		/// are not. Both return false when neither side has APIS enabled with rules.
		/// </summary>
		public bool HasNonInteractiveSecurityRules(FlightPersonnelType personnelType = FlightPersonnelType.NotSet)
		{
			if ((personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers) && IsPassengerApisEnabled && HasPassengerSecurityRules && !PassengerSecurityRules.CombinedSecurityRule.HasInteractiveCommunicationConfig(!IsTestEnvironment))
			{
				return true;
			}
			if ((personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew) && IsCrewApisEnabled && HasCrewMemberSecurityRules && !CrewMemberSecurityRules.CombinedSecurityRule.HasInteractiveCommunicationConfig(!IsTestEnvironment))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True if any country in the selected combined rule set has an interactive communications
		/// outage in the database settings. Unlike the methods above, this one checks neither APIS
		/// being enabled nor HasPassengerSecurityRules or HasCrewMemberSecurityRules before reading
		/// the rule sets.
		/// </summary>
		public bool HasSecurityRulesInInteractiveOutageMode(FlightPersonnelType personnelType = FlightPersonnelType.NotSet)
		{
			if (personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Passengers)
			{
				if (PassengerSecurityRules.CombinedSecurityRule.Any((PassengerSecurityRule x) => ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(x.CountryEntity)))
				{
					return true;
				}
			}
			if ((personnelType == FlightPersonnelType.NotSet || personnelType == FlightPersonnelType.Crew) && CrewMemberSecurityRules.CombinedSecurityRule.Any((CrewMemberSecurityRule x) => ContextHelper.DatabaseSettings.HasInteractiveCommsOutageForCountry(x.CountryEntity)))
			{
				return true;
			}
			return false;
		}
	}
}
