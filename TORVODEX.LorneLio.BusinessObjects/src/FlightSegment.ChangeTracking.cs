/*
 * Represents one flight segment. The crew check-in requirements are built lazily from the crew
 * security rules and then cached, and the remaining properties hold related collections, each
 * paired with an emptiness check. Several text renderings of the flight are produced here. Change
 * tracking works through `FlightSegment_PropertyChanged`: it sets change flags from incoming
 * property names, and the flags are cleared only when `IsDirty` is set to false. The flight's
 * values can be copied into a new recurring segment, selectively overwritten from maintenance
 * criteria, or overwritten wholesale from a segment received through a web service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.PCM;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public partial class FlightSegment : BaseObject
    {
        /// <summary>
        /// Built on the first get and cached in `_crewMemberCheckInRequirements`. If security rules
        /// exist at that moment, their `CombinedSecurityRule` seeds the object; otherwise a default
        /// instance is used. Later changes to `CrewMemberSecurityRules` do not rebuild it. Setting
        /// this property to null makes the next get rebuild it from the rules current at that time.
        /// </summary>
        public CrewMemberCheckInRequirements CrewMemberCheckInRequirements
        {
            get {
                if (_crewMemberCheckInRequirements == null)
                {
                    if (this.HasCrewMemberSecurityRules)
                    {
                        _crewMemberCheckInRequirements = new CrewMemberCheckInRequirements(this.CrewMemberSecurityRules.CombinedSecurityRule);
                    }
                    else
                    {
                        _crewMemberCheckInRequirements = new CrewMemberCheckInRequirements();
                    }
                }
                return _crewMemberCheckInRequirements;
            }
            set { _crewMemberCheckInRequirements = value; }
        }

        /// <summary>
        /// Plain holder with no change notification. Assigning here does not refresh a
        /// `CrewMemberCheckInRequirements` that has already been cached.
        /// </summary>
        public FlightCrewMemberSecurityRules CrewMemberSecurityRules
        {
            get { return _crewMemberSecurityRules; }
            set { _crewMemberSecurityRules = value; }
        }
        /// <summary>
        /// Distinguishes "loaded" from "has content". This is true for a non-null rules object even
        /// when it holds no rules, whereas `HasCrewMemberSecurityRules` also requires
        /// `HasSecurityRules`.
        /// </summary>
        public bool IsInitializedCrewMemberSecurityRules
        {
            get { return _crewMemberSecurityRules != null; }
        }
        public bool HasCrewMemberSecurityRules
        {
            get { return _crewMemberSecurityRules != null && _crewMemberSecurityRules.HasSecurityRules; }
        }
        /// <summary>
        /// Unlike the neighbouring setters, this one routes through `ChangeProperty`, so assigning
        /// it goes through the base class change mechanism instead of writing the field directly.
        /// </summary>
        public bool HasCrewMemberSecurityTransactions
        {
            get { return _hasCrewMemberSecurityTransactions; }
            set { this.ChangeProperty("HasCrewMemberSecurityTransactions", ref _hasCrewMemberSecurityTransactions, value); }
        }
        /// <summary>
        /// True when either the passenger flag or the crew flag is set; both are read on every
        /// call.
        /// </summary>
        public bool HasSecurityTransactions
        {
            get { return HasPassengerSecurityTransactions || HasCrewMemberSecurityTransactions; }
        }
        /// <summary>
        /// True as soon as either manifest reports a member matching `Processed`. `Guid.Empty` is
        /// passed as the second argument to both checks.
        /// </summary>
        public bool HasApisProcessedRecords
        {
            get { return Passengers.HasPassengers(PassengerManifestFilter.Processed, Guid.Empty) || Crew.HasCrewMembers(CrewManifestFilter.Processed, Guid.Empty); }
        }
        /// <summary>
        /// Returns at most two codes, always in the order "USA" then "CAN". Each is added when the
        /// origin or destination country matches, compared case-insensitively. Example: origin
        /// country "usa" and destination "CAN" yields ["USA", "CAN"]; a flight between two other
        /// countries yields an empty list. Both airports and their `CountryCode` values must be
        /// non-null, or the `Equals` calls throw.
        /// </summary>
        public List<string> CountriesWithRedressOrKnownTravelerNo
        {
            get
            {
                List<string> countryCodes = new List<string>();
                // The list is new at this point, so this check always passes; the add below
                // depends only on the airport codes.
                if(!countryCodes.Contains("USA"))
                {
                    if(this.OriginAirport.CountryCode.Equals("USA",StringComparison.OrdinalIgnoreCase) || this.DestinationAirport.CountryCode.Equals("USA", StringComparison.OrdinalIgnoreCase))
                    {
                        countryCodes.Add("USA");
                    }
                }
                if (!countryCodes.Contains("CAN"))
                {
                    if (this.OriginAirport.CountryCode.Equals("CAN", StringComparison.OrdinalIgnoreCase) || this.DestinationAirport.CountryCode.Equals("CAN", StringComparison.OrdinalIgnoreCase))
                    {
                        countryCodes.Add("CAN");
                    }
                }
                return countryCodes;
            }
        }
        public FlightHealthCheckRules HealthCheckRules
        {
            get { return _healthCheckRules; }
            set { _healthCheckRules = value; }
        }
        public bool IsInitializedHealthCheckRules
        {
            get { return _healthCheckRules != null; }
        }
        public bool HasHealthCheckRules
        {
            get { return _healthCheckRules != null && _healthCheckRules.HasHealthCheckRules; }
        }
        /// <summary>
        /// Requires both the licensed health check module and a non-empty rules object; either one
        /// alone gives false.
        /// </summary>
        public bool HasHealthCheckRequirements
        {
            get { return LicenseInfo.HealthCheckModule && this.HasHealthCheckRules; }
        }
        /// <summary>
        /// Assigns only when no non-empty rules are present. A null or empty existing rules object
        /// gets replaced, while one with rules is kept. Unlike this method, the `HealthCheckRules`
        /// setter always replaces.
        /// </summary>
        public void InitializeHealthCheckRules(FlightHealthCheckRules healthCheckRules)
        {
            if (this.HasHealthCheckRules) { return; }
            _healthCheckRules = healthCheckRules;
        }
        /// <summary>
        /// `XmlIgnore` keeps this property out of `XmlSerializer` output and input, so a serialized
        /// segment round-trips without its profiling rule.
        /// </summary>
        [XmlIgnore()]
        public ProfilingRule ProfilingRule
        {
            get { return _profilingRule; }
            set { _profilingRule = value; }
        }
        public FlightRemarks Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        /// <summary>
        /// Like the other `Has*` collection checks below, a null collection and an empty one both
        /// give false, so callers need no separate null test.
        /// </summary>
        public bool HasRemarks
        {
            get { return (_remarks != null && _remarks.Count > 0); }
        }
        public FlightSegmentAnnouncements Announcements
        {
            get { return _announcements; }
            set { _announcements = value; }
        }
        public bool HasAnnouncements
        {
            get { return (_announcements != null && _announcements.Count > 0); }
        }
        public FlightDelays Delays
        {
            get { return _delays; }
            set { _delays = value; }
        }
        public bool HasDelays
        {
            get { return (_delays != null && _delays.Count > 0); }
        }
        public FlightSegmentVouchers Vouchers
        {
            get { return _vouchers; }
            set { _vouchers = value; }
        }
        public bool HasVouchers
        {
            get { return (_vouchers != null && _vouchers.Count > 0); }
        }
        public Documents Documents
        {
            get { return _documents; }
            set { _documents = value; }
        }
        public bool HasDocuments
        {
            get { return (_documents != null && _documents.Count > 0); }
        }
        public BlockedSeats BlockedSeats
        {
            get { return _blockedSeats; }
            set { _blockedSeats = value; }
        }
        public bool HasBlockedSeats
        {
            get { return (_blockedSeats != null && _blockedSeats.Count > 0); }
        }
        public FlightSegmentBagContainers BagContainers
        {
            get { return _bagContainers; }
            set { _bagContainers = value; }
        }
        public bool HasBagContainers
        {
            get { return (_bagContainers != null && _bagContainers.Count > 0); }
        }        
        public Pectab Pectab
        {
            get { return _pectab; }
            set { _pectab = value; }
        }
        /// <summary>
        /// Only a null test: a `Pectab` has no count here, so any assigned instance counts as
        /// present.
        /// </summary>
        public bool HasPectab
        {
            get { return (_pectab != null); }
        }
        public WeightDistribution WeightDistribution
        {
            get { return _weightDistribution; }
            set { _weightDistribution = value; }
        }
        public BagReconciliation BagReconciliation
        {
            get { return _bagReconciliation; }
            set { _bagReconciliation = value; }
        }
        /// <summary>
        /// Layout is carrier and flight number run together, then origin with its departure and
        /// destination with its arrival, each time in parentheses. Example with carrier "XY",
        /// flight "123", origin "ABC" and destination "DEF": "XY123 ABC(&lt;departure&gt;)
        /// DEF(&lt;arrival&gt;)". The time text comes from `FormatDateTime` with the given date and
        /// time formats.
        /// </summary>
        public string ToPnrGovItinerary
        {
            get
            {
                return string.Format("{0}{1} {2}({3}) {4}({5})",
                this.CarrierCode,
                this.FlightNo,
                this.OriginIATA,
                ScheduledDepartureTime.FormatDateTime(DateFormat.DD_MMM_YYYY, TimeStringFormat.LOCATION1),
                this.DestinationIATA,
                ScheduledArrivalTime.FormatDateTime(DateFormat.DD_MMM_YYYY, TimeStringFormat.LOCATION1));
            }
        }
        /// <summary>
        /// Uses the standard `ddMMM` pattern on the departure time, then uppercases the whole
        /// string. Example: a departure on the 5th of March gives "XY123 05MAR (ABC)". The month
        /// abbreviation follows the current culture. `ScheduledDepartureTime` must have a value, or
        /// `.Value` throws.
        /// </summary>
        public string ToIataMessageFormat
        {
            get
            {
                return string.Format("{0}{1} {2:ddMMM} ({3})",
                    this.CarrierCode,
                    this.FlightNo,
                    this.ScheduledDepartureTime.Value,
                    this.OriginIATA).ToUpper();
            }
        }
        /// <summary>
        /// Renders "XY123 ABC-DEF (&lt;date&gt;)" with the departure date formatted by
        /// `FormatDate`; only the date is shown, no time.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1} {2}-{3} ({4})",
                this.CarrierCode,
                this.FlightNo,
                this.OriginIATA, this.DestinationIATA,
                this.ScheduledDepartureTime.FormatDate(DateFormat.DD_MMM_YYYY));
        }

        /// <summary>
        /// Multi-line diagnostic text with one labelled line per field. An absent aircraft
        /// configuration gives an empty tail number, and each null time gives an empty value after
        /// its label. Times use `DateTime.ToString()`, so their layout depends on the current
        /// culture.
        /// </summary>
        public string FlightDetails
        {
            get
            {
                return string.Format(
                    "Carrier Code: {0}" + Environment.NewLine +
                    "Flight No: {1}" + Environment.NewLine +                    
                    "Type: {2}" + Environment.NewLine +                                             
                    "Tail No: {3}" + Environment.NewLine +                    
                    "Origin: {4}" + Environment.NewLine +                                        
                    "Destination: {5}" + Environment.NewLine +                    
                    "Scheduled Departure Time: {6}" + Environment.NewLine +                    
                    "Scheduled Arrival Time: {7}" + Environment.NewLine +                    
                    "Estimated Departure Time: {8}" + Environment.NewLine +                    
                    "Estimated Arrival Time: {9}" + Environment.NewLine +                    
                    "Off Blocks Time: {10}" + Environment.NewLine +                    
                    "Touchdown Time: {11}" + Environment.NewLine +                    
                    "Takeoff Time: {12}" + Environment.NewLine +                    
                    "On Blocks Time: {13}"
                    , this.CarrierCode,
                      this.FlightNo,
                      this.Type.ToString(),
                      this.AircraftConfiguration != null ? this.AircraftConfiguration.TailNo : string.Empty,
                      this.OriginIATA,
                      this.DestinationIATA,
                      this.ScheduledDepartureTime.HasValue ? this.ScheduledDepartureTime.Value.ToString() : "",
                      this.ScheduledArrivalTime.HasValue ? this.ScheduledArrivalTime.Value.ToString() : "",
                      this.EstimatedDepartureTime.HasValue ? this.EstimatedDepartureTime.Value.ToString() : "",
                      this.EstimatedArrivalTime.HasValue ? this.EstimatedArrivalTime.Value.ToString() : "",
                      this.OffBlocksTime.HasValue ? this.OffBlocksTime.Value.ToString() : "",
                      this.TouchDownTime.HasValue ? this.TouchDownTime.Value.ToString() : "",
                      this.TakeOffTime.HasValue ? this.TakeOffTime.Value.ToString() : "",
                      this.OnBlocksTime.HasValue ? this.OnBlocksTime.Value.ToString() : ""
                      );
            }
        }

        /// <summary>
        /// The getter defers entirely to the base. Setting false first clears the six change flags
        /// and then the base dirty state, so a saved segment reports no pending changes. Setting
        /// true leaves the flags as they are. A dirty `Delays` collection is not cleared here, so
        /// `HasOperationsChanged` can stay true after this.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty;
            }
            set
            {
                if (!value)
                {
                    this._hasCoreChanged = false;
                    this._hasRoutingChanged = false;
                    this._hasStatusChanged = false;
                    this._hasOperationsChanged = false;
                    this._hasDepartureGateChanged = false;
                    this._hasEstimatedDepartureTimeChanged = false;
                }
                base.IsDirty = value;
            }
        }

        public bool HasCoreChanged
        {
            get { return _hasCoreChanged; }
        }
        public bool HasRoutingChanged
        {
            get { return _hasRoutingChanged; }
        }
        public bool HasStatusChanged
        {
            get { return _hasStatusChanged; }
        }
        /// <summary>
        /// Also true when the `Delays` collection itself is dirty, even if no operational property
        /// on the segment changed.
        /// </summary>
        public bool HasOperationsChanged
        {
            get { return _hasOperationsChanged || (this.Delays != null && this.Delays.IsDirty); }
        }
        public bool HasDepartureGateChanged
        {
            get { return _hasDepartureGateChanged; }
        }
        /// <summary>
        /// The only change flag with a public setter, so callers can raise or clear it without
        /// going through `IsDirty`.
        /// </summary>
        public bool HasEstimatedDepartureTimeChanged
        {
            get { return _hasEstimatedDepartureTimeChanged; }
            set { _hasEstimatedDepartureTimeChanged = value; }
        }

        /// <summary>
        /// Maps changed property names to change flags. Flags are only ever set to true here;
        /// clearing them is left to the `IsDirty` setter. One change can set several flags.
        /// `OriginIATA` marks both core and routing. `EstimatedDepartureTime` marks both its own
        /// flag and operations. Some names are compared as literal strings and others through
        /// `ReflectionHelper.Name`, so renaming a property requires updating the literals by hand.
        /// </summary>
        private void FlightSegment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ( e.PropertyName == "CarrierCode" || e.PropertyName == "FlightNo" || e.PropertyName == "MarketingCarrierCode" || e.PropertyName == "MarketingFlightNo" || e.PropertyName == "OriginIATA" || e.PropertyName == "DestinationIATA" || e.PropertyName == "ScheduledDepartureTime"
                || e.PropertyName == "ScheduledArrivalTime")
            {
                _hasCoreChanged = true;
            }
            if (e.PropertyName == ReflectionHelper.Name<FlightSegment>(x => x.OriginIATA)
                || e.PropertyName == ReflectionHelper.Name<FlightSegment>(x => x.DestinationIATA))
            {
                _hasRoutingChanged = true;
            }
            if (e.PropertyName == ReflectionHelper.Name<FlightSegment>(x => x.Status))
            {
                _hasStatusChanged = true;
            }
            if (e.PropertyName == ReflectionHelper.Name<FlightSegment>(x => x.DepartureGate))
            {
                _hasDepartureGateChanged = true;
            }
            if (e.PropertyName == ReflectionHelper.Name<FlightSegment>(x => x.EstimatedDepartureTime))
            {
                _hasEstimatedDepartureTimeChanged = true;
            }
            // Operational properties cover estimated and actual movement times, flight time, cargo
            // and fuel loads, and padded passenger weight. Any of them sets the operations flag
            // read by `HasOperationsChanged`.
            if (e.PropertyName == "EstimatedDepartureTime" || e.PropertyName == "OffBlocksTime" || e.PropertyName == "TakeOffTime" || e.PropertyName == "EstimatedArrivalTime" || e.PropertyName == "TouchDownTime" ||
                e.PropertyName == "OnBlocksTime" || e.PropertyName == "EstimatedFlightTime" || e.PropertyName == "TotalCargoLoad" || e.PropertyName == "UpliftFuelLoad" || e.PropertyName == "TotalFuelLoad" || e.PropertyName == "RemainingFuelLoad" || e.PropertyName == "PassengerPaddedWeight")
            {
                _hasOperationsChanged = true;
            }
        }

        /// <summary>
        /// Makes a new scheduled segment for another date. The date comes from
        /// `scheduledDepartureTime`, while the clock times come from this segment, with seconds
        /// zeroed. Identity, routing, terminals, gates, feature switches and linked template,
        /// gateway and workflow references are copied. Not carried over: `MarketingFlightNo`,
        /// `CustomerID`, estimated and actual times, `IsApisEnabled`, `UseMarketingCarrierForAPIS`,
        /// `IsIatciCheckInEnabled` and `IsAutoPnlImportDisabled`. Both scheduled times on this
        /// segment must have values.
        /// </summary>
        public FlightSegment CreateRecurringFlightSegment(DateTime scheduledDepartureTime, bool isOvernight)
        {
            FlightSegment newFlightSegment = new FlightSegment();
            
            newFlightSegment.CarrierCode = this.CarrierCode;
            newFlightSegment.Carrier = this.Carrier;
            newFlightSegment.MarketingCarrierCode = this.MarketingCarrierCode;
            newFlightSegment.MarketingCarrier = this.MarketingCarrier;
            newFlightSegment.FlightNo = this.FlightNo;            
            newFlightSegment.Type = this.Type;
            newFlightSegment.AircraftConfigurationID = this.AircraftConfigurationID;
            newFlightSegment.AircraftConfiguration = this.AircraftConfiguration;            
            newFlightSegment.OriginIATA = this.OriginIATA;
            // Only year, month and day are taken from the argument. Example: source departs at
            // 23:10 and the argument's date is day D, so the new departure is 23:10:00 on day D,
            // whatever time of day the argument carried.
            newFlightSegment.ScheduledDepartureTime = new DateTime(scheduledDepartureTime.Year, scheduledDepartureTime.Month, scheduledDepartureTime.Day, this.ScheduledDepartureTime.Value.Hour, this.ScheduledDepartureTime.Value.Minute, 0);
            newFlightSegment.DestinationIATA = this.DestinationIATA;
            // Arrival is first placed on the same date as the departure. For a source arriving at
            // 01:40, that gives 01:40 on day D, which is before a 23:10 departure.
            newFlightSegment.ScheduledArrivalTime = new DateTime(scheduledDepartureTime.Year, scheduledDepartureTime.Month, scheduledDepartureTime.Day, this.ScheduledArrivalTime.Value.Hour, this.ScheduledArrivalTime.Value.Minute, 0);
            // `isOvernight` moves the arrival one day later, so the example becomes 01:40 on day
            // D+1. The caller decides this; the code does not compare the two times.
            if (isOvernight)
            {
                newFlightSegment.ScheduledArrivalTime = newFlightSegment.ScheduledArrivalTime.Value.AddDays(1);
            }
            newFlightSegment.DepartureTerminal = this.DepartureTerminal;
            newFlightSegment.DepartureGate = this.DepartureGate;
            newFlightSegment.ArrivalTerminal = this.ArrivalTerminal;
            newFlightSegment.ArrivalGate = this.ArrivalGate;
            newFlightSegment.BoardingTime = this.BoardingTime;
            newFlightSegment.Message = this.Message;
            newFlightSegment.IsPassengerApisEnabled = this.IsPassengerApisEnabled;
            newFlightSegment.IsCrewApisEnabled = this.IsCrewApisEnabled;
            newFlightSegment.IsDcsEnabled = this.IsDcsEnabled;
            newFlightSegment.WeightUnits = this.WeightUnits;
            newFlightSegment.PassengerWeightType = this.PassengerWeightType;
            newFlightSegment.BagWeightType = this.BagWeightType;
            newFlightSegment.IsOpenSeating = this.IsOpenSeating;
            newFlightSegment.IsProgressiveFlight = this.IsProgressiveFlight;
            newFlightSegment.IsThroughCheckInEnabled = this.IsThroughCheckInEnabled;
            newFlightSegment.IsBsmEnabled = this.IsBsmEnabled;
            newFlightSegment.AncillaryTemplateID = this.AncillaryTemplateID;
            newFlightSegment.AncillaryTemplate = this.AncillaryTemplate;
            newFlightSegment.PaymentGatewayID = this.PaymentGatewayID;
            newFlightSegment.PaymentGateway = this.PaymentGateway;
            newFlightSegment.WorkflowID = this.WorkflowID;
            newFlightSegment.Workflow = this.Workflow;

            newFlightSegment.IsBoardingEnabled = this.IsBoardingEnabled;
            newFlightSegment.IsIDentiFlyEnabled = this.IsIDentiFlyEnabled;
            newFlightSegment.IsFaceBiometricsEnabled = this.IsFaceBiometricsEnabled;
            newFlightSegment.IsFingerprintBiometricsEnabled = this.IsFingerprintBiometricsEnabled;
            newFlightSegment.IsProfilingEnabled = this.IsProfilingEnabled;
            newFlightSegment.IsScreeningStatusRequired = this.IsScreeningStatusRequired;

            newFlightSegment.IsNotificationAlertsOptional = this.IsNotificationAlertsOptional;
            newFlightSegment.IsContactTracingOptional = this.IsContactTracingOptional;
            newFlightSegment.IsHealthCheckVerificationOptional = this.IsHealthCheckVerificationOptional;
            newFlightSegment.IsHealthCheckAttestationOptional = this.IsHealthCheckAttestationOptional;

            newFlightSegment.IsTestEnvironment = this.IsTestEnvironment;

            newFlightSegment.UseMarketingFlightDesignatorOnIataMessage = this.UseMarketingFlightDesignatorOnIataMessage;

            newFlightSegment.TourOperatorCodes = this.TourOperatorCodes;

            newFlightSegment.ApiInterfaceIDs = this.ApiInterfaceIDs;

            // Every new recurring segment starts as `Scheduled` regardless of this segment's
            // status.
            newFlightSegment.Status = FlightStatus.Scheduled;
            
            return newFlightSegment;
        }

        /// <summary>
        /// Applies a bulk edit. Each field changes only when its `Edit*` switch is true or, for
        /// optional flags, when the nullable value `HasValue`; everything else keeps its current
        /// value. A criteria object with all switches off and all nullables null changes nothing.
        /// Linked entities are changed through their ID properties only, for example
        /// `AircraftConfigurationID` and `WorkflowID`, not the objects.
        /// </summary>
        public void ApplyFlightScheduleMaintenanceCriteria(FlightMaintenanceCriteria maintenanceCriteria)
        {
            if(maintenanceCriteria.EditFlightStatus)
            {
                this.Status = maintenanceCriteria.FlightStatus;
            }
            if (maintenanceCriteria.EditCarrier)
            {
                this.CarrierCode = maintenanceCriteria.CarrierCode;
            }
            if (maintenanceCriteria.EditFlightNo)
            {
                this.FlightNo = maintenanceCriteria.FlightNo;
            }
            if (maintenanceCriteria.EditMarketingCarrier)
            {
                this.MarketingCarrierCode = maintenanceCriteria.MarketingCarrierCode;
            }
            if (maintenanceCriteria.EditMarketingFlightNo)
            {
                this.MarketingFlightNo = maintenanceCriteria.MarketingFlightNo;
            }
            if (maintenanceCriteria.EditFlightType)
            {
                this.Type = maintenanceCriteria.FlightType;
            }
            if (maintenanceCriteria.EditCustomer)
            {
                this.CustomerID = maintenanceCriteria.CustomerID;
            }
            if (maintenanceCriteria.EditAircraftConfiguration)
            {
                this.AircraftConfigurationID = maintenanceCriteria.AircraftConfigurationID;
            }
            if (maintenanceCriteria.EditOrigin)
            {
                this.OriginIATA = maintenanceCriteria.OriginIATA;
            }
            // Keeps the segment's own date and takes only the hour and minute from the criteria,
            // with seconds zeroed. Example: a segment at 08:15 on its day with criteria at 19:45
            // on any date becomes 19:45:00 on the segment's day. Both this segment's time and the
            // criteria time must have values.
            if (maintenanceCriteria.EditScheduledDepartureTime)
            {
                this.ScheduledDepartureTime = new DateTime(this.ScheduledDepartureTime.Value.Year, this.ScheduledDepartureTime.Value.Month, this.ScheduledDepartureTime.Value.Day, maintenanceCriteria.ScheduledDepartureTime.Value.Hour, maintenanceCriteria.ScheduledDepartureTime.Value.Minute, 0);
            }
            if (maintenanceCriteria.EditDestination)
            {
                this.DestinationIATA = maintenanceCriteria.DestinationIATA;
            }
            // Same rule as the departure: the arrival keeps its own date and only the clock time
            // changes; no day is added or removed here.
            if (maintenanceCriteria.EditScheduledArrivalTime)
            {
                this.ScheduledArrivalTime = new DateTime(this.ScheduledArrivalTime.Value.Year, this.ScheduledArrivalTime.Value.Month, this.ScheduledArrivalTime.Value.Day, maintenanceCriteria.ScheduledArrivalTime.Value.Hour, maintenanceCriteria.ScheduledArrivalTime.Value.Minute, 0);
            }
            if (maintenanceCriteria.EditDepartureTerminal)
            {
                this.DepartureTerminal = maintenanceCriteria.DepartureTerminal;
            }
            if (maintenanceCriteria.EditDepartureGate)
            {
                this.DepartureGate = maintenanceCriteria.DepartureGate;
            }
            if (maintenanceCriteria.EditBoardingTime)
            {
                this.BoardingTime = maintenanceCriteria.BoardingTime;
            }
            if (maintenanceCriteria.EditArrivalTerminal)
            {
                this.ArrivalTerminal = maintenanceCriteria.ArrivalTerminal;
            }
            if (maintenanceCriteria.EditArrivalGate)
            {
                this.ArrivalGate = maintenanceCriteria.ArrivalGate;
            }
            if (maintenanceCriteria.EditFlightMessage)
            {
                this.Message = maintenanceCriteria.FlightMessage;
            }
            // Nullable switches follow a three-state pattern: null leaves the flag alone, while
            // true or false overwrites it.
            if (maintenanceCriteria.IsApisEnabled.HasValue)
            {
                this.IsApisEnabled = maintenanceCriteria.IsApisEnabled.Value;
            }
            if (maintenanceCriteria.EditApisCarrier)
            {
                this.UseMarketingCarrierForAPIS = maintenanceCriteria.UseMarketingCarrierForAPIS;
            }
            if (maintenanceCriteria.IsPassengerApisEnabled.HasValue)
            {
                this.IsPassengerApisEnabled = maintenanceCriteria.IsPassengerApisEnabled.Value;
            }
            if (maintenanceCriteria.IsCrewApisEnabled.HasValue)
            {
                this.IsCrewApisEnabled = maintenanceCriteria.IsCrewApisEnabled.Value;
            }
            if (maintenanceCriteria.IsDcsEnabled.HasValue)
            {
                this.IsDcsEnabled = maintenanceCriteria.IsDcsEnabled.Value;
            }
            if (maintenanceCriteria.EditWeightUnits)
            {
                this.WeightUnits = maintenanceCriteria.WeightUnits;
            }
            if (maintenanceCriteria.EditPassengerWeightType)
            {
                this.PassengerWeightType = maintenanceCriteria.PassengerWeightType;
            }
            if (maintenanceCriteria.EditBagWeightType)
            {
                this.BagWeightType = maintenanceCriteria.BagWeightType;
            }
            if (maintenanceCriteria.IsOpenSeating.HasValue)
            {
                this.IsOpenSeating = maintenanceCriteria.IsOpenSeating.Value;
            }
            if (maintenanceCriteria.IsProgressiveFlight.HasValue)
            {
                this.IsProgressiveFlight = maintenanceCriteria.IsProgressiveFlight.Value;
            }
            if (maintenanceCriteria.IsThroughCheckInEnabled.HasValue)
            {
                this.IsThroughCheckInEnabled = maintenanceCriteria.IsThroughCheckInEnabled.Value;
            }
            if(maintenanceCriteria.IsIatciCheckInEnabled.HasValue)
            {
                this.IsIatciCheckInEnabled = maintenanceCriteria.IsIatciCheckInEnabled.Value;
            }
            if(maintenanceCriteria.IsBsmEnabled.HasValue)
            {
                this.IsBsmEnabled = maintenanceCriteria.IsBsmEnabled.Value;
            }
            if(maintenanceCriteria.EditAncillaryTemplate)
            {
                this.AncillaryTemplateID = maintenanceCriteria.AncillaryTemplateID;
            }
            if(maintenanceCriteria.EditPaymentGateway)
            {
                this.PaymentGatewayID = maintenanceCriteria.PaymentGatewayID;
            }
            if (maintenanceCriteria.EditWorkflow)
            {
                this.WorkflowID = maintenanceCriteria.WorkflowID;
            }

            if (maintenanceCriteria.IsBoardingEnabled.HasValue)
            {
                this.IsBoardingEnabled = maintenanceCriteria.IsBoardingEnabled.Value;
            }
            if (maintenanceCriteria.IsIDentiFlyEnabled.HasValue)
            {
                this.IsIDentiFlyEnabled = maintenanceCriteria.IsIDentiFlyEnabled.Value;
            }
            if (maintenanceCriteria.IsFingerprintBiometricsEnabled.HasValue)
            {
                this.IsFingerprintBiometricsEnabled = maintenanceCriteria.IsFingerprintBiometricsEnabled.Value;
            }
            if (maintenanceCriteria.IsFaceBiometricsEnabled.HasValue)
            {
                this.IsFaceBiometricsEnabled = maintenanceCriteria.IsFaceBiometricsEnabled.Value;
            }
            if (maintenanceCriteria.IsScreeningStatusRequired.HasValue)
            {
                this.IsScreeningStatusRequired = maintenanceCriteria.IsScreeningStatusRequired.Value;
            }
            if (maintenanceCriteria.IsProfilingEnabled.HasValue)
            {
                this.IsProfilingEnabled = maintenanceCriteria.IsProfilingEnabled.Value;
            }

            // `IsAutoPnlImportDisabled` is set only through this path;
            // `CreateRecurringFlightSegment` and `WebServiceUpdate` do not copy it.
            if (maintenanceCriteria.IsAutoPnlImportDisabled.HasValue)
            {
                this.IsAutoPnlImportDisabled = maintenanceCriteria.IsAutoPnlImportDisabled.Value;
            }

            if (maintenanceCriteria.IsNotificationAlertsOptional.HasValue)
            {
                this.IsNotificationAlertsOptional = maintenanceCriteria.IsNotificationAlertsOptional.Value;
            }
            if (maintenanceCriteria.IsContactTracingOptional.HasValue)
            {
                this.IsContactTracingOptional = maintenanceCriteria.IsContactTracingOptional.Value;
            }
            if (maintenanceCriteria.IsHealthCheckVerificationOptional.HasValue)
            {
                this.IsHealthCheckVerificationOptional = maintenanceCriteria.IsHealthCheckVerificationOptional.Value;
            }
            if (maintenanceCriteria.IsHealthCheckAttestationOptional.HasValue)
            {
                this.IsHealthCheckAttestationOptional = maintenanceCriteria.IsHealthCheckAttestationOptional.Value;
            }
            if (maintenanceCriteria.IsTestEnvironment.HasValue)
            {
                this.IsTestEnvironment = maintenanceCriteria.IsTestEnvironment.Value;
            }

            if (maintenanceCriteria.EditIataMessageFlightDesignator)
            {
                this.UseMarketingFlightDesignatorOnIataMessage = maintenanceCriteria.UseMarketingFlightDesignatorOnIataMessage;
            }
            if (maintenanceCriteria.EditTourOperators)
            {
                this.TourOperatorCodes = maintenanceCriteria.TourOperatorCodes;
            }
            if (maintenanceCriteria.EditApiInterfaces)
            {
                this.ApiInterfaceIDs = maintenanceCriteria.ApiInterfaceIDs;
            }
        }

        /// <summary>
        /// Overwrites this segment field by field from the received segment with no conditions, so
        /// null times, gates or messages on the source replace existing values. It includes
        /// estimated and actual times and `Status`, which `ApplyFlightScheduleMaintenanceCriteria`
        /// does not touch. Carrier and configuration objects, templates, gateways, workflows and
        /// several feature flags are left unchanged; only `AircraftConfigurationID` is taken.
        /// </summary>
        public void WebServiceUpdate(FlightSegment webServiceFlightSegment)
        {
            this.CarrierCode = webServiceFlightSegment.CarrierCode;
            this.FlightNo = webServiceFlightSegment.FlightNo;
            this.MarketingCarrierCode = webServiceFlightSegment.MarketingCarrierCode;
            this.MarketingFlightNo = webServiceFlightSegment.MarketingFlightNo;
            this.Type = webServiceFlightSegment.Type;
            this.AircraftConfigurationID = webServiceFlightSegment.AircraftConfigurationID;
            this.OriginIATA = webServiceFlightSegment.OriginIATA;            
            this.DestinationIATA = webServiceFlightSegment.DestinationIATA;
            this.ScheduledDepartureTime = webServiceFlightSegment.ScheduledDepartureTime;
            this.EstimatedDepartureTime = webServiceFlightSegment.EstimatedDepartureTime;
            this.ScheduledArrivalTime = webServiceFlightSegment.ScheduledArrivalTime;
            this.EstimatedArrivalTime = webServiceFlightSegment.EstimatedArrivalTime;
            this.OffBlocksTime = webServiceFlightSegment.OffBlocksTime;
            this.TakeOffTime = webServiceFlightSegment.TakeOffTime;
            this.TouchDownTime = webServiceFlightSegment.TouchDownTime;
            this.OnBlocksTime = webServiceFlightSegment.OnBlocksTime;
            this.BoardingTime = webServiceFlightSegment.BoardingTime;
            this.DepartureTerminal = webServiceFlightSegment.DepartureTerminal;
            this.DepartureGate = webServiceFlightSegment.DepartureGate;
            this.ArrivalTerminal = webServiceFlightSegment.ArrivalTerminal;
            this.ArrivalGate = webServiceFlightSegment.ArrivalGate;
            this.Message = webServiceFlightSegment.Message;
            this.Status = webServiceFlightSegment.Status;
            this.IsPassengerApisEnabled = webServiceFlightSegment.IsPassengerApisEnabled;
            this.IsCrewApisEnabled = webServiceFlightSegment.IsCrewApisEnabled;
            this.IsDcsEnabled = webServiceFlightSegment.IsDcsEnabled;
            this.WeightUnits = webServiceFlightSegment.WeightUnits;
            this.PassengerWeightType = webServiceFlightSegment.PassengerWeightType;
            this.BagWeightType = webServiceFlightSegment.BagWeightType;
            this.IsOpenSeating = webServiceFlightSegment.IsOpenSeating;
            this.IsProgressiveFlight = webServiceFlightSegment.IsProgressiveFlight;
            this.IsThroughCheckInEnabled = webServiceFlightSegment.IsThroughCheckInEnabled;
            this.IsBoardingEnabled = webServiceFlightSegment.IsBoardingEnabled;
        }
    }
}
