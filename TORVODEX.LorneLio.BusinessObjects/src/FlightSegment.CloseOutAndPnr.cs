/*
 * Derives flight-level close-out and PNR progress from pipe-delimited status masks. It also builds
 * filenames from templates, picks due workflow actions and steps, keeps bag and API interface
 * lists free of duplicates, assembles recipient lists, parses flight numbers and maps service
 * types. Close-out state is kept per personnel type and timeline as three slots (domestic-style,
 * outbound, inbound), and PNR state as two slots (outbound, inbound). The Set...Mask methods write
 * one slot through GetUpdated...Mask, and the flight-level status and progress methods combine
 * per-routing statuses for only the routings the flight requires. GetPaxlstEdifactFilename pulls a
 * template from the communication settings and expands it with ParseMask, while workflow triggers
 * are filtered against MinutesToDeparture and the triggers log.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System.Text.RegularExpressions;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public partial class FlightSegment : TORVODEX.Shared.BOs.BaseObject
    {
        /// <summary>
        /// Combines per-routing close-out statuses into one result for the given personnel type and
        /// timeline. Only routings for which HasCloseOutRequirement is true are counted. If every
        /// counted routing is Complete the result is Complete, a mix gives Partial, and none
        /// Complete gives NotSent. Example: Outbound and Inbound are required, Outbound is Complete
        /// and Inbound is not, so allConfigComplete becomes false and anyReceivedFromSinaGx true,
        /// giving Partial. transmissionType only narrows which routings count; the per-routing
        /// lookup is called without it.
        /// </summary>
        public FlightCloseOutStatus GetCloseOutStatus(FlightPersonnelType personnelType, FlightCloseOutTimeline timeline, ApisTransmissionType transmissionType = ApisTransmissionType.NotSet)
        {
            // Starts true so that a required set made only of Complete routings falls through to
            // Complete; any required routing that isn't Complete clears it.
            var allConfigComplete = true;
            // Set once at least one required routing is Complete; it only serves to tell Partial
            // apart from NotSent.
            var anyReceivedFromSinaGx = false;

            // ensure that the Flight has the specified requirements to send a flight initiation message
            if (!HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline, transmissionType) &&
                !HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline, transmissionType) &&
                !HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline, transmissionType))
            {
                // No routing requires a close-out for this personnel type, timeline and
                // transmission type.
                return FlightCloseOutStatus.NotApplicable;
            }

            // ensure that we only send a flight initiation message if it hasn't been sent already for this flight
            if (HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline, transmissionType))
            {
                if (GetCloseOutStatus(personnelType, FlightRouting.Domestic, timeline) == FlightCloseOutStatus.Complete)
                {
                    anyReceivedFromSinaGx = true;
                }
                else
                {
                    allConfigComplete = false;
                }
            }

            if (HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline, transmissionType))
            {
                if (GetCloseOutStatus(personnelType, FlightRouting.Outbound, timeline) == FlightCloseOutStatus.Complete)
                {
                    anyReceivedFromSinaGx = true;
                }
                else
                {
                    allConfigComplete = false;
                }
            }

            if (HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline, transmissionType))
            {
                if (GetCloseOutStatus(personnelType, FlightRouting.Inbound, timeline) == FlightCloseOutStatus.Complete)
                {
                    anyReceivedFromSinaGx = true;
                }
                else
                {
                    allConfigComplete = false;
                }
            }

            // if everything is complete then the flight close out status is Sent
            if (allConfigComplete)
            {
                return FlightCloseOutStatus.Complete;
            }
            // if things are not complete and we have received Close-outs from SinaGX then the status is "PartiallySent"
            else if (!allConfigComplete && anyReceivedFromSinaGx)
            {
                return FlightCloseOutStatus.Partial;
            }

            // Reached when requirements exist but none of them is Complete.
            return FlightCloseOutStatus.NotSent;
        }

        /// <summary>
        /// Returns true as soon as any of the four personnel/timeline combinations reports Complete
        /// or Partial. They are checked in this order: passengers pre-departure, passengers
        /// post-departure, crew pre-departure, crew post-departure. NotApplicable or NotSent for
        /// all four gives false. The transmission type is passed to each combined lookup, so it
        /// limits which routings are considered.
        /// </summary>
        public bool IsCloseOutSent(ApisTransmissionType transmissionType)
        {
            var status = FlightCloseOutStatus.NotSent;

            // IMPORTANT: we only take manually triggered close-outs into account here! don't check automatically triggered close-outs because this method
            // is also called when processing automatic close-outs (the result is undesirable)

            status = GetCloseOutStatus(FlightPersonnelType.Passengers, FlightCloseOutTimeline.PreDeparture, transmissionType);
            // Partial counts as sent, so a single completed routing is enough to return true.
            if (status == FlightCloseOutStatus.Complete || status == FlightCloseOutStatus.Partial)
            {
                return true;
            }

            status = GetCloseOutStatus(FlightPersonnelType.Passengers, FlightCloseOutTimeline.PostDeparture, transmissionType);
            if (status == FlightCloseOutStatus.Complete || status == FlightCloseOutStatus.Partial)
            {
                return true;
            }

            status = GetCloseOutStatus(FlightPersonnelType.Crew, FlightCloseOutTimeline.PreDeparture, transmissionType);
            if (status == FlightCloseOutStatus.Complete || status == FlightCloseOutStatus.Partial)
            {
                return true;
            }

            status = GetCloseOutStatus(FlightPersonnelType.Crew, FlightCloseOutTimeline.PostDeparture, transmissionType);
            if (status == FlightCloseOutStatus.Complete || status == FlightCloseOutStatus.Partial)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds readable progress text for one personnel type and timeline. Any value other than
        /// Passengers is labelled Crew, and any timeline other than PreDeparture is labelled
        /// Post-Departure. The result is the not-applicable sentence when no routing is required,
        /// one line per required routing that isn't Complete, or the all-sent sentence otherwise.
        /// Requirements here are checked without a transmission type, unlike in GetCloseOutStatus.
        /// </summary>
        public string GetCloseOutProgressDescription(FlightPersonnelType personnelType, FlightCloseOutTimeline timeline)
        {
            var strPersonnelType = (personnelType == FlightPersonnelType.Passengers) ? "Passenger" : "Crew";
            var strTimeline = (timeline == FlightCloseOutTimeline.PreDeparture) ? "Pre-Departure" : "Post-Departure";
            StringBuilder sb = new StringBuilder();

            // ensure that the Flight has the specified requirements to send a flight initiation message
            if (!HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline) &&
                !HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline) &&
                !HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline))
            {
                return string.Format("{0} {1} Flight Close-Out message is not applicable for this routing", strPersonnelType, strTimeline);
            }

            // ensure that we only send a flight initiation message if it hasn't been sent already for this flight
            if (HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline))
            {
                if (GetCloseOutStatus(personnelType, FlightRouting.Domestic, timeline) != FlightCloseOutStatus.Complete)
                {
                    // AppendLine ends each entry with a line break, so multi-routing text keeps a
                    // trailing newline; the quoted value is whatever GetSecurityRuleCountryEntity
                    // yields for that routing.
                    sb.AppendLine(string.Format("{0} {1} Flight Close-Out message for Domestic Routing ('{2}') is required but hasn't been sent", strPersonnelType, strTimeline, GetSecurityRuleCountryEntity(personnelType, FlightRouting.Domestic)));
                }
            }

            if (HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline))
            {
                if (GetCloseOutStatus(personnelType, FlightRouting.Outbound, timeline) != FlightCloseOutStatus.Complete)
                {
                    sb.AppendLine(string.Format("{0} {1} Flight Close-Out message for Outbound Routing ('{2}') is required but hasn't been sent", strPersonnelType, strTimeline, GetSecurityRuleCountryEntity(personnelType, FlightRouting.Outbound)));
                }
            }

            if (HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline))
            {
                if (GetCloseOutStatus(personnelType, FlightRouting.Inbound, timeline) != FlightCloseOutStatus.Complete)
                {
                    sb.AppendLine(string.Format("{0} {1} Flight Close-Out message for Inbound Routing ('{2}') is required but hasn't been sent", strPersonnelType, strTimeline, GetSecurityRuleCountryEntity(personnelType, FlightRouting.Inbound)));
                }
            }

            // An empty builder means every required routing reported Complete.
            if (sb.Length > 0)
            {
                return sb.ToString();
            }

            return string.Format("{0} {1} Flight Close-Out messages have been sent", strPersonnelType, strTimeline);
        }

        /// <summary>
        /// Stores a status for one routing in one of four masks chosen by personnel type and
        /// timeline. Any timeline other than PreDeparture writes the post-departure mask, and a
        /// personnel type other than Passengers or Crew changes nothing. The slot within the mask
        /// is picked by GetUpdatedCloseOutMask.
        /// </summary>
        public void SetCloseOutMask(FlightPersonnelType personnelType, FlightRouting routing, FlightCloseOutTimeline timeline, FlightCloseOutStatus closeOutStatus)
        {
            if (personnelType == FlightPersonnelType.Passengers)
            {
                if (timeline == FlightCloseOutTimeline.PreDeparture)
                {
                    PreDeparturePassengerCloseOutMask = GetUpdatedCloseOutMask(PreDeparturePassengerCloseOutMask, routing, closeOutStatus);
                }
                else
                {
                    PostDeparturePassengerCloseOutMask = GetUpdatedCloseOutMask(PostDeparturePassengerCloseOutMask, routing, closeOutStatus);
                }
            }
            else if (personnelType == FlightPersonnelType.Crew)
            {
                if (timeline == FlightCloseOutTimeline.PreDeparture)
                {
                    PreDepartureCrewCloseOutMask = GetUpdatedCloseOutMask(PreDepartureCrewCloseOutMask, routing, closeOutStatus);
                }
                else
                {
                    PostDepartureCrewCloseOutMask = GetUpdatedCloseOutMask(PostDepartureCrewCloseOutMask, routing, closeOutStatus);
                }
            }
        }

        /// <summary>
        /// This method is ONLY used to reset close out masks for *automatically* triggered close out messages.  We don't want to reset the flags for
        /// move FlightInitiationMessages that are received from SinaGx when automatic triggers are not used so we only reset the relevant flags here
        /// </summary>
        public void ResetCloseOutMask(FlightPersonnelType personnelType, FlightCloseOutTimeline timeline)
        {
            // All three routing slots of the selected mask become "0" and the other three masks
            // are untouched; the same personnel type and timeline selection as SetCloseOutMask
            // applies.
            if (personnelType == FlightPersonnelType.Passengers)
            {
                if (timeline == FlightCloseOutTimeline.PreDeparture)
                {
                    PreDeparturePassengerCloseOutMask = "0|0|0";
                }
                else
                {
                    PostDeparturePassengerCloseOutMask = "0|0|0";
                }
            }
            else if (personnelType == FlightPersonnelType.Crew)
            {
                if (timeline == FlightCloseOutTimeline.PreDeparture)
                {
                    PreDepartureCrewCloseOutMask = "0|0|0";
                }
                else
                {
                    PostDepartureCrewCloseOutMask = "0|0|0";
                }
            }
        }


        #region Private Close Out Methods

        /// <summary>
        /// Rewrites one slot of a three-slot "a|b|c" mask with the integer value of the status. A
        /// mask without exactly three slots, including an empty string, is first replaced by
        /// "0|0|0", discarding its values. The mask must not be null, because Split is called on
        /// it. Example: "0|0|0" with Inbound and a status whose value is 2 becomes "0|0|2".
        /// </summary>
        private string GetUpdatedCloseOutMask(string closeOutMask, FlightRouting routing, FlightCloseOutStatus closeOutStatus)
        {
            var parts = closeOutMask.Split(new char[] { '|' });

            if (parts.Length != 3)
            {
                closeOutMask = "0|0|0";
                parts = closeOutMask.Split(new char[] { '|' });
            }

            // Slot 0 is shared by Domestic, International, Transit and NotSet, slot 1 is Outbound
            // and slot 2 is Inbound; any routing value not listed leaves the slots as they were.
            switch (routing)
            {
                case FlightRouting.Domestic:
                case FlightRouting.International:
                case FlightRouting.Transit:
                case FlightRouting.NotSet:
                    parts.SetValue(((int)closeOutStatus).ToString(), 0);
                    break;
                case FlightRouting.Outbound:
                    parts.SetValue(((int)closeOutStatus).ToString(), 1);
                    break;
                case FlightRouting.Inbound:
                    parts.SetValue(((int)closeOutStatus).ToString(), 2);
                    break;
            }

            return string.Join("|", parts);
        }

        /// <summary>
        /// Reads a template from the communication configuration and expands it with ParseMask. The
        /// result is empty when the config is null, has no comms details for the method and
        /// ApisCarrierCode, or the method is not WebService, Email or FTP. WebService reads its
        /// Filename setting under ApisCarrierCode, Email uses EmailSubject and FTP uses Filename,
        /// both under ActiveCarrierCode. The availability check itself always uses ApisCarrierCode.
        /// </summary>
        public string GetPaxlstEdifactFilename(SecurityRuleCommunicationConfig communicationConfig, CommsInterfaceType transmissionMethod)
        {
            var filename = string.Empty;

            if (communicationConfig != null && communicationConfig != null && communicationConfig.HasCommsDetails(transmissionMethod, ApisCarrierCode))
            {
                if (transmissionMethod == CommsInterfaceType.WebService)
                {
                    filename = ParseMask(communicationConfig.GetConnectionSettings(transmissionMethod, ApisCarrierCode)[WebServiceInterfacePropertyKey.Filename.ToString()]);
                }
                else if (transmissionMethod == CommsInterfaceType.Email)
                {
                    filename = ParseMask(communicationConfig.GetConnectionSettings(transmissionMethod, ActiveCarrierCode)[EmailInterfacePropertyKey.EmailSubject.ToString()]);
                }
                else if (transmissionMethod == CommsInterfaceType.FTP)
                {
                    filename = ParseMask(communicationConfig.GetConnectionSettings(transmissionMethod, ActiveCarrierCode)[FtpInterfacePropertyKey.Filename.ToString()]);
                }
            }

            return filename;
        }

        #endregion


        #region Private PNR Methods

        /// <summary>
        /// True only when passenger APIS is enabled and the routing is Outbound or Inbound, so the
        /// NotSet default gives false.
        /// </summary>
        public bool HasPnrRequirement(FlightRouting routing = FlightRouting.NotSet)
        {
            // ensure that the flight has the specified PNR requirements
            return (IsPassengerApisEnabled && (routing == FlightRouting.Outbound || routing == FlightRouting.Inbound));
        }

        /// <summary>
        /// Flight-level PNR state. A domestic flight is NotApplicable. When both per-routing
        /// lookups read NotSent the result is NotSent, and otherwise it is Complete.
        /// </summary>
        public FlightPnrStatus GetPnrStatus()
        {
            var allConfigComplete = true;
            var anyReceivedFromSinaGx = false;

            // ensure that we only send PNR if a domestic routing exists
            if (IsDomesticFlightRouting.IsTrueNullableBool())
            {
                return FlightPnrStatus.NotApplicable;
            }

            if (GetPnrStatus(FlightRouting.Outbound) == FlightPnrStatus.NotSent && GetPnrStatus(FlightRouting.Inbound) == FlightPnrStatus.NotSent)
            {
                allConfigComplete = false;
            }
            else if (GetPnrStatus(FlightRouting.Outbound) == FlightPnrStatus.Complete || GetPnrStatus(FlightRouting.Inbound) == FlightPnrStatus.Complete)
            {
                allConfigComplete = true;
            }

            // if everything is complete then the flight close out status is Sent
            if (allConfigComplete)
            {
                return FlightPnrStatus.Complete;
            }
            // if things are not complete and we have received Close-outs from SinaGX then the status is "Partial"
            else if (!allConfigComplete && anyReceivedFromSinaGx)
            {
                return FlightPnrStatus.Partial;
            }

            return FlightPnrStatus.NotSent;
        }

        /// <summary>
        /// Reads one routing's PNR status from PnrMask, where slot 0 is Outbound and slot 1 is
        /// Inbound. A domestic flight gives NotApplicable. A null or empty mask gives NotSent, as
        /// does any routing other than Outbound or Inbound. A one-slot mask gives NotSent for
        /// Inbound because of the length check, and EnumExtension.ToEnum converts the slot text.
        /// </summary>
        public FlightPnrStatus GetPnrStatus(FlightRouting routing)
        {
            string[] parts = null;
            var pnrStatus = FlightPnrStatus.NotSent;

            // ensure that we only get PNR if a domestic routing exists or if the routing being requested is neither outbound or inbound
            if (IsDomesticFlightRouting.IsTrueNullableBool() && (routing != FlightRouting.Inbound || routing != FlightRouting.Outbound))
            {
                return FlightPnrStatus.NotApplicable;
            }

            if (string.IsNullOrEmpty(PnrMask))
            {
                return FlightPnrStatus.NotSent;
            }

            parts = PnrMask.Split(new char[] { '|' });

            if (routing == FlightRouting.Outbound && parts.Length >= 1)
            {
                pnrStatus = EnumExtension.ToEnum<FlightPnrStatus>(parts.GetValue(0));
            }
            else if (routing == FlightRouting.Inbound && parts.Length >= 2)
            {
                pnrStatus = EnumExtension.ToEnum<FlightPnrStatus>(parts.GetValue(1));
            }

            return pnrStatus;
        }

        /// <summary>
        /// Text counterpart of GetPnrStatus, using the same tests in the same order. When the two
        /// slots are neither both NotSent nor either Complete, for example both Partial, no branch
        /// matches and the empty string is returned.
        /// </summary>
        public string GetPnrProgressDescription()
        {
            var strProgress = string.Empty;


            if (IsDomesticFlightRouting.IsTrueNullableBool())
            {
                strProgress = "PNR.GOV messages are not applicable for this routing";
            }
            else if (GetPnrStatus(FlightRouting.Outbound) == FlightPnrStatus.NotSent && GetPnrStatus(FlightRouting.Inbound) == FlightPnrStatus.NotSent)
            {
                strProgress = "PNR.GOV messages have not been sent";
            }
            else if (GetPnrStatus(FlightRouting.Outbound) == FlightPnrStatus.Complete || GetPnrStatus(FlightRouting.Inbound) == FlightPnrStatus.Complete)
            {
                strProgress = "PNR.GOV messages have been sent";
            }

            return strProgress;
        }

        /// <summary>
        /// Writes the backing field from the current PnrMask value, which GetUpdatedPnrMask needs
        /// to be non-null.
        /// </summary>
        public void SetPnrMask(FlightRouting routing, FlightPnrStatus pnrStatus)
        {
            _pnrMask = GetUpdatedPnrMask(PnrMask, routing, pnrStatus);
        }

        /// <summary>
        /// Same scheme as GetUpdatedCloseOutMask with two slots: a mask without exactly two parts
        /// becomes "0|0", then slot 0 (Outbound) or slot 1 (Inbound) takes the status's integer
        /// value. Other routings leave both slots unchanged. Example: "0|0" with Outbound and a
        /// status valued 1 gives "1|0", while "1|2|3" is discarded as "0|0" before the write.
        /// </summary>
        private string GetUpdatedPnrMask(string pnrMask, FlightRouting routing, FlightPnrStatus pnrStatus)
        {
            var parts = pnrMask.Split(new char[] { '|' });

            if (parts.Length != 2)
            {
                pnrMask = "0|0";
                parts = pnrMask.Split(new char[] { '|' });
            }

            if (routing == FlightRouting.Outbound)
            {
                parts.SetValue(((int)pnrStatus).ToString(), 0);
            }
            else if (routing == FlightRouting.Inbound)
            {
                parts.SetValue(((int)pnrStatus).ToString(), 1);
            }

            return string.Join("|", parts);
        }

        public void ResetPnrMask(FlightPersonnelType personnelType)
        {
            // Clears both PNR slots to "0" by writing the backing field directly.
            _pnrMask = "0|0";
        }

        #endregion

        #region Workflow Methods

        /// <summary>
        /// Sets the ID and the object from the same step so the two agree after this call.
        /// </summary>
        public void SetWorkflowStep(WorkflowStep workflowStep)
        {
            CurrentWorkflowStepID = workflowStep.ID;
            CurrentWorkflowStep = workflowStep;
        }

        /// <summary>
        /// Collects workflow actions that have a trigger now due. A trigger is due when its
        /// TimerMinutes is at least MinutesToDeparture and the triggers log has no Workflow entry
        /// for this flight and that trigger. Without a triggers log, nothing is returned. Example:
        /// a 60-minute trigger qualifies when the flight is 45 minutes out but not when it is 90
        /// minutes out.
        /// </summary>
        public WorkflowActions GetWorkflowActionsToTrigger()
        {
            var workflowActions = new WorkflowActions();

            if (Workflow != null && Workflow.HasActions)
            {
                foreach (var workflowAction in Workflow.Actions)
                {
                    if (workflowAction.HasTriggers)
                    {
                        foreach (var trigger in workflowAction.Triggers)
                        {
                            if (trigger.TimerMinutes >= MinutesToDeparture && TriggersLog != null && !TriggersLog.HasTriggerLogEntry(TriggerLogItemType.Workflow, this.ID, trigger.ID))
                            {
                                // The qualifying trigger is stored on the action itself, so the
                                // caller can tell which trigger to run from the returned entry.
                                workflowAction.TriggerToExecute = trigger;
                                workflowActions.Add(workflowAction);
                            }
                        }
                    }
                }
            }

            return workflowActions;
        }

        /// <summary>
        /// Applies the same selection as GetWorkflowActionsToTrigger to Workflow.Steps and stores
        /// the due trigger on each step. Steps and actions are both checked under the Workflow log
        /// item type, so their trigger IDs are looked up against the same entries.
        /// </summary>
        public WorkflowSteps GetWorkflowStepsToTrigger()
        {
            var workflowSteps = new WorkflowSteps();

            if (Workflow != null && Workflow.HasSteps)
            {
                foreach (var workflowStep in Workflow.Steps)
                {
                    if (workflowStep.HasTriggers)
                    {
                        foreach (var trigger in workflowStep.Triggers)
                        {
                            if (trigger.TimerMinutes >= MinutesToDeparture && TriggersLog != null && !TriggersLog.HasTriggerLogEntry(TriggerLogItemType.Workflow, this.ID, trigger.ID))
                            {
                                workflowStep.TriggerToExecute = trigger;
                                workflowSteps.Add(workflowStep);
                            }
                        }

                    }
                }
            }

            return workflowSteps;
        }

        /// <summary>
        /// Builds the action list first and the step list only if no action is due. Those methods
        /// set TriggerToExecute on what they select, so reading this property also updates that
        /// field on qualifying actions and steps.
        /// </summary>
        public bool HasWorkflowActionsOrStepsToTrigger
        {
            get
            {
                return (GetWorkflowActionsToTrigger().Count > 0) || (GetWorkflowStepsToTrigger().Count > 0);
            }
        }
        #endregion

        #region API Methods

        /// <summary>
        /// Keeps ApiInterfaceIDs as a comma-separated list of the enum's numeric values, written in
        /// the "d" format. Example: starting empty, types valued 3 and 5 give "3,5", and adding 3
        /// again returns early because the text already contains "3".
        /// </summary>
        public void AddApiInterfaceType(ApiInterfaceType interfaceType)
        {
            if (!string.IsNullOrEmpty(ApiInterfaceIDs) && ApiInterfaceIDs.Contains(interfaceType.ToString("d")))
            {
                return;
            }

            if (!string.IsNullOrEmpty(ApiInterfaceIDs))
            {
                ApiInterfaceIDs += ",";
            }

            ApiInterfaceIDs += interfaceType.ToString("d");
        }

        /// <summary>
        /// Duplicates are judged by Type, so the first interface added for a type is kept and later
        /// ones with that type are ignored.
        /// </summary>
        public void AddApiInterface(ApiInterface apiInterface)
        {
            // if we already have the ApiInterface don't add it again
            if (!_apiInterfaces.HasApiInterface(apiInterface.Type))
            {
                _apiInterfaces.Add(apiInterface);
            }
        }

        #endregion

        #region Attachment Filename Parsing

        /// <returns>Empty string will be returned if any errors have occurred</returns>
        public string ParseMask(string mask)
        {
            // we are concerned with the string within the 'date-format' tags '%date-format:(dd\mm\yy)%'
            Regex regDateFormat = null;
            var strDateFormat = string.Empty;
            var strParsedDate = string.Empty;

            // A null or empty template yields an empty string without touching any flight fields.
            if (string.IsNullOrEmpty(mask))
            {
                return string.Empty;
            }

            // Any exception inside this block, including one from time formatting, makes the whole
            // result empty rather than partly expanded.
            try
            {
                // we are concerned with the string within the 'date-format' tags '%date-format:(dd\mm\yy)%'
                regDateFormat = new Regex(@"%date-format:(?<date_mask>[MDY\-\\\/\s]+)%", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                // The captured format may only contain the letters M, D and Y in either case, plus
                // hyphens, slashes and whitespace. For example, "%date-format:ddMMyy%" captures
                // "ddMMyy". Only the first tag is used.
                if (regDateFormat.IsMatch(mask))
                {
                    strDateFormat = regDateFormat.Match(mask).Groups["date_mask"].Value;
                }

                // Tokens are matched case-sensitively, and a null field removes its token.
                // Example: "%Carrier%%FlightNo%_%Origin%%Destination%" with AB, 123, AAA and BBB
                // gives "AB123_AAABBB".
                mask = mask.Replace("%Carrier%", _carrierCode);
                mask = mask.Replace("%FlightNo%", _flightNo);
                mask = mask.Replace("%Origin%", _originIATA);
                mask = mask.Replace("%Destination%", _destinationIATA);

                // we always use the STD when building filenames (NOT generating manifests)
                if (mask.Contains("%STDDate%"))
                {
                    if (!string.IsNullOrEmpty(strDateFormat))
                    {
                        // A custom format that throws falls back to the DateFormat.fmt_ddMMM_yyyy
                        // layout, so one bad format doesn't blank the name. Either way the text is
                        // upper-cased, so month names come out in capitals.
                        try
                        {
                            strParsedDate = _scheduledDepartureTime.ParseDate().Value.ToString(strDateFormat);
                            mask = mask.Replace("%STDDate%", strParsedDate.ToUpper());
                        }
                        catch (Exception)
                        {
                            mask = mask.Replace("%STDDate%", _scheduledDepartureTime.Value.FormatDate(DateFormat.fmt_ddMMM_yyyy).ToUpper());
                        }
                    }
                    else
                    {
                        mask = mask.Replace("%STDDate%", _scheduledDepartureTime.Value.FormatDate(DateFormat.fmt_ddMMM_yyyy).ToUpper());
                    }
                }

                // This runs whether or not %STDTime% is in the template, so an error here empties
                // the result even for templates without that token.
                mask = mask.Replace("%STDTime%", _scheduledDepartureTime.Value.ParseTime(TimeStringFormat.hhmm));

                // we always use the STA when building filenames (NOT generating manifests)
                if (mask.Contains("%STADate%"))
                {
                    if (!string.IsNullOrEmpty(strDateFormat))
                    {
                        try
                        {
                            strParsedDate = _scheduledArrivalTime.ParseDate().Value.ToString(strDateFormat);
                            mask = mask.Replace("%STADate%", strParsedDate.ToUpper());
                        }
                        catch (Exception)
                        {
                            mask = mask.Replace("%STADate%", _scheduledArrivalTime.Value.FormatDate(DateFormat.fmt_ddMMM_yyyy).ToUpper());
                        }
                    }
                    else
                    {
                        mask = mask.Replace("%STADate%", _scheduledArrivalTime.Value.FormatDate(DateFormat.fmt_ddMMM_yyyy).ToUpper());
                    }
                }

                mask = mask.Replace("%STATime%", _scheduledArrivalTime.ParseTime(TimeStringFormat.hhmm));

                // Removes the date-format tag so it doesn't end up in the filename; the regex is
                // matched again against the already expanded text.
                if (!string.IsNullOrEmpty(strDateFormat))
                {
                    mask = mask.Replace(regDateFormat.Match(mask).ToString(), string.Empty);
                }
            }
            catch (Exception)
            {
                mask = string.Empty;
            }

            // Trim drops surrounding whitespace, such as that left by blank tokens or the removed
            // tag.
            return mask.Trim();
        }

        #endregion

        #region Bag Methods

        /// <summary>
        /// Null or empty input is ignored. Otherwise each bag goes through AddBag's checks against
        /// the growing list, so duplicates within the input are dropped the same way.
        /// </summary>
        public void AddBags(Bags bags)
        {
            if (bags == null || bags.Count == 0)
            {
                return;
            }

            bags.ForEach(x => AddBag(x));
        }

        /// <summary>
        /// Saved bags (non-empty ID) are deduplicated by ID and unsaved bags by BagNo, using a
        /// case-sensitive comparison. An unsaved bag with no BagNo is always added, since there is
        /// nothing to compare. Each addition marks the collection dirty, while a rejected duplicate
        /// leaves it unchanged.
        /// </summary>
        public void AddBag(Bag bag)
        {
            if (bag == null)
            {
                return;
            }

            // we have to explicitly check if an ID is present b/c new Bag's will have a Guid.Empty ID value
            if ((bag.ID != Guid.Empty && Bags.SingleOrNull(x => x.ID.Equals(bag.ID)) == null) ||  // if the Bag's Guid is not empty make sure it's not already on the list
                (bag.ID == Guid.Empty && (string.IsNullOrEmpty(bag.BagNo) || Bags.SingleOrNull(x => x.BagNo.Equals(bag.BagNo)) == null)))     // if the Bag's Guid is empty then make sure the Bag No is not null/empty and that it isn't already on the list
            {
                Bags.Add(bag);
                Bags.IsDirty = true;
            }
        }

        public void RemoveBags(Guid ownerID)
        {
            // Keeps only bags whose OwnerID differs from the given ID and assigns the filtered
            // result back to Bags through ToObjectList.
            Bags = Bags.Where(x => !x.OwnerID.Equals(ownerID)).ToObjectList<Bag, Bags>();
        }

        public void RemoveBag(Bag bag)
        {
            if (bag == null)
            {
                return;
            }

            // Matched by reference, or by ID for saved bags, so a caller's copy of a saved bag
            // removes the instance actually held in the list.
            bag = Bags.FirstOrDefault(x => ReferenceEquals(x, bag)) ?? Bags.FirstOrDefault(x => bag.ID != Guid.Empty && x.ID.Equals(bag.ID));
            // A bag that isn't in the list, or an unsaved copy that isn't the same instance,
            // leaves the list and its dirty flag untouched.
            if (bag != null)
            {
                Bags.Remove(bag);
                Bags.IsDirty = true;
            }
        }

        #endregion

        #region Reporting Methods

        /// <summary>
        /// Concatenates addresses in a fixed order: carrier, customer, crew, origin airport,
        /// destination airport. Each is added only when its flag is set and its source has an
        /// address, and each is followed by "; ". Two recipients therefore give "first; second; "
        /// with a trailing separator, and no flags give an empty string. An address reached through
        /// two options appears twice. Crew text comes from Crew.GetEmailAddressesByStatusOnBoard,
        /// which is passed emailCrewType.
        /// </summary>
        public string GetReportRecipients(ReportRecipientOption recipientOption, CrewEmailType emailCrewType = CrewEmailType.None)
        {
            var strRecipients = string.Empty;

            // check for Carrier email address
            if (recipientOption.HasFlag(ReportRecipientOption.Carrier) && Carrier != null && !string.IsNullOrEmpty(Carrier.Email))
            {
                strRecipients += Carrier.Email + "; ";
            }

            // check for Customer email address
            if (recipientOption.HasFlag(ReportRecipientOption.Customer) && Customer != null && !string.IsNullOrEmpty(Customer.Email))
            {
                strRecipients += Customer.Email + "; ";
            }

            // check for Crew email addresses
            if (recipientOption.HasFlag(ReportRecipientOption.Crew) && HasCrew)
            {
                strRecipients += Crew.GetEmailAddressesByStatusOnBoard(emailCrewType);
            }

            // check for OriginAirport email address
            if (recipientOption.HasFlag(ReportRecipientOption.OriginAirport) && OriginAirport != null && !string.IsNullOrEmpty(OriginAirport.Email))
            {
                strRecipients += OriginAirport.Email + "; ";
            }

            // check for DestinationAirport email address
            if (recipientOption.HasFlag(ReportRecipientOption.DestinationAirport) && DestinationAirport != null && !string.IsNullOrEmpty(DestinationAirport.Email))
            {
                strRecipients += DestinationAirport.Email + "; ";
            }

            return strRecipients;
        }

        /// <summary>
        /// Same pattern as GetReportRecipients, limited to carrier, origin airport and destination
        /// airport.
        /// </summary>
        public string GetIataMessageRecipients(IataMessageRecipientOption recipientOption)
        {
            var strRecipients = string.Empty;

            // check for Carrier email address
            if (recipientOption.HasFlag(IataMessageRecipientOption.Carrier) && Carrier != null && !string.IsNullOrEmpty(Carrier.Email))
            {
                strRecipients += Carrier.Email + "; ";
            }

            // check for OriginAirport email address
            if (recipientOption.HasFlag(IataMessageRecipientOption.OriginAirport) && OriginAirport != null && !string.IsNullOrEmpty(OriginAirport.Email))
            {
                strRecipients += OriginAirport.Email + "; ";
            }

            // check for DestinationAirport email address
            if (recipientOption.HasFlag(IataMessageRecipientOption.DestinationAirport) && DestinationAirport != null && !string.IsNullOrEmpty(DestinationAirport.Email))
            {
                strRecipients += DestinationAirport.Email + "; ";
            }

            return strRecipients;
        }
        #endregion

        #region Parsing Methods

        /// <summary>
        /// Splits a flight designator into carrier code and number, returning null when the text
        /// doesn't start with one. The carrier may be two or three capitals, a letter and a digit,
        /// a digit and a letter, or three digits. The number is one to four digits with an optional
        /// letter, and anything after it is ignored. Examples: "U2 123" gives ("U2","123"),
        /// "AB12345" gives ("AB","1234") and lower-case "ab123" gives null; value must not be null
        /// because it is trimmed first.
        /// </summary>
        public static Tuple<string, string> ParseFullFlightNo(string value)
        {
            Regex fltRegex = new Regex(@"^(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d|\d[A-Z]|\d{3})\s*(?<FlightNo>\d{1,4}[A-Z]?)");

            Match match = null;
            string strCarrierCode = string.Empty, strFltNo = string.Empty;
            Tuple<string, string> result = null;

            match = fltRegex.Match(value.Trim());

            if (match.Success)
            {
                strCarrierCode = match.Groups["CarrierCode"].ToString();
                strFltNo = match.Groups["FlightNo"].ToString();
                result = new Tuple<string, string>(strCarrierCode, strFltNo);
            }

            return result;
        }

        #endregion

        #region Lookup Methods

        /// <summary>
        /// Lists are checked in order and the first one containing the service type wins. Both the
        /// private and training lists map to Private, the ICE list maps to Other, and an unlisted
        /// type gives NotSet.
        /// </summary>
        public static FlightType MapIataServiceTypeToFlightType(string serviceType)
        {
            if (PUBLIC_FLIGHT_SERVICE_TYPES.Contains(serviceType))
            {
                return FlightType.Passenger;
            }
            else if (PRIVATE_FLIGHT_SERVICE_TYPES.Contains(serviceType))
            {
                return FlightType.Private;
            }
            else if (CARGO_FLIGHT_SERVICE_TYPES.Contains(serviceType))
            {
                return FlightType.Cargo;
            }
            else if (ICE_FLIGHT_SERVICE_TYPES.Contains(serviceType))
            {
                return FlightType.Other;
            }
            else if (TRAINING_SERVICE_TYPES.Contains(serviceType))
            {
                return FlightType.Private;
            }
            else
            {
                return FlightType.NotSet;
            }
        }

        #endregion
    }
}
