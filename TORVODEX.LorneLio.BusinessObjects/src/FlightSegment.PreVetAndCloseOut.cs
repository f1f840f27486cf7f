/*
 * Tracks batch pre-vet and close-out state for a flight segment, per personnel type and routing.
 * Each state is kept as a pipe-separated mask string with one integer status code per routing
 * slot. Requirement checks ask the passenger or crew security rules whether a routing needs a
 * message. Status getters parse the mask and roll the per-routing values up into one flight-level
 * status, and the progress description turns that into text. Setters rewrite one slot of a mask or
 * append validation errors. The pre-vet masks have five slots, while the close-out reader reads
 * three.
 */
using System;
using System.Linq;
using System.Text;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public partial class FlightSegment : TORVODEX.Shared.BOs.BaseObject
	{
		/// <summary>
		/// Returns the largest BatchTriggerHours among the combined rules that need batch
		/// submission, or 0 when there is no requirement or the type is neither Passengers nor
		/// Crew. The requirement check runs first so the filtered sequence is never empty when Max
		/// is called, since Max throws on an empty sequence.
		/// </summary>
		public int GetBatchPreVetHoursToDeparture(FlightPersonnelType personnelType)
		{
			int hoursToDeparture = 0;

			// Get the Passenger Routes
			if (personnelType == FlightPersonnelType.Passengers)
			{
				// Called with the default routing All, so it is true only when a combined rule has
				// IsBatchSubmissionRequired, which is the same filter Max uses below.
				if (HasBatchPreVetRequirement(FlightPersonnelType.Passengers))
				{
					hoursToDeparture = PassengerSecurityRules.CombinedSecurityRule
																	 .Where(x => x.IsBatchSubmissionRequired)
																	 .Max(x => x.BatchTriggerHours);
				}
			}

			// Get the Crew Routes
			if (personnelType == FlightPersonnelType.Crew)
			{
				if (HasBatchPreVetRequirement(FlightPersonnelType.Crew))
				{
					hoursToDeparture = CrewMemberSecurityRules.CombinedSecurityRule
																   .Where(x => x.IsBatchSubmissionRequired)
																   .Max(x => x.BatchTriggerHours);
				}
			}

			return hoursToDeparture;
		}

		/// <summary>
		/// True when any selected personnel type has an APIS-enabled rule set with a batch
		/// requirement for the routing. With the defaults (All, All), either passengers or crew
		/// needing batch submission on any rule is enough.
		/// </summary>
		public bool HasBatchPreVetRequirement(FlightPersonnelType personnelType = FlightPersonnelType.All,
											  FlightRouting routing = FlightRouting.All)
		{
			bool hasBatchPreVetRequirement = false;

			if (!hasBatchPreVetRequirement)
			{
				if (personnelType == FlightPersonnelType.All ||
					personnelType == FlightPersonnelType.Passengers)
				{
					if (IsPassengerApisEnabled && HasPassengerSecurityRules)
					{
						// Get the Passenger Routes
						PassengerSecurityRule passengerSecurityRule = null;

						// Routing All asks the combined rule set, while a specific routing looks
						// up that one rule, and a missing rule counts as no requirement.
						if (routing == FlightRouting.All)
						{
							hasBatchPreVetRequirement = PassengerSecurityRules.CombinedSecurityRule
																			  .Any(x => x.IsBatchSubmissionRequired);
						}
						else
						{
							passengerSecurityRule = PassengerSecurityRules.GetSecurityRuleByRouting(routing);

							hasBatchPreVetRequirement = passengerSecurityRule != null && passengerSecurityRule.IsBatchSubmissionRequired;
						}
					}
				}
			}

			// Crew is checked only when passengers did not already give true, so for personnel All
			// the result is a logical OR of the two.
			if (!hasBatchPreVetRequirement)
			{
				if (personnelType == FlightPersonnelType.All ||
					personnelType == FlightPersonnelType.Crew)
				{
					if (IsCrewApisEnabled && HasCrewMemberSecurityRules)
					{
						// Get the Crew Routes
						CrewMemberSecurityRule crewMemberSecurityRule = null;

						if (routing == FlightRouting.All)
						{
							hasBatchPreVetRequirement = CrewMemberSecurityRules.CombinedSecurityRule
																			   .Any(x => x.IsBatchSubmissionRequired);
						}
						else
						{
							crewMemberSecurityRule = CrewMemberSecurityRules.GetSecurityRuleByRouting(routing);

							hasBatchPreVetRequirement = crewMemberSecurityRule != null && crewMemberSecurityRule.IsBatchSubmissionRequired;
						}
					}
				}
			}

			return hasBatchPreVetRequirement;
		}

		/// <summary>
		/// Picks the stored pre-departure mask for the type. All and any other value get an empty
		/// string, which the per-routing status reader treats as NotSent.
		/// </summary>
		public string GetBatchPreVetMask(FlightPersonnelType personnelType)
		{
			string preDepartureMask = string.Empty;

			// Get the Passenger Routes
			if (personnelType == FlightPersonnelType.Passengers)
				preDepartureMask = PreDeparturePassengerMask;

			// Get the Crew Routes
			else if (personnelType == FlightPersonnelType.Crew)
				preDepartureMask = PreDepartureCrewMask;

			return preDepartureMask;
		}
		/// <summary>
		/// Rolls the five per-routing statuses up into one. InProgress on any routing wins first,
		/// then Error, and both checks cover routings that are not required. After that, only
		/// required routings count. All required and Complete gives Complete, some Complete gives
		/// Partial, and none gives NotSent. Example: Domestic and Outbound required, mask with
		/// Domestic Complete and Outbound NotSent, so hasMessageSent is true and isComplete is
		/// false, which gives Partial.
		/// </summary>
		public FlightBatchPreVetStatus GetBatchPreVetStatus(FlightPersonnelType personnelType)
		{
			bool isComplete = true;
			bool hasMessageSent = false;

			// Returning early here also keeps flights with no requirement from ever showing
			// InProgress or Error.
			if (!HasBatchPreVetRequirement(personnelType))
			{
				return FlightBatchPreVetStatus.NotApplicable;
			}

			// Each call below re-reads and re-splits the mask, so changing the mask between these
			// calls would mix states.
			if ((GetBatchPreVetStatus(personnelType, FlightRouting.Domestic) == FlightBatchPreVetStatus.InProgress) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.Outbound) == FlightBatchPreVetStatus.InProgress) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.Inbound) == FlightBatchPreVetStatus.InProgress) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.InternationalToInternational) == FlightBatchPreVetStatus.InProgress) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.Overflight) == FlightBatchPreVetStatus.InProgress))
			{
				return FlightBatchPreVetStatus.InProgress;
			}

			if ((GetBatchPreVetStatus(personnelType, FlightRouting.Domestic) == FlightBatchPreVetStatus.Error) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.Outbound) == FlightBatchPreVetStatus.Error) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.Inbound) == FlightBatchPreVetStatus.Error) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.InternationalToInternational) == FlightBatchPreVetStatus.Error) ||
				(GetBatchPreVetStatus(personnelType, FlightRouting.Overflight) == FlightBatchPreVetStatus.Error))
			{
				return FlightBatchPreVetStatus.Error;
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Domestic))
			{
				if (GetBatchPreVetStatus(personnelType, FlightRouting.Domestic) == FlightBatchPreVetStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Outbound))
			{
				if (GetBatchPreVetStatus(personnelType, FlightRouting.Outbound) == FlightBatchPreVetStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Inbound))
			{
				if (GetBatchPreVetStatus(personnelType, FlightRouting.Inbound) == FlightBatchPreVetStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.InternationalToInternational))
			{
				if (GetBatchPreVetStatus(personnelType, FlightRouting.InternationalToInternational) == FlightBatchPreVetStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Overflight))
			{
				if (GetBatchPreVetStatus(personnelType, FlightRouting.Overflight) == FlightBatchPreVetStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			// isComplete starts true, so it stays true only if every required routing reported
			// Complete.
			if (isComplete)
				return FlightBatchPreVetStatus.Complete;
			else if (!isComplete && hasMessageSent)
				return FlightBatchPreVetStatus.Partial;

			return FlightBatchPreVetStatus.NotSent;
		}
		/// <summary>
		/// Reads one routing's status from the mask. Slots run in the order Domestic, Outbound,
		/// Inbound, InternationalToInternational, Overflight. A missing or empty mask, a mask too
		/// short for the slot, or routing All all return NotSent.
		/// </summary>
		public FlightBatchPreVetStatus GetBatchPreVetStatus(FlightPersonnelType personnelType, FlightRouting routing)
		{
			string preDepartureMask = string.Empty;
			string[] preDepartureRoutings = null;
			FlightBatchPreVetStatus batchPreVetStatus = FlightBatchPreVetStatus.NotSent;

			preDepartureMask = GetBatchPreVetMask(personnelType);
			if (string.IsNullOrEmpty(preDepartureMask))
			{
				return FlightBatchPreVetStatus.NotSent;
			}
				
			// Example: "0|0|0|0|0" splits into five slots, and Outbound reads index 1.
			preDepartureRoutings = preDepartureMask.Split('|');

			if (routing == FlightRouting.Domestic && preDepartureRoutings.Length >= 1)
			{
				// Each slot is parsed with the ToEnum helper from the shared extensions, so the
				// text must hold a status code that the enum recognises.
				batchPreVetStatus = preDepartureRoutings.GetValue(0).ToEnum<FlightBatchPreVetStatus>();
			}
			else if (routing == FlightRouting.Outbound && preDepartureRoutings.Length >= 2)
			{
				batchPreVetStatus = preDepartureRoutings.GetValue(1).ToEnum<FlightBatchPreVetStatus>();
			}
			else if (routing == FlightRouting.Inbound && preDepartureRoutings.Length >= 3)
			{
				batchPreVetStatus = preDepartureRoutings.GetValue(2).ToEnum<FlightBatchPreVetStatus>();
			}
			else if (routing == FlightRouting.InternationalToInternational && preDepartureRoutings.Length >= 4)
			{
				batchPreVetStatus = preDepartureRoutings.GetValue(3).ToEnum<FlightBatchPreVetStatus>();
			}
			else if (routing == FlightRouting.Overflight && preDepartureRoutings.Length >= 5)
			{
				batchPreVetStatus = preDepartureRoutings.GetValue(4).ToEnum<FlightBatchPreVetStatus>();
			}

			return batchPreVetStatus;
		}
		/// <summary>
		/// Builds a user-facing summary in the same priority order as the aggregate status: not
		/// applicable, then in progress, then error, then one line per required routing that is not
		/// Complete.
		/// </summary>
		public string GetBatchPreVetProgressDescription(FlightPersonnelType personnelType)
		{
			// Any type other than Passengers, including All, is labelled "Crew".
			string personType = (personnelType == FlightPersonnelType.Passengers) ? "Passenger" : "Crew";
			StringBuilder message = new StringBuilder();

			if (!HasBatchPreVetRequirement(personnelType))
			{
				return $"{personType} Batch Pre-Vet message is not applicable for this routing";
			}

			if (GetBatchPreVetStatus(personnelType) == FlightBatchPreVetStatus.InProgress)
			{
				return $"{personType} Batch Pre-Vet message processing is in-progress";
			}
			
			if (GetBatchPreVetStatus(personnelType) == FlightBatchPreVetStatus.Error)
			{
				return $"{personType} Batch Pre-Vet message error";
			}

			// Domestic, Outbound and Inbound lines include the country entity returned for that
			// routing's rule. The InternationalToInternational and Overflight lines do not.
			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Domestic) && GetBatchPreVetStatus(personnelType, FlightRouting.Domestic) != FlightBatchPreVetStatus.Complete)
			{
				message.AppendLine($"{personType} Batch Pre-Vet message for Domestic Routing ('{GetSecurityRuleCountryEntity(personnelType, FlightRouting.Domestic)}') is required but hasn't been sent");
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Outbound) && GetBatchPreVetStatus(personnelType, FlightRouting.Outbound) != FlightBatchPreVetStatus.Complete)
			{
				message.AppendLine($"{personType} Batch Pre-Vet message for Outbound Routing ('{GetSecurityRuleCountryEntity(personnelType, FlightRouting.Outbound)}') is required but hasn't been sent");
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Inbound) && GetBatchPreVetStatus(personnelType, FlightRouting.Inbound) != FlightBatchPreVetStatus.Complete)
			{
				message.AppendLine($"{personType} Batch Pre-Vet message for Inbound Routing ('{GetSecurityRuleCountryEntity(personnelType, FlightRouting.Inbound)}') is required but hasn't been sent");
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.InternationalToInternational) && GetBatchPreVetStatus(personnelType, FlightRouting.InternationalToInternational) != FlightBatchPreVetStatus.Complete)
			{
				message.AppendLine($"{personType} Batch Pre-Vet message for International-to-International Routing is required but hasn't been sent");
			}

			if (HasBatchPreVetRequirement(personnelType, FlightRouting.Overflight) && GetBatchPreVetStatus(personnelType, FlightRouting.Overflight) != FlightBatchPreVetStatus.Complete)
			{
				message.AppendLine($"{personType} Batch Pre-Vet message for Overflight Routing is required but hasn't been sent");
			}

			// Lines are added with AppendLine, so a non-empty result ends with a newline. When
			// every required routing is Complete nothing is appended and the "have been sent" text
			// is returned.
			if (message.Length > 0)
				return message.ToString();

			return $"{personType} Batch Pre-Vet messages have been sent";
		}

		/// <summary>
		/// Records one routing's status in the passenger or crew pre-vet mask. Any other personnel
		/// type changes nothing.
		/// </summary>
		public void SetPreDepartureMask(FlightPersonnelType personnelType, FlightRouting routing, FlightBatchPreVetStatus preVetStatus)
		{
			if (personnelType == FlightPersonnelType.Passengers)
			{
				_preDeparturePassengerMask = GetUpdatedPreDepartureMask(PreDeparturePassengerMask, routing, preVetStatus);
			}
			else if (personnelType == FlightPersonnelType.Crew)
			{
				_preDepartureCrewMask = GetUpdatedPreDepartureMask(PreDepartureCrewMask, routing, preVetStatus);
			}
		}
		/// <summary>
		/// Returns a copy of the mask with one slot replaced by the status's integer value. Split
		/// is called on preVetMask directly, so it must not be null.
		/// </summary>
		private string GetUpdatedPreDepartureMask(string preVetMask, FlightRouting routing, FlightBatchPreVetStatus preVetStatus)
		{
			string[] preVetRoutings = preVetMask.Split('|');

			// Any mask without exactly five slots is replaced by all zeros first, which drops
			// whatever values it held, so a three-slot mask loses its contents.
			if (preVetRoutings.Length != 5)
			{
				preVetMask = "0|0|0|0|0";
				preVetRoutings = preVetMask.Split('|');
			}

			if (routing == FlightRouting.Domestic)
			{
				// Example: Domestic on "0|0|0|0|0" replaces index 0 with the integer of
				// preVetStatus, giving "n|0|0|0|0". Routing All matches no branch and the mask
				// comes back unchanged.
				preVetRoutings.SetValue(((int)preVetStatus).ToString(), 0);
			}
			else if (routing == FlightRouting.Outbound)
			{
				preVetRoutings.SetValue(((int)preVetStatus).ToString(), 1);
			}
			else if (routing == FlightRouting.Inbound)
			{
				preVetRoutings.SetValue(((int)preVetStatus).ToString(), 2);
			}
			else if (routing == FlightRouting.InternationalToInternational)
			{
				preVetRoutings.SetValue(((int)preVetStatus).ToString(), 3);
			}
			else if (routing == FlightRouting.Overflight)
			{
				preVetRoutings.SetValue(((int)preVetStatus).ToString(), 4);
			}

			return string.Join("|", preVetRoutings);
		}
		/// <summary>
		/// Puts every routing slot of the chosen type back to zero. Types other than Passengers or
		/// Crew are ignored.
		/// </summary>
		public void ResetPreDepartureMask(FlightPersonnelType personnelType)
		{
			if (personnelType == FlightPersonnelType.Passengers)
			{
				_preDeparturePassengerMask = "0|0|0|0|0";
			}
			else if (personnelType == FlightPersonnelType.Crew)
			{
				_preDepartureCrewMask = "0|0|0|0|0";
			}
		}

		/// <summary>
		/// Returns the accumulated error text for passengers or crew. Any other type gets an empty
		/// string.
		/// </summary>
		public string GetPreDepartureError(FlightPersonnelType personnelType)
		{
			string preDepartureError = string.Empty;

			if (personnelType == FlightPersonnelType.Passengers)
				preDepartureError = _preDeparturePassengerError;

			else if (personnelType == FlightPersonnelType.Crew)
				preDepartureError = _preDepartureCrewError;

			return preDepartureError;
		}
		/// <summary>
		/// True only when the stored text for the type is neither null nor empty.
		/// </summary>
		public bool HasPreDepartureError(FlightPersonnelType personnelType)
		{
			bool hasPreDepartureError = false;

			if (personnelType == FlightPersonnelType.Passengers)
				hasPreDepartureError = !string.IsNullOrEmpty(_preDeparturePassengerError);

			else if (personnelType == FlightPersonnelType.Crew)
				hasPreDepartureError = !string.IsNullOrEmpty(_preDepartureCrewError);

			return hasPreDepartureError;
		}
		/// <summary>
		/// Replaces the stored error with the result of the helper below, which either appends a
		/// new block or clears the text.
		/// </summary>
		public void SetPreDepartureError(FlightPersonnelType personnelType, string countryEntity, string preVetError)
		{
			if (personnelType == FlightPersonnelType.Passengers)
			{
				_preDeparturePassengerError = GetUpdatedPreDepartureError(personnelType, countryEntity, preVetError);
			}
			else if (personnelType == FlightPersonnelType.Crew)
			{
				_preDepartureCrewError = GetUpdatedPreDepartureError(personnelType, countryEntity, preVetError);
			}
		}
		/// <summary>
		/// A non-empty preVetError is appended to the existing text as a block: two newlines, the
		/// quoted country entity with a heading, then the trimmed error text. Errors from several
		/// countries therefore pile up in call order.
		/// </summary>
		private string GetUpdatedPreDepartureError(FlightPersonnelType personnelType, string countryEntity, string preVetError)
		{
			if (!string.IsNullOrEmpty(preVetError))
			{
				string preDepartureError = Environment.NewLine + Environment.NewLine
										+ $"'{countryEntity}' Batch Pre-Vet Validation Errors:" + Environment.NewLine
										+ $"{preVetError.Trim()}";

				if (personnelType == FlightPersonnelType.Passengers)
				{
					return _preDeparturePassengerError + preDepartureError;
				}
				else if (personnelType == FlightPersonnelType.Crew)
				{
					// Returns the existing crew text with the new block added, the same result the
					// passenger branch gives.
					return _preDepartureCrewError += preDepartureError;
				}
			}

			// An empty or null preVetError is returned as is, so SetPreDepartureError then
			// overwrites the stored text with it and clears any earlier errors.
			return preVetError;
		}

		/// <summary>
		/// Builds a notification text holding flight number, origin, destination and the two
		/// scheduled times, each formatted by the shared date formatter with the "dd-MMM-yyyy"
		/// pattern.
		/// </summary>
		public string GeneratePreDepartureNotification(string countryEntity, bool isInteractiveSubmission)
		{
			string preDepartureNotification = string.Empty;

			preDepartureNotification = $"Flight No: {FullFlightNo}" + Environment.NewLine
									  + $"Origin: {OriginIATA}" + Environment.NewLine
									  + $"Scheduled Time of Departure: {Formatting.FormatDate(ScheduledDepartureTime, DateFormat.DateTime, "dd-MMM-yyyy")}" + Environment.NewLine
									  + $"Destination: {DestinationIATA}" + Environment.NewLine
									  + $"Scheduled Time of Arrival: {Formatting.FormatDate(ScheduledArrivalTime, DateFormat.DateTime, "dd-MMM-yyyy")}";

			// Interactive submissions add per-result passenger counts for countryEntity. The total
			// uses the AllPassengers filter and is not limited to that country.
			if (isInteractiveSubmission)
			{
				preDepartureNotification += Environment.NewLine
										  + Environment.NewLine
										  + $"Cleared Passengers: {Passengers.GetInteractiveVetPassengersCount(countryEntity, VetResult.Cleared)}" + Environment.NewLine
										  + $"Known Traveler Passengers: {Passengers.GetInteractiveVetPassengersCount(countryEntity, VetResult.Known)}" + Environment.NewLine
										  + $"Selectee Passengers: {Passengers.GetInteractiveVetPassengersCount(countryEntity, VetResult.Selectee)}" + Environment.NewLine
										  + $"Inhibited Passengers: {Passengers.GetInteractiveVetPassengersCount(countryEntity, VetResult.Inhibited)}" + Environment.NewLine
										  + $"Insufficient Data Passengers: {Passengers.GetInteractiveVetPassengersCount(countryEntity, VetResult.Insufficient)}" + Environment.NewLine
										  + $"Total Passengers: {Passengers.GetPassengersCount(PassengerManifestFilter.AllPassengers)}";
			}

			return preDepartureNotification;
		}

		/// <summary>
		/// Mirrors HasBatchPreVetRequirement but asks each rule about close-out for the given
		/// timeline and transmission type. It passes the negation of IsTestEnvironment as the
		/// rule's third argument.
		/// </summary>
		public bool HasCloseOutRequirement(FlightPersonnelType personnelType = FlightPersonnelType.All,
										   FlightRouting routing = FlightRouting.All,
										   FlightCloseOutTimeline timeline = FlightCloseOutTimeline.All,
										   ApisTransmissionType transmissionType = ApisTransmissionType.NotSet)
		{
			bool hasCloseOutRequirement = false;

			if (!hasCloseOutRequirement)
			{
				if (personnelType == FlightPersonnelType.All ||
					personnelType == FlightPersonnelType.Passengers)
				{
					if (IsPassengerApisEnabled && HasPassengerSecurityRules)
					{
						// Get the Passenger Routes
						PassengerSecurityRule passengerSecurityRule = null;

						if (routing == FlightRouting.All)
						{
							hasCloseOutRequirement = PassengerSecurityRules.CombinedSecurityRule
																		   .Any(x => x.HasFlightCloseoutRequirement(timeline, transmissionType, !IsTestEnvironment));
						}
						else
						{
							passengerSecurityRule = PassengerSecurityRules.GetSecurityRuleByRouting(routing);

							hasCloseOutRequirement = passengerSecurityRule != null && passengerSecurityRule.HasFlightCloseoutRequirement(timeline, transmissionType, !IsTestEnvironment);
						}
					}
				}
			}

			// Crew is checked only if passengers gave no requirement, so personnel All is an OR of
			// the two.
			if (!hasCloseOutRequirement)
			{
				if (personnelType == FlightPersonnelType.All ||
					personnelType == FlightPersonnelType.Crew)
				{
					if (IsCrewApisEnabled && HasCrewMemberSecurityRules)
					{
						// Get the Crew Routes
						CrewMemberSecurityRule crewMemberSecurityRule = null;

						if (routing == FlightRouting.All)
						{
							hasCloseOutRequirement = CrewMemberSecurityRules.CombinedSecurityRule
																			.Any(x => x.HasFlightCloseoutRequirement(timeline, transmissionType, !IsTestEnvironment));
						}
						else
						{
							crewMemberSecurityRule = CrewMemberSecurityRules.GetSecurityRuleByRouting(routing);

							hasCloseOutRequirement = crewMemberSecurityRule != null && crewMemberSecurityRule.HasFlightCloseoutRequirement(timeline, transmissionType, !IsTestEnvironment);
						}
					}
				}
			}

			return hasCloseOutRequirement;
		}

		/// <summary>
		/// PreDeparture selects the pre-departure close-out mask. Every other timeline value, All
		/// included, selects the post-departure one. Types other than Passengers or Crew get an
		/// empty string.
		/// </summary>
		public string GetCloseOutMask(FlightPersonnelType personnelType, FlightCloseOutTimeline timeline)
		{
			string closeOutMask = string.Empty;

			// Get the Passenger Routes
			if (personnelType == FlightPersonnelType.Passengers)
				closeOutMask = (timeline == FlightCloseOutTimeline.PreDeparture) ? PreDeparturePassengerCloseOutMask : PostDeparturePassengerCloseOutMask;

			// Get the Crew Routes
			else if (personnelType == FlightPersonnelType.Crew)
				closeOutMask = (timeline == FlightCloseOutTimeline.PreDeparture) ? PreDepartureCrewCloseOutMask : PostDepartureCrewCloseOutMask;

			return closeOutMask;
		}
		/// <summary>
		/// Close-out roll-up over Domestic, Outbound and Inbound only. Unlike the pre-vet roll-up
		/// there is no InProgress or Error check. The transmission type is left at its default
		/// NotSet. Example: only Inbound required and its slot Complete, so the result is Complete.
		/// If that slot is not Complete, no message counts as sent and the result is NotSent.
		/// </summary>
		public FlightCloseOutStatus GetCloseOutStatus(FlightPersonnelType personnelType, FlightCloseOutTimeline timeline)
		{
			bool isComplete = true;
			bool hasMessageSent = false;

			// If none of the three routings needs close-out for this timeline, the flight reports
			// NotApplicable before any mask is read.
			if (!HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline) &&
				!HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline) &&
				!HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline))
			{
				return FlightCloseOutStatus.NotApplicable;
			}

			if (HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline))
			{
				if (GetCloseOutStatus(personnelType, FlightRouting.Domestic, timeline) == FlightCloseOutStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline))
			{
				if (GetCloseOutStatus(personnelType, FlightRouting.Outbound, timeline) == FlightCloseOutStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline))
			{
				if (GetCloseOutStatus(personnelType, FlightRouting.Inbound, timeline) == FlightCloseOutStatus.Complete)
				{
					hasMessageSent = true;
				}
				else
				{
					isComplete = false;
				}
			}

			if (isComplete)
				return FlightCloseOutStatus.Complete;
			else if (!isComplete && hasMessageSent)
				return FlightCloseOutStatus.Partial;

			return FlightCloseOutStatus.NotSent;
		}
		/// <summary>
		/// Reads one routing's close-out status from the mask chosen by type and timeline. An empty
		/// mask returns NotSent, as does a slot beyond the mask's length.
		/// </summary>
		public FlightCloseOutStatus GetCloseOutStatus(FlightPersonnelType personnelType, FlightRouting routing, FlightCloseOutTimeline timeline)
		{
			string closeOutMask = string.Empty;
			string[] closeOutRoutings = null;
			FlightCloseOutStatus closeOutStatus = FlightCloseOutStatus.NotSent;

			closeOutMask = GetCloseOutMask(personnelType, timeline);
			if (string.IsNullOrEmpty(closeOutMask))
			{
				return FlightCloseOutStatus.NotSent;
			}
				
			closeOutRoutings = closeOutMask.Split('|');

			// Domestic, InternationalToInternational, Overflight and All share slot 0, so the
			// close-out mask carries only three slots: the shared one, then Outbound, then
			// Inbound.
			if ((routing == FlightRouting.Domestic ||
				 routing == FlightRouting.InternationalToInternational ||
				 routing == FlightRouting.Overflight ||
				 routing == FlightRouting.All) &&
				closeOutRoutings.Length >= 1)
			{
				// Parsed with the same ToEnum helper as the pre-vet slots, here into
				// FlightCloseOutStatus.
				closeOutStatus = closeOutRoutings.GetValue(0).ToEnum<FlightCloseOutStatus>();
			}
			else if (routing == FlightRouting.Outbound && closeOutRoutings.Length >= 2)
			{
				closeOutStatus = closeOutRoutings.GetValue(1).ToEnum<FlightCloseOutStatus>();
			}
			else if (routing == FlightRouting.Inbound && closeOutRoutings.Length >= 3)
			{
				closeOutStatus = closeOutRoutings.GetValue(2).ToEnum<FlightCloseOutStatus>();
			}

			return closeOutStatus;
		}
	}
}
