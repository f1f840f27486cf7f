/*
 * Keeps an ordered list of flight segments, drops invalid or duplicate segments as they are added,
 * and answers queries against it through a FlightFilter. GetFlightSegments is the one query path:
 * GetFlightSegment, HasFlightSegments and GetFlightSegmentsCount all run the full filter and then
 * read its result. The health-check properties fold per-segment rules into one answer for the
 * whole list, some with Any and some with All. The distinct key lists (carrier codes, airport
 * codes, customer and other IDs) use the same keys that the Set methods later match on when they
 * attach carriers, airports, customers and child collections to each segment in place.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Segments stay in the order they were added; no member here sorts or reorders them, and
    /// removal is left to the base list.
    /// </summary>
    [Serializable]
    public class FlightSegments : BaseObjectList<FlightSegment>
    {
        public FlightSegments() { }

        /// <summary>
        /// Passes the call on to each segment in list order; an empty list does nothing.
        /// </summary>
        public void InitializeLicensedModules()
        {
            this.ForEach(x => x.InitializeLicensedModules());
        }

        /// <summary>
        /// A segment is added only if IsValidItinerary passes and no existing segment has the same
        /// carrier, flight number, origin and destination (compared ignoring case) and the same
        /// scheduled departure time. The time must match exactly, so date and time of day both
        /// count, and two segments that both lack a time count as equal. Example: "ab 123 dub-lhr"
        /// at 10:00 is dropped when "AB 123 DUB-LHR" at 10:00 is already present, but it is added
        /// if the existing one leaves at 10:05. A rejected segment is dropped with no signal to the
        /// caller.
        /// </summary>
        public void AddFlightSegment(FlightSegment flightSegment)
        {
            if (flightSegment.IsValidItinerary() && this.FirstOrDefault(x => x.CarrierCode.Equals(flightSegment.CarrierCode, StringComparison.OrdinalIgnoreCase) &&
                                                                              x.FlightNo.Equals(flightSegment.FlightNo, StringComparison.OrdinalIgnoreCase) &&
                                                                              x.OriginIATA.Equals(flightSegment.OriginIATA, StringComparison.OrdinalIgnoreCase) &&
                                                                              x.DestinationIATA.Equals(flightSegment.DestinationIATA, StringComparison.OrdinalIgnoreCase) &&
                                                                              x.ScheduledDepartureTime.Equals(flightSegment.ScheduledDepartureTime)) == null)

            {
                Add(flightSegment);
            }
        }

        /// <summary>
        /// A null or empty argument is ignored. Each incoming segment goes through AddFlightSegment
        /// one at a time, so duplicates inside the incoming list are dropped as well as those
        /// already held here.
        /// </summary>
        public void AddFlightSegments(FlightSegments flightSegments)
        {
            if (flightSegments == null || flightSegments.Count == 0)
            {
                return;
            }

            flightSegments.ForEach(x =>
            {
                AddFlightSegment(x);
            });
        }

        /// <summary>
        /// Returns a new FlightSegments holding every segment that meets all of the filter's set
        /// criteria; this list itself is not changed.
        /// </summary>
        public FlightSegments GetFlightSegments(FlightFilter filter = null)
        {
            // A missing filter becomes a default FlightFilter, so only the criteria that a new
            // filter leaves set will narrow the result.
            if (filter == null)
            {
                filter = new FlightFilter();
            }

            // Each criterion is skipped when its filter value is null or has no value; every set
            // criterion must match (logical AND). Single string values compare ignoring case, but
            // CarrierCodes, FlightNumbers and FlightStatuses use the collection's own Contains,
            // not an ignore-case comparison. Date criteria compare calendar dates only: a filter
            // ScheduledDepartureTime of 08:00 on a day matches a segment leaving at 23:30 that
            // same day. The start and end dates are inclusive bounds. A segment with no time of
            // its own fails any criterion that is set on that time.
            return (from x in this
                    where (
                           (!filter.FlightSegmentID.HasValue || filter.FlightSegmentID.Equals(x.ID))
                           && (!filter.FlightID.HasValue || filter.FlightID.Equals(x.FlightID))
                           && (!filter.FlightSegmentNo.HasValue || filter.FlightSegmentNo.Equals(x.SegmentNo))
                           && (!filter.PnrFlightSegmentID.HasValue || filter.PnrFlightSegmentID.Equals(x.PnrFlightSegmentID))
                           && (filter.FlightExternalFlightOpsID == null || filter.FlightExternalFlightOpsID.Equals(x.ExternalFlightOpsID, StringComparison.OrdinalIgnoreCase))
                           && (filter.FlightExternalReservationID == null || filter.FlightExternalReservationID.Equals(x.ExternalReservationID, StringComparison.OrdinalIgnoreCase))
                           && (!filter.CustomerID.HasValue || filter.CustomerID.Equals(x.CustomerID))
                           && (filter.CarrierCode == null || filter.CarrierCode.Equals(x.CarrierCode, StringComparison.OrdinalIgnoreCase))
                           && (filter.CarrierCodes == null || filter.CarrierCodes.Contains(x.CarrierCode))
                           && (filter.FlightNo == null || filter.FlightNo.Equals(x.FlightNo, StringComparison.OrdinalIgnoreCase))
                           && (filter.FlightNumbers == null || filter.FlightNumbers.Contains(x.FlightNo))
                           && (filter.MarketingCarrierCode == null || filter.MarketingCarrierCode.Equals(x.MarketingCarrierCode, StringComparison.OrdinalIgnoreCase))
                           && (filter.MarketingFlightNo == null || filter.MarketingFlightNo.Equals(x.MarketingFlightNo, StringComparison.OrdinalIgnoreCase))
                           && (!filter.ScheduledDepartureTime.HasValue || (x.ScheduledDepartureTime.HasValue && filter.ScheduledDepartureTime.Value.Date.Equals(x.ScheduledDepartureTime.Value.Date)))
                           && (!filter.EstimatedDepartureTime.HasValue || (x.EstimatedDepartureTime.HasValue && filter.EstimatedDepartureTime.Value.Date.Equals(x.EstimatedDepartureTime.Value.Date)))
                           && (!filter.ScheduledArrivalTime.HasValue || (x.ScheduledArrivalTime.HasValue && filter.ScheduledArrivalTime.Value.Date.Equals(x.ScheduledArrivalTime.Value.Date)))
                           && (!filter.EstimatedArrivalTime.HasValue || (x.EstimatedArrivalTime.HasValue && filter.EstimatedArrivalTime.Value.Date.Equals(x.EstimatedArrivalTime.Value.Date)))
                           && (!filter.ScheduledDepartureStartDate.HasValue || (x.ScheduledDepartureTime.HasValue && x.ScheduledDepartureTime.Value.Date >= filter.ScheduledDepartureStartDate.Value.Date))
                           && (!filter.ScheduledDepartureEndDate.HasValue || (x.ScheduledDepartureTime.HasValue && x.ScheduledDepartureTime.Value.Date <= filter.ScheduledDepartureEndDate.Value.Date))
                           && (!filter.FlightType.HasValue || filter.FlightType.Equals(x.Type))
                           && (filter.OriginIATA == null || filter.OriginIATA.Equals(x.OriginIATA, StringComparison.OrdinalIgnoreCase))
                           && (filter.DestinationIATA == null || filter.DestinationIATA.Equals(x.DestinationIATA, StringComparison.OrdinalIgnoreCase))
                           && (filter.DepartureTerminal == null || filter.DepartureTerminal.Equals(x.DepartureTerminal, StringComparison.OrdinalIgnoreCase))
                           && (filter.DepartureGate == null || filter.DepartureGate.Equals(x.DepartureGate, StringComparison.OrdinalIgnoreCase))
                           && (filter.ArrivalTerminal == null || filter.ArrivalTerminal.Equals(x.ArrivalTerminal, StringComparison.OrdinalIgnoreCase))
                           && (filter.ArrivalGate == null || filter.ArrivalGate.Equals(x.ArrivalGate, StringComparison.OrdinalIgnoreCase))
                           && (filter.BoardingTime == null || filter.BoardingTime.Equals(x.BoardingTime, StringComparison.OrdinalIgnoreCase))
                           && (!filter.FlightStatus.HasValue || filter.FlightStatus.Equals(x.Status))
                           && (filter.FlightStatuses == null || filter.FlightStatuses.Contains(x.Status))
                           && (!filter.IsCancelled.HasValue || filter.IsCancelled.Equals(x.IsCancelled))
                           && (!filter.IsLocked.HasValue || filter.IsLocked.Equals(x.IsLocked))
                           && (!filter.IsPnlImported.HasValue || filter.IsPnlImported.Equals(x.IsPnlImported))
                           && (!filter.IsApisEnabled.HasValue || filter.IsApisEnabled.Equals(x.IsApisEnabled))
                           && (!filter.IsDcsEnabled.HasValue || filter.IsDcsEnabled.Equals(x.IsDcsEnabled))
                           && (!filter.IsOpenSeating.HasValue || filter.IsOpenSeating.Equals(x.IsOpenSeating))
                           && (!filter.IsProgressiveFlight.HasValue || filter.IsProgressiveFlight.Equals(x.IsProgressiveFlight))
                           && (!filter.IsThroughCheckInEnabled.HasValue || filter.IsThroughCheckInEnabled.Equals(x.IsThroughCheckInEnabled))
                           && (!filter.IsIatciCheckInEnabled.HasValue || filter.IsIatciCheckInEnabled.Equals(x.IsIatciCheckInEnabled))
                           && (!filter.IsBsmEnabled.HasValue || filter.IsBsmEnabled.Equals(x.IsBsmEnabled))
                           && (!filter.AncillaryTemplateID.HasValue || filter.AncillaryTemplateID.Equals(x.AncillaryTemplateID))
                           && (!filter.PaymentGatewayID.HasValue || filter.PaymentGatewayID.Equals(x.PaymentGatewayID))
                           && (!filter.WorkflowID.HasValue || filter.WorkflowID.Equals(x.WorkflowID))
                           && (!filter.CurrentWorkflowStepID.HasValue || filter.CurrentWorkflowStepID.Equals(x.CurrentWorkflowStepID))
                           && (!filter.IsBoardingEnabled.HasValue || filter.IsBoardingEnabled.Equals(x.IsBoardingEnabled))
                           && (!filter.IsIDentiFlyEnabled.HasValue || filter.IsIDentiFlyEnabled.Equals(x.IsIDentiFlyEnabled))
                           && (!filter.IsProfilingEnabled.HasValue || filter.IsProfilingEnabled.Equals(x.IsProfilingEnabled))
                           && (!filter.IsScreeningStatusRequired.HasValue || filter.IsScreeningStatusRequired.Equals(x.IsScreeningStatusRequired))
                    )
                    select x).ToObjectList<FlightSegment, FlightSegments>();
        }

        /// <summary>
        /// Returns a segment only when the filter matches exactly one; zero matches and several
        /// matches both return null, so a filter that matches more than one segment gives nothing
        /// rather than the first match.
        /// </summary>
        public FlightSegment GetFlightSegment(FlightFilter filter)
        {
            FlightSegments flightSegments = GetFlightSegments(filter);

            if (flightSegments != null && flightSegments.Count == 1)
            {
                return flightSegments.First();
            }

            return null;
        }

        /// <summary>
        /// The whole filter runs even though one match would be enough.
        /// </summary>
        public bool HasFlightSegments(FlightFilter filter)
        {
            return GetFlightSegments(filter).Count > 0;
        }

        public int GetFlightSegmentsCount(FlightFilter filter)
        {
            return GetFlightSegments(filter).Count;
        }

        /// <summary>
        /// True when every segment has the same carrier, flight number, departure time of day,
        /// origin and destination as the first segment. The date is ignored, so the same flight at
        /// 10:00 on two different days counts as the same itinerary. Comparisons here are ordinal
        /// and case-sensitive, unlike AddFlightSegment. An empty or one-item list returns true.
        /// Each segment must have a scheduled departure time, because reading Value on an empty
        /// nullable throws InvalidOperationException.
        /// </summary>
        public bool HaveSameItinerary
        {
            get
            {
                String carrierCode = String.Empty;
                String flightNumber = String.Empty;
                TimeSpan sdt = new TimeSpan();
                String originAirport = String.Empty;
                String destinationAirport = String.Empty;

                // Becomes true once the first segment's values are captured; the starting empty
                // strings and zero TimeSpan are never compared against anything.
                bool firstSegment = false;

                foreach (FlightSegment flightSegment in this)
                {
                    if (!firstSegment)
                    {
                        carrierCode = flightSegment.CarrierCode;
                        flightNumber = flightSegment.FlightNo;
                        sdt = flightSegment.ScheduledDepartureTime.Value.TimeOfDay;
                        originAirport = flightSegment.OriginIATA;
                        destinationAirport = flightSegment.DestinationIATA;

                        firstSegment = true;
                    }
                    else
                    {
                        // The first difference in any of the five fields ends the check with
                        // false; later segments are not examined.
                        if (!carrierCode.Equals(flightSegment.CarrierCode) ||
                            !flightNumber.Equals(flightSegment.FlightNo) ||
                            !sdt.Equals(flightSegment.ScheduledDepartureTime.Value.TimeOfDay) ||
                            !originAirport.Equals(flightSegment.OriginIATA) ||
                            !destinationAirport.Equals(flightSegment.DestinationIATA))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// True when at least one segment carries health-check requirements; false for an empty
        /// list.
        /// </summary>
        public bool HasHealthCheckRequirements
        {
            get
            {
                return this.Any(x => x.HasHealthCheckRequirements);
            }
        }

        public bool IsHealthCheckVaccinationRequired
        {
            get
            {
                // Only segments with requirements are asked about their combined rule; one segment
                // that requires vaccination makes the whole list require it.
                return this.Any(x => x.HasHealthCheckRequirements && x.HealthCheckRules.CombinedHealthCheckRule.IsVaccinationRequired);
            }
        }

        public bool IsHealthCheckVerificationOptional
        {
            get
            {
                // All is used here, so a single segment that has requirements and is not optional
                // makes this false. Segments without requirements never block it, and an empty
                // list or a list with no requirements gives true.
                return this.All(x => !x.HasHealthCheckRequirements || x.IsHealthCheckVerificationOptional);
            }
        }

        public bool IsHealthCheckVerificationRequired
        {
            get
            {
                // Same pattern as vaccination: any one segment whose combined rule requires
                // verification is enough.
                return this.Any(x => x.HasHealthCheckRequirements && x.HealthCheckRules.CombinedHealthCheckRule.IsVerificationRequired);
            }
        }

        public bool IsHealthCheckAttestationOptional
        {
            get
            {
                // Works like the verification-optional check: segments without requirements pass,
                // and an empty list gives true.
                return this.All(x => !x.HasHealthCheckRequirements || x.IsHealthCheckAttestationOptional);
            }
        }

        public bool IsHealthCheckAttestationRequired
        {
            get
            {
                // Any one segment with requirements whose combined rule requires attestation makes
                // this true.
                return this.Any(x => x.HasHealthCheckRequirements && x.HealthCheckRules.CombinedHealthCheckRule.IsAttestationRequired);
            }
        }

        /// <summary>
        /// Distinct IDs in first-seen order; Guid.Empty is kept if a segment has it, unlike the
        /// customer, ancillary template and payment gateway lists below.
        /// </summary>
        public List<System.Guid> FlightSegmentIDs
        {
            get
            {
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        public List<System.Guid> FlightIDs
        {
            get
            {
                // Several segments can share a FlightID, so this list can be shorter than
                // FlightSegmentIDs.
                return this.Select(x => x.FlightID).Distinct().ToList();
            }
        }

        public List<string> CarrierCodes
        {
            get
            {
                // Null and empty codes are left out. Distinct is case-sensitive here, so "ab" and
                // "AB" both appear, even though SetCarriers matches codes ignoring case.
                return this.Where(x => !string.IsNullOrEmpty(x.CarrierCode)).Select(x => x.CarrierCode).Distinct().ToList();
            }
        }

        public List<string> MarketingCarrierCodes
        {
            get
            {
                return this.Where(x => !string.IsNullOrEmpty(x.MarketingCarrierCode)).Select(x => x.MarketingCarrierCode).Distinct().ToList();
            }
        }

        public List<string> OriginAirportCodes
        {
            get
            {
                return this.Where(x => !string.IsNullOrEmpty(x.OriginIATA)).Select(x => x.OriginIATA).Distinct().ToList();
            }
        }

        public List<string> DestinationAirportCodes
        {
            get
            {
                // Same rules as the other code lists: empties are skipped and duplicates are
                // removed case-sensitively.
                return this.Where(x => !string.IsNullOrEmpty(x.DestinationIATA)).Select(x => x.DestinationIATA).Distinct().ToList();
            }
        }

        public List<System.Guid> AircraftConfigurationIDs
        {
            get
            {
                // Guid.Empty is not filtered out here, so an unset configuration ID can appear in
                // the list.
                return this.Select(x => x.AircraftConfigurationID).Distinct().ToList();
            }
        }

        public List<System.Guid> CustomerIDs
        {
            get
            {
                // Segments whose CustomerID is Guid.Empty are skipped, so the list holds only set
                // IDs.
                return this.Where(x => !x.CustomerID.Equals(System.Guid.Empty)).Select(x => x.CustomerID).Distinct().ToList();
            }
        }

        public List<System.Guid> AncillaryTemplateIDs
        {
            get
            {
                return this.Where(x => !x.AncillaryTemplateID.Equals(System.Guid.Empty)).Select(x => x.AncillaryTemplateID).Distinct().ToList();
            }
        }

        public List<System.Guid> PaymentGatewayIDs
        {
            get
            {
                return this.Where(x => !x.PaymentGatewayID.Equals(System.Guid.Empty)).Select(x => x.PaymentGatewayID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Operating and marketing carriers are handled independently. A null or empty list leaves
        /// the matching property untouched. A non-empty list overwrites it on every segment,
        /// setting it to whatever SingleOrNull returns for the code, so a segment with no matching
        /// carrier loses a carrier it already had.
        /// </summary>
        public void SetCarriers(Carriers operatingCarriers, Carriers marketingCarriers)
        {
            if (operatingCarriers != null && operatingCarriers.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    // The match is on the carrier's Code against the segment's operating
                    // CarrierCode, ignoring case.
                    flightSegment.Carrier = operatingCarriers.SingleOrNull(x => x.Code.Equals(flightSegment.CarrierCode, StringComparison.OrdinalIgnoreCase));
                }
            }

            if (marketingCarriers != null && marketingCarriers.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    // Marketing carriers match on MarketingCarrierCode, not the operating code.
                    flightSegment.MarketingCarrier = marketingCarriers.SingleOrNull(x => x.Code.Equals(flightSegment.MarketingCarrierCode, StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        /// <summary>
        /// Same overwrite rules as SetCarriers: airports match on IATA code ignoring case, origin
        /// and destination are set from their own lists, and each list is skipped only when it is
        /// null or empty.
        /// </summary>
        public void SetAirports(Airports originAirports, Airports destinationAirports)
        {
            if (originAirports != null && originAirports.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.OriginAirport = originAirports.SingleOrNull(x => x.IATA.Equals(flightSegment.OriginIATA, StringComparison.OrdinalIgnoreCase));
                }
            }

            if (destinationAirports != null && destinationAirports.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.DestinationAirport = destinationAirports.SingleOrNull(x => x.IATA.Equals(flightSegment.DestinationIATA, StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        /// <summary>
        /// Matches on the configuration ID. When the list is non-empty, every segment is
        /// overwritten, including segments whose configuration is not in the list.
        /// </summary>
        public void SetAircraftConfigurations(AircraftConfigurations aircraftConfigurations)
        {
            if (aircraftConfigurations != null && aircraftConfigurations.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.AircraftConfiguration = aircraftConfigurations.SingleOrNull(x => x.ID.Equals(flightSegment.AircraftConfigurationID));
                }
            }
        }

        /// <summary>
        /// Matches on customer ID. A segment whose CustomerID is Guid.Empty finds a customer only
        /// if one has that ID, which CustomerIDs never asks for.
        /// </summary>
        public void SetCustomers(Customers customers)
        {
            if (customers != null && customers.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.Customer = customers.SingleOrNull(x => x.ID.Equals(flightSegment.CustomerID));
                }
            }
        }

        /// <summary>
        /// Same pattern as SetCustomers, keyed on AncillaryTemplateID.
        /// </summary>
        public void SetAncillaryTemplates(AncillaryTemplates ancillaryTemplates)
        {
            if (ancillaryTemplates != null && ancillaryTemplates.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.AncillaryTemplate = ancillaryTemplates.SingleOrNull(x => x.ID.Equals(flightSegment.AncillaryTemplateID));
                }
            }
        }

        /// <summary>
        /// Same pattern, keyed on PaymentGatewayID.
        /// </summary>
        public void SetPaymentGateways(PaymentGateways paymentGateways)
        {
            if (paymentGateways != null && paymentGateways.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.PaymentGateway = paymentGateways.SingleOrNull(x => x.ID.Equals(flightSegment.PaymentGatewayID));
                }
            }
        }

        /// <summary>
        /// Each segment gets a new list of the remarks whose FlightID equals the segment's own ID.
        /// A segment with no such remark gets an empty list, but a null or empty input keeps the
        /// remarks each segment already had.
        /// </summary>
        public void SetRemarks(FlightRemarks remarks)
        {
            if (remarks != null && remarks.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.Remarks = remarks.Where(x => x.FlightID.Equals(flightSegment.ID)).ToObjectList<FlightRemark, FlightRemarks>();
                }
            }
        }

        /// <summary>
        /// Announcements are matched on FlightSegmentID against the segment ID; a segment with no
        /// match gets an empty list.
        /// </summary>
        public void SetAnnouncements(FlightSegmentAnnouncements announcements)
        {
            if (announcements != null && announcements.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.Announcements = announcements.Where(x => x.FlightSegmentID.Equals(flightSegment.ID)).ToObjectList<FlightSegmentAnnouncement, FlightSegmentAnnouncements>();
                }
            }
        }

        /// <summary>
        /// Delays are matched the same way as remarks: the delay's FlightID is compared with the
        /// segment's ID.
        /// </summary>
        public void SetDelays(FlightDelays delays)
        {
            if (delays != null && delays.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.Delays = delays.Where(x => x.FlightID.Equals(flightSegment.ID)).ToObjectList<FlightDelay, FlightDelays>();
                }
            }
        }

        /// <summary>
        /// Vouchers are matched on FlightSegmentID; each segment's list is rebuilt from scratch
        /// when the input is non-empty.
        /// </summary>
        public void SetVouchers(FlightSegmentVouchers vouchers)
        {
            if (vouchers != null && vouchers.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.Vouchers = vouchers.Where(x => x.FlightSegmentID.Equals(flightSegment.ID)).ToObjectList<FlightSegmentVoucher, FlightSegmentVouchers>();
                }
            }
        }

        /// <summary>
        /// Exceptions are matched on FlightID against the segment's ID, as remarks and delays are.
        /// </summary>
        public void SetExceptions(FlightSegmentExceptions exceptions)
        {
            if (exceptions != null && exceptions.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.Exceptions = exceptions.Where(x => x.FlightID.Equals(flightSegment.ID)).ToObjectList<FlightSegmentException, FlightSegmentExceptions>();
                }
            }
        }

        public void SetDocuments(Documents documents)
        {
            if (documents != null && documents.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    // Both the owner type and the owner ID must match, so documents owned by other
                    // kinds of owners are skipped even if their OwnerID equals a segment ID.
                    flightSegment.Documents = documents.Where(x => x.OwnerType == Enums.DocumentOwnerType.FlightSegment && x.OwnerID.Equals(flightSegment.ID)).ToObjectList<Document, Documents>();
                }
            }
        }

        /// <summary>
        /// Blocked seats are matched on FlightID against the segment's ID; a segment with no match
        /// gets an empty list.
        /// </summary>
        public void SetBlockedSeats(BlockedSeats blockedSeats)
        {
            if (blockedSeats != null && blockedSeats.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    flightSegment.BlockedSeats = blockedSeats.Where(x => x.FlightID.Equals(flightSegment.ID)).ToObjectList<BlockedSeat, BlockedSeats>();
                }
            }
        }

        public void SetBagContainers(FlightSegmentBagContainers bagContainers)
        {
            if (bagContainers != null && bagContainers.Count > 0)
            {
                foreach (FlightSegment flightSegment in this)
                {
                    // Containers are matched on FlightSegmentID, and the new list replaces any
                    // earlier one.
                    flightSegment.BagContainers = bagContainers.Where(x => x.FlightSegmentID.Equals(flightSegment.ID)).ToObjectList<FlightSegmentBagContainer, FlightSegmentBagContainers>();
                    // This must follow the assignment above, because it gives the newly built
                    // container list its owning segment; calling it earlier would act on the list
                    // that was just replaced.
                    flightSegment.BagContainers.SetFlightSegment(flightSegment);
                }
            }
        }
    }
}
