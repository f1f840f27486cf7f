/*
 * Holds one flight segment: carrier and flight numbers, route airports, schedule and actual times,
 * load figures, license-driven feature switches and related collections. Field defaults are set in
 * the constructor, which also attaches the class's own PropertyChanged handler exactly once. Most
 * settable properties pass their new value through ChangeProperty along with the property name,
 * and string codes go through FormatString first. CreateValidationRules ties each rule message to
 * a property name and an IsValid method. Read-only properties build display strings, pick the
 * operating or marketing carrier, and convert the stored origin-local times to UTC or to the
 * current user's time zone.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
   [Serializable()]
   public partial class FlightSegment : Shared.BOs.BaseObject
   {
      //
      // Private members
      //

      private const string PUBLIC_FLIGHT_SERVICE_TYPES = "G,J";
      /// <summary>
      /// Comma-separated lists of one-letter service type codes, kept here as constants so they can
      /// be compared against IataServiceType.
      /// </summary>
      private const string PRIVATE_FLIGHT_SERVICE_TYPES = "B,C,D,E,P,S,W";
      private const string CARGO_FLIGHT_SERVICE_TYPES = "A,F,H,M,Q,R";
      private const string ICE_FLIGHT_SERVICE_TYPES = "O";
      private const string TRAINING_SERVICE_TYPES = "K,T";
      /// <summary>
      /// Guards SubscribeToEvents so a repeated call cannot attach the PropertyChanged handler
      /// twice; a second attachment would run the handler twice for every change.
      /// </summary>
      private bool EventsSubscribed = false;

      //
      // ChangesTracker members
      //

      private Guid _id;
      /// <summary>
      /// Identity and linking keys use Guid.Empty as the "not set" value, never null; checks such
      /// as HasAircraft compare against Guid.Empty.
      /// </summary>
      private Guid _flightID;
      private byte _segmentNo;
      private Guid _pnrFlightSegmentID;
      private string _externalFlightOpsID;
      private string _externalReservationID;
      private Guid _customerID;
      private Customer _customer;
      private string _carrierCode;
      private Carrier _carrier;
      private string _flightNo;
      private string _marketingCarrierCode;
      private Carrier _marketingCarrier;
      private string _marketingFlightNo;
      private string _iataServiceType;
      private Enums.FlightType _type;
      private Guid _aircraftConfigurationID;
      private AircraftConfiguration _aircraftConfiguration;
      private int _aircraftCapacity;
      private int _bookedPassengersCount;
      private int _crewCount;
      private string _originIATA;
      private Airport _originAirport;
      private string _destinationIATA;
      private Airport _destinationAirport;
      private DateTime? _scheduledDepartureTime;
      private DateTime? _estimatedDepartureTime;
      private DateTime? _offBlocksTime;
      private DateTime? _takeOffTime;
      private DateTime? _scheduledArrivalTime;
      private DateTime? _estimatedArrivalTime;
      private DateTime? _touchDownTime;
      private DateTime? _onBlocksTime;
      private TimeSpan? _estimatedFlightTime;
      private TimeSpan? _actualFlightTime;
      private string _departureTerminal;
      private string _departureGate;
      private string _arrivalTerminal;
      private string _arrivalGate;
      private string _boardingTime;
      private string _message;
      private Enums.FlightStatus _status;
      private bool _isNonSterileAreaDeparture;
      private bool _isTechStop;
      private bool _isClearanceDestination;
      private bool _isCancelled;
      private string _cancelledBy;
      private DateTime? _cancelledTimestampUTC;
      private string _cancelledReason;
      private bool _isLocked;
      private string _lockedBy;
      private DateTime? _lockedTimestampUTC;
      private string _lockedReason;
      private int _totalCargoLoad;
      private int _upliftFuelLoad;
      private int _totalFuelLoad;
      private int _remainingFuelLoad;
      private int _passengerPaddedWeight;
      private bool _isApisEnabled;
      private bool _useMarketingCarrierForAPIS;
      private bool _isPassengerApisEnabled;
      private bool _isCrewApisEnabled;
      private bool _isDcsEnabled;
      private Shared.Enums.WeightUnit _weightUnits;
      private Shared.Enums.WeightType _passengerWeightType;
      private Shared.Enums.WeightType _bagWeightType;
      private bool _isOpenSeating;
      private bool _isProgressiveFlight;
      private bool _isThroughCheckInEnabled;
      private bool _isIatciCheckInEnabled;
      private bool _isBsmEnabled;
      private IataMessageBaggageConfigs _bsmConfigs;
      private Guid _ancillaryTemplateID;
      private AncillaryTemplate _ancillaryTemplate;
      private Guid _paymentGatewayID;
      private PaymentGateway _paymentGateway;
      private Taxes _taxes;
      private Guid _workflowID;
      private Workflow _workflow;
      private Guid _currentWorkflowStepID;
      private WorkflowStep _currentWorkflowStep;
      private TriggersLog _triggersLog;
      private bool _isBoardingEnabled;
      private bool _isIDentiFlyEnabled;
      private bool _isFaceBiometricsEnabled;
      private bool _isFingerprintBiometricsEnabled;
      private bool _isProfilingEnabled;
      private bool _isScreeningStatusRequired;
      private bool _useMarketingFlightDesignatorOnIataMessage;
      private bool _isPnlImported;
      private FlightManifest _manifest;
      private bool _isAutoPnlImportDisabled;
      private bool _isNotificationAlertsOptional;
      private bool _isContactTracingOptional;
      private bool _isHealthCheckVerificationOptional;
      private bool _isHealthCheckAttestationOptional;
      private bool _isTestEnvironment;
      private string _preDeparturePassengerMask;
      private string _preDeparturePassengerError;
      private string _preDepartureCrewMask;
      private string _preDepartureCrewError;
      private string _preDeparturePassengerCloseOutMask;
      private string _postDeparturePassengerCloseOutMask;
      private string _preDepartureCrewCloseOutMask;
      private string _postDepartureCrewCloseOutMask;
      private string _pnrMask;
      private string _exceptionsReportSignedBy;
      private DateTime? _exceptionsReportSignedTimestampUTC;
      private FlightSegmentExceptions _exceptions;
      private string _apiInterfaceIDs;
      private ApiInterfaces _apiInterfaces;
      private List<string> _tourOperatorCodes;
      private bool _isAutoSeatAssigned;
      private bool _isConciergeBilled;
      private bool _isRecurring;
      private string _activeButtonBackColor;
      private string _activeButtonForeColor;
      private byte[] _flightCustomData;
      private string _createdBy;
      private DateTime? _createdTimestampUTC;
      private string _updatedBy;
      private DateTime? _updatedTimestampUTC;

      //
      // Relationships
      //
      private Passengers _passengers;
      /// <summary>
      /// Relationship collections; the constructor creates several as empty instances and leaves
      /// others null until they are loaded, so callers must null-check the ones left null.
      /// </summary>
      private CrewMembers _crew;
      private Bags _bags;
      private FlightApisComplianceRequirement _apisComplianceRequirement;
      private PassengerCheckInRequirements _passengerCheckInRequirements;
      private FlightPassengerSecurityRules _passengerSecurityRules;
      private bool _hasPassengerSecurityTransactions;
      private CrewMemberCheckInRequirements _crewMemberCheckInRequirements;
      private FlightCrewMemberSecurityRules _crewMemberSecurityRules;
      private bool _hasCrewMemberSecurityTransactions;
      private FlightHealthCheckRules _healthCheckRules;
      private ProfilingRule _profilingRule;
      private FlightRemarks _remarks;
      private FlightSegmentAnnouncements _announcements;
      private FlightDelays _delays;
      private FlightSegmentVouchers _vouchers;
      private Documents _documents;
      private BlockedSeats _blockedSeats;
      private FlightSegmentBagContainers _bagContainers;
      private WeightDistribution _weightDistribution;
      private BagReconciliation _bagReconciliation;
      private Pectab _pectab;

      //
      // Private members that are not affected by StateTrackers
      //
      private bool _hasCoreChanged;
      /// <summary>
      /// These flags are set to false in the constructor and, unlike the fields above, are not
      /// passed through ChangeProperty by anything in this class.
      /// </summary>
      private bool _hasRoutingChanged;
      private bool _hasOperationsChanged;
      private bool _hasStatusChanged;
      private bool _hasDepartureGateChanged;
      private bool _hasEstimatedDepartureTimeChanged;

      //
      // Subscribe to events
      //
      private void SubscribeToEvents()
      {
         // Return before setting the flag so the first call alone both sets it and attaches the
         // handler.
         if (this.EventsSubscribed) return;
         this.EventsSubscribed = true;

         PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.FlightSegment_PropertyChanged);
      }

      //
      // Constructor
      //
      public FlightSegment()
      {
         #region Property initializations

         // The constructor assigns each field directly instead of going through the properties, so
         // no PropertyChanged events fire and the handler attached at the end sees none of these
         // initial values.
         _id = Guid.Empty;
         _flightID = Guid.Empty;
         // Segment numbering starts at 1, not 0, so a new object is already the first segment of
         // its flight.
         _segmentNo = 1;
         _pnrFlightSegmentID = Guid.Empty;
         _externalFlightOpsID = String.Empty;
         _externalReservationID = String.Empty;
         _customerID = Guid.Empty;
         _customer = null;
         _carrierCode = String.Empty;
         _carrier = null;
         _flightNo = String.Empty;
         _marketingCarrierCode = String.Empty;
         _marketingCarrier = null;
         _marketingFlightNo = String.Empty;
         _iataServiceType = String.Empty;
         _type = Enums.FlightType.Standard;
         _aircraftConfigurationID = Guid.Empty;
         _aircraftConfiguration = null;
         _aircraftCapacity = 0;
         _bookedPassengersCount = 0;
         _crewCount = 0;
         _originIATA = String.Empty;
         _originAirport = null;
         _destinationIATA = String.Empty;
         _destinationAirport = null;
         // Both scheduled times default to midnight today rather than null, so a new segment
         // passes the "required" rules, and IsValidFlightDates sees a 0-day span and passes too.
         _scheduledDepartureTime = DateTime.Today;
         _estimatedDepartureTime = null;
         _offBlocksTime = null;
         _takeOffTime = null;
         _scheduledArrivalTime = DateTime.Today;
         _estimatedArrivalTime = null;
         _touchDownTime = null;
         _onBlocksTime = null;
         _estimatedFlightTime = null;
         _actualFlightTime = null;
         _departureTerminal = String.Empty;
         _departureGate = String.Empty;
         _arrivalTerminal = String.Empty;
         _arrivalGate = String.Empty;
         _boardingTime = String.Empty;
         _message = String.Empty;
         _status = Enums.FlightStatus.Normal;
         _isNonSterileAreaDeparture = false;
         _isTechStop = false;
         _isClearanceDestination = false;
         _isCancelled = false;
         _cancelledBy = String.Empty;
         _cancelledTimestampUTC = null;
         _cancelledReason = String.Empty;
         _isLocked = false;
         _lockedBy = String.Empty;
         _lockedTimestampUTC = null;
         _lockedReason = String.Empty;
         _totalCargoLoad = 0;
         _upliftFuelLoad = 0;
         _totalFuelLoad = 0;
         _remainingFuelLoad = 0;
         _passengerPaddedWeight = 0;
         // License related properties
         _isApisEnabled = LicenseInfo.ApisModule;
         _useMarketingCarrierForAPIS = false;
         _isPassengerApisEnabled = LicenseInfo.ApisModule;
         // Crew APIS is on only when both the APIS and Crew modules are licensed; if either is off
         // it stays false.
         _isCrewApisEnabled = (LicenseInfo.ApisModule && LicenseInfo.CrewModule);
         _isDcsEnabled = LicenseInfo.DcsModule;
         _weightUnits = Shared.Enums.WeightUnit.Kgs;
         _passengerWeightType = Shared.Enums.WeightType.Average;
         _bagWeightType = Shared.Enums.WeightType.Average;
         _isOpenSeating = false;
         _isProgressiveFlight = false;
         _isThroughCheckInEnabled = false;
         _isIatciCheckInEnabled = false;
         _isBsmEnabled = LicenseInfo.DcsModule;
         _bsmConfigs = null;
         _ancillaryTemplateID = Guid.Empty;
         _ancillaryTemplate = null;
         _paymentGatewayID = Guid.Empty;
         _paymentGateway = null;
         _taxes = null;
         _workflowID = Guid.Empty;
         _workflow = null;
         _currentWorkflowStepID = Guid.Empty;
         _currentWorkflowStep = null;
         _triggersLog = null;
         // License related properties
         _isBoardingEnabled = LicenseInfo.BoardingModule;
         _isIDentiFlyEnabled = LicenseInfo.IDentiFlyModule;
         _isFaceBiometricsEnabled = LicenseInfo.BiometricsModule;
         _isFingerprintBiometricsEnabled = LicenseInfo.BiometricsModule;
         _isProfilingEnabled = LicenseInfo.ProfilingModule;
         _isScreeningStatusRequired = LicenseInfo.ProfilingModule;
         _useMarketingFlightDesignatorOnIataMessage = false;
         _isPnlImported = false;
         _isAutoPnlImportDisabled = false;
         // Manifest, exceptions, API interfaces and tour operator codes start as empty objects, so
         // callers can add to them without null checks.
         _manifest = new FlightManifest();
         _isNotificationAlertsOptional = false;
         _isContactTracingOptional = false;
         _isHealthCheckVerificationOptional = false;
         _isHealthCheckAttestationOptional = false;
         _isTestEnvironment = false;
         _preDeparturePassengerMask = String.Empty;
         _preDeparturePassengerError = String.Empty;
         _preDepartureCrewMask = String.Empty;
         _preDepartureCrewError = String.Empty;
         _preDeparturePassengerCloseOutMask = String.Empty;
         _postDeparturePassengerCloseOutMask = String.Empty;
         _preDepartureCrewCloseOutMask = String.Empty;
         _postDepartureCrewCloseOutMask = String.Empty;
         _pnrMask = String.Empty;
         _exceptionsReportSignedBy = String.Empty;
         _exceptionsReportSignedTimestampUTC = null;
         _exceptions = new FlightSegmentExceptions();
         _apiInterfaceIDs = String.Empty;
         _apiInterfaces = new ApiInterfaces();
         _tourOperatorCodes = new List<string>();
         _isAutoSeatAssigned = false;
         _isConciergeBilled = false;
         _isRecurring = false;
         _activeButtonBackColor = String.Empty;
         _activeButtonForeColor = String.Empty;
         _flightCustomData = null;
         _createdBy = String.Empty;
         _createdTimestampUTC = null;
         _updatedBy = String.Empty;
         _updatedTimestampUTC = null;

         _passengers = new Passengers();
         _crew = new CrewMembers();
         _bags = new Bags();
         _apisComplianceRequirement = null;
         _passengerCheckInRequirements = null;
         _passengerSecurityRules = null;
         _hasPassengerSecurityTransactions = false;
         _crewMemberCheckInRequirements = null;
         _crewMemberSecurityRules = null;
         _hasCrewMemberSecurityTransactions = false;
         _healthCheckRules = null;
         _profilingRule = null;
         _remarks = new FlightRemarks();
         _announcements = new FlightSegmentAnnouncements();
         _delays = new FlightDelays();
         _vouchers = new FlightSegmentVouchers();
         _documents = null;
         _blockedSeats = new BlockedSeats();
         _bagContainers = new FlightSegmentBagContainers();
         _weightDistribution = null;
         _bagReconciliation = null;
         _pectab = new Pectab();
         // Private members that are not affected by StateTrackers

         _hasCoreChanged = false;
         _hasRoutingChanged = false;
         _hasStatusChanged = false;
         _hasOperationsChanged = false;
         _hasDepartureGateChanged = false;
         // Every change flag starts false, so a freshly built segment reports nothing as changed.
         _hasEstimatedDepartureTimeChanged = false;
         #endregion

         // Subscribe to events
         SubscribeToEvents();
      }

      //
      // Custom Methods
      //

      // Initialize properties that values depends on the licensed modules
      public void InitializeLicensedModules()
      {
         // Re-reads the license flags after construction, for example once the license has loaded.
         // It leaves _isApisEnabled and _useMarketingCarrierForAPIS as they are, so only the
         // listed switches follow the current license.
         _isPassengerApisEnabled = LicenseInfo.ApisModule;
         _isCrewApisEnabled = (LicenseInfo.ApisModule && LicenseInfo.CrewModule);
         _isDcsEnabled = LicenseInfo.DcsModule;
         _isBsmEnabled = LicenseInfo.DcsModule;
         // License related properties
         _isBoardingEnabled = LicenseInfo.BoardingModule;
         _isIDentiFlyEnabled = LicenseInfo.IDentiFlyModule;
         _isFaceBiometricsEnabled = LicenseInfo.BiometricsModule;
         _isFingerprintBiometricsEnabled = LicenseInfo.BiometricsModule;
         _isProfilingEnabled = LicenseInfo.ProfilingModule;
         _isScreeningStatusRequired = LicenseInfo.ProfilingModule;
      }

      protected override List<Shared.BOs.ValidationRule> CreateValidationRules()
      {
         // Starts from the base class list so inherited rules are kept, then adds one rule per
         // property.
         var rules = base.CreateValidationRules();

         // FlightType.Standard is both the default and the value this rule rejects, so a new
         // segment fails validation until Type is set to another value.
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(Type), "Flight Type is required", IsValidType));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(CarrierCode), "Carrier is required", IsValidCarrier));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(FlightNo), "Flight No is invalid", IsValidFlightNo));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(MarketingCarrierCode), "Marketing Carrier is invalid", IsValidMarketingCarrier));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(MarketingFlightNo), "Marketing Flight No is invalid", IsValidMarketingFlightNo));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(OriginIATA), "Origin is required", IsValidOriginIATA));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(DestinationIATA), "Destination is required", IsValidDestinationIATA));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(ScheduledDepartureTime), "Scheduled Date/Time of Departure is required", IsValidScheduledDepartureTime));
         // The same date-range check is registered under both scheduled time properties so the
         // error appears next to whichever of the two fields is shown.
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(ScheduledDepartureTime), "Invalid Flight Dates (STD and STA must be between -1/+2)", IsValidFlightDates));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(this.ScheduledArrivalTime), "Scheduled Date/Time of Arrival is required", IsValidScheduledArrivalTime));
         rules.Add(new Shared.BOs.SimpleValidationRule(nameof(this.ScheduledArrivalTime), "Invalid Flight Dates (STD and STA must be between -1/+2)", IsValidFlightDates));

         return rules;
      }

      /// <summary>
      /// Valid only when Type differs from Enums.FlightType.Standard.
      /// </summary>
      public bool IsValidType()
      {
         return (Type != Enums.FlightType.Standard);
      }

      /// <summary>
      /// Checks only that a code is present, not that a matching Carrier object is loaded.
      /// </summary>
      public bool IsValidCarrier()
      {
         return (!String.IsNullOrEmpty(_carrierCode));
      }

      public bool IsValidFlightNo()
      {
         // Requires 1 to 6 digits and nothing else: "123" passes, while "", "12A" and "1234567"
         // fail. A new Regex is built on every call.
         Regex regex = new Regex("^(\\d{1,6})$");
         return regex.IsMatch(_flightNo);
      }

      public bool IsValidMarketingCarrier()
      {
         // The whole group is optional, so an empty code is valid; otherwise 2 or 3 uppercase
         // letters or digits are required, so "AB" and "A1B" pass and "ab" fails.
         Regex regex = new Regex("^([A-Z0-9]{2,3})?$");
         return regex.IsMatch(_marketingCarrierCode);
      }

      public bool IsValidMarketingFlightNo()
      {
         // Same digit rule as FlightNo but optional: an empty marketing number is valid, "45"
         // passes, "4a" fails.
         Regex regex = new Regex("^(\\d{1,6})?$");
         return regex.IsMatch(_marketingFlightNo);
      }

      /// <summary>
      /// Like the destination check, only tests for a non-empty code and does not look up the
      /// Airport.
      /// </summary>
      public bool IsValidOriginIATA()
      {
         return (!String.IsNullOrEmpty(_originIATA));
      }

      public bool IsValidDestinationIATA()
      {
         return (!String.IsNullOrEmpty(_destinationIATA));
      }

      /// <summary>
      /// Fails only when the value is explicitly set to null, because the constructor defaults it
      /// to today.
      /// </summary>
      public bool IsValidScheduledDepartureTime()
      {
         return _scheduledDepartureTime != null;
      }

      public bool IsValidScheduledArrivalTime()
      {
         return _scheduledArrivalTime != null;
      }

      // Flight time may not be long than 48 hours
      public bool IsValidFlightDates()
      {
         // Recurring segments skip the range check completely, whatever their dates.
         if (_isRecurring) return true;

         // Need this check if we are monitoring this rule directly, via IsValidItinerary
         if (_scheduledDepartureTime == null || _scheduledArrivalTime == null)
         {
            return true;
         }

         // Arrival minus departure in fractional days. Example: depart day 1 at 10:00 and arrive
         // day 3 at 14:00 gives about 2.17 days, which fails; arrive day 3 at 08:00 gives about
         // 1.92 days, which passes.
         double days = _scheduledArrivalTime.Value.Subtract(_scheduledDepartureTime.Value).TotalDays;
         // The span may be negative down to one full day, so an arrival stamp up to 24 hours
         // earlier than departure still passes.
         return (days >= -1 && days <= 2);
      }

      public bool IsValidItinerary()
      {
         // Combines just the carrier, flight number and date-range checks; origin, destination and
         // flight type are not part of it.
         return (IsValidCarrier() && IsValidFlightNo() && IsValidFlightDates());
      }

      //
      // Public properties
      //

      public Guid ID
      {
         get
         {
            return this._id;
         }
         set
         {
            // Each key setter hands the new value to ChangeProperty from the base class along with
            // the property name, instead of writing the field directly.
            ChangeProperty(nameof(ID), ref _id, value);
         }
      }

      public Guid FlightID
      {
         get
         {
            return this._flightID;
         }
         set
         {
            ChangeProperty(nameof(FlightID), ref _flightID, value);
         }
      }

      public byte SegmentNo
      {
         get
         {
            return this._segmentNo;
         }
         set
         {
            ChangeProperty(nameof(SegmentNo), ref _segmentNo, value);
         }
      }

      public Guid PnrFlightSegmentID
      {
         get
         {
            return this._pnrFlightSegmentID;
         }
         set
         {
            ChangeProperty(nameof(PnrFlightSegmentID), ref _pnrFlightSegmentID, value);
         }
      }

      public string ExternalFlightOpsID
      {
         get
         {
            return this._externalFlightOpsID;
         }
         set
         {
            ChangeProperty(nameof(ExternalFlightOpsID), ref _externalFlightOpsID, value);
         }
      }

      public string ExternalReservationID
      {
         get
         {
            return this._externalReservationID;
         }

         set
         {
            ChangeProperty(nameof(ExternalReservationID), ref _externalReservationID, value);
         }
      }

      /// <summary>
      /// Properties marked AuditTrail are the ones flagged for the audit trail attribute; the mark
      /// alone does not decide whether a setter uses ChangeProperty.
      /// </summary>
      [Shared.Attributes.AuditTrail]
      public Guid CustomerID
      {
         get
         {
            return this._customerID;
         }
         set
         {
            ChangeProperty(nameof(CustomerID), ref _customerID, value);
         }
      }

      /// <summary>
      /// Loaded object for CustomerID; its setter writes the field directly, so replacing it goes
      /// through no ChangeProperty call.
      /// </summary>
      public Customer Customer
      {
         get
         {
            return this._customer;
         }
         set
         {
            this._customer = value;
         }
      }

      [Shared.Attributes.AuditTrail]
      public string CarrierCode
      {
         get
         {
            return this._carrierCode;
         }
         set
         {
            // The incoming code is passed through FormatString before the comparison and store, so
            // the stored value may differ from what the caller passed in.
            ChangeProperty(nameof(CarrierCode), ref _carrierCode, FormatString(value));
         }
      }

      /// <summary>
      /// Excluded from XML serialization; only CarrierCode is written, and this object has to be
      /// assigned again after deserializing.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      public Carrier Carrier
      {
         get
         {
            return this._carrier;
         }
         set
         {
            this._carrier = value;
         }
      }

      [Shared.Attributes.AuditTrail]
      public string FlightNo
      {
         get
         {
            return this._flightNo;
         }

         set
         {
            ChangeProperty(nameof(FlightNo), ref _flightNo, FormatString(value));
         }
      }

      public string FullFlightNo
      {
         get
         {
            // Joins carrier and number with one space: "AB" and "123" give "AB 123". An empty
            // carrier code gives a leading space, as in " 123".
            return String.Format("{0} {1}", _carrierCode, _flightNo);
         }
      }

      [Shared.Attributes.AuditTrail]
      public string MarketingCarrierCode
      {
         get
         {
            return this._marketingCarrierCode;
         }
         set
         {
            ChangeProperty(nameof(MarketingCarrierCode), ref _marketingCarrierCode, FormatString(value));
         }
      }

      [System.Xml.Serialization.XmlIgnore]
      public Carrier MarketingCarrier
      {
         get
         {
            return this._marketingCarrier;
         }
         set
         {
            this._marketingCarrier = value;
         }
      }

      /// <summary>
      /// Checks the loaded Carrier object, unlike HasMarketingFlight, which checks only the code
      /// string; the two can disagree when the code is set but the object is not loaded.
      /// </summary>
      public bool HasMarketingCarrier
      {
         get
         {
            return _marketingCarrier != null;
         }
      }

      [Shared.Attributes.AuditTrail]
      public string MarketingFlightNo
      {
         get
         {
            return this._marketingFlightNo;
         }
         set
         {
            ChangeProperty(nameof(MarketingFlightNo), ref _marketingFlightNo, FormatString(value));
         }
      }

      /// <summary>
      /// A marketing flight exists as soon as a marketing carrier code is set, even when
      /// MarketingFlightNo is empty.
      /// </summary>
      public bool HasMarketingFlight
      {
         get
         {
            return !String.IsNullOrEmpty(this.MarketingCarrierCode);
         }
      }

      public string FullMarketingFlightNo
      {
         get
         {
            if (!this.HasMarketingFlight)
            {
               return String.Empty;
            }

            // Uses the operating FlightNo when no marketing number is set: marketing "XY" with an
            // empty number on flight 123 gives "XY 123".
            return String.Format("{0} {1}",
               this.MarketingCarrierCode,
               (!String.IsNullOrEmpty(this.MarketingFlightNo) ? this.MarketingFlightNo : this.FlightNo));
         }
      }

      /// <summary>
      /// Chooses by HasMarketingFlight, so it returns MarketingCarrier whenever a marketing code is
      /// set, even if that object has not been loaded and is still null.
      /// </summary>
      public Carrier ActiveCarrier
      {
         get
         {
            if (!this.HasMarketingFlight)
               return this.Carrier;

            return this.MarketingCarrier;
         }
      }

      /// <summary>
      /// Follows the same rule as ActiveCarrier so the code and the object always come from the
      /// same side.
      /// </summary>
      public string ActiveCarrierCode
      {
         get
         {
            if (!this.HasMarketingFlight)
               return this.CarrierCode;

            return this.MarketingCarrierCode;
         }
      }


      [Shared.Attributes.AuditTrail]
      public string IataServiceType
      {
         get
         {
            return this._iataServiceType;
         }
         set
         {
            // Unlike the other code setters, this one calls FormatString with two extra arguments.
            ChangeProperty(nameof(IataServiceType), ref _iataServiceType, FormatString(value, true, 1));
         }
      }

      [Shared.Attributes.AuditTrail]
      public Enums.FlightType Type
      {
         get
         {
            return this._type;
         }
         set
         {
            ChangeProperty(nameof(Type), ref _type, value);
         }
      }
      public string TypeCode
      {
         get
         {
            // Text comes from the GetDescription extension on the FlightType value, not from the
            // enum member name.
            return Type.GetDescription();
         }
      }

      [Shared.Attributes.AuditTrail]
      public Guid AircraftConfigurationID
      {
         get
         {
            return this._aircraftConfigurationID;
         }

         set
         {
            ChangeProperty(nameof(AircraftConfigurationID), ref _aircraftConfigurationID, value);
         }
      }

      /// <summary>
      /// Tests the configuration key, not the loaded AircraftConfiguration object, so it can be
      /// true while TailNo is still empty.
      /// </summary>
      public bool HasAircraft
      {
         get
         {
            return _aircraftConfigurationID != Guid.Empty;
         }
      }

      [System.Xml.Serialization.XmlIgnore]
      public AircraftConfiguration AircraftConfiguration
      {
         get
         {
            return this._aircraftConfiguration;
         }
         set
         {
            this._aircraftConfiguration = value;
         }
      }

      /// <summary>
      /// Returns an empty string instead of null when no configuration is loaded, so the result can
      /// go straight into display text.
      /// </summary>
      public string TailNo
      {
         get
         {
            if (this.AircraftConfiguration == null)
            {
               return String.Empty;
            }
            return this.AircraftConfiguration.TailNo;
         }
      }

      /// <summary>
      /// The three count properties keep the AuditTrail mark but their setters write the field
      /// directly, with no ChangeProperty call.
      /// </summary>
      [Shared.Attributes.AuditTrail]
      public int AircraftCapacity
      {
         get
         {
            return this._aircraftCapacity;
         }
         set
         {
            this._aircraftCapacity = value;
         }
      }

      [Shared.Attributes.AuditTrail]
      public int BookedPassengersCount
      {
         get
         {
            return this._bookedPassengersCount;
         }
         set
         {
            this._bookedPassengersCount = value;
         }
      }

      public int AvailableAircraftSeatsCount
      {
         get
         {
            // A capacity of zero or less means the capacity is not known, and the property reports
            // 0 free seats.
            if (this._aircraftCapacity <= 0)
            {
               return 0;
            }

            // Plain subtraction with no lower bound: capacity 180 with 175 booked gives 5, and
            // with 185 booked gives -5.
            return (this._aircraftCapacity - this._bookedPassengersCount);
         }
      }

      [Shared.Attributes.AuditTrail]
      public int CrewCount
      {
         get
         {
            return this._crewCount;
         }
         set
         {
            this._crewCount = value;
         }
      }

      [Shared.Attributes.AuditTrail]
      public string OriginIATA
      {
         get
         {
            return this._originIATA;
         }

         set
         {
            ChangeProperty(nameof(OriginIATA), ref _originIATA, FormatString(value));
         }
      }

      [System.Xml.Serialization.XmlIgnore]
      public Airport OriginAirport
      {
         get
         {
            return this._originAirport;
         }
         set
         {
            this._originAirport = value;
         }
      }

      /// <summary>
      /// Joins the code and the airport name with " - "; it reads OriginAirport.AirportName
      /// directly, so the airport object must be loaded first.
      /// </summary>
      private string OriginAirportFullName
      {
         get
         {
            return (OriginIATA + " - " + OriginAirport.AirportName);
         }
      }

      [Shared.Attributes.AuditTrail]
      public string DestinationIATA
      {
         get
         {
            return this._destinationIATA;
         }

         set
         {
            ChangeProperty(nameof(DestinationIATA), ref _destinationIATA, FormatString(value));
         }
      }

      [System.Xml.Serialization.XmlIgnore]
      public Airport DestinationAirport
      {
         get
         {
            return this._destinationAirport;
         }
         set
         {
            this._destinationAirport = value;
         }
      }

      private string DestinationAirportFullName
      {
         get
         {
            return (DestinationIATA + " - " + DestinationAirport.AirportName);
         }
      }

      /// <summary>
      /// Three-state result: null when either airport is not loaded, true when both country codes
      /// match, and false otherwise.
      /// </summary>
      public bool? IsDomesticFlightRouting
      {
         get
         {
            // Checks for missing airport objects first so the country comparison below never runs
            // on a null.
            if (this.OriginAirport == null || this.DestinationAirport == null) return null;
            return (this.OriginAirport.CountryCode == this.DestinationAirport.CountryCode);
         }
      }

      public bool IsUsaCubaRouting
      {
         get
         {
            // Direction-specific: only origin "USA" with destination "CUB" matches. The comparison
            // uses String.Equals, so it is exact and case-sensitive, and the reverse route is
            // handled by IsCubaUsaRouting.
            return (this.OriginAirport != null && this.DestinationAirport != null &&
               this.OriginAirport.CountryCode.Equals("USA") && this.DestinationAirport.CountryCode.Equals("CUB"));
         }
      }

      public bool IsCubaUsaRouting
      {
         get
         {
            return (this.OriginAirport != null && this.DestinationAirport != null &&
               this.OriginAirport.CountryCode.Equals("CUB") && this.DestinationAirport.CountryCode.Equals("USA"));
         }
      }

      [Shared.Attributes.AuditTrail]
      public DateTime? ScheduledDepartureTime
      {
         get
         {
            return this._scheduledDepartureTime;
         }
         set
         {
            ChangeProperty(nameof(ScheduledDepartureTime), ref _scheduledDepartureTime, value);
         }
      }

      /// <summary>
      /// Stored scheduled times are taken as local to the origin airport; returns null when the
      /// time, the airport or its time zone is missing, or when conversion fails.
      /// </summary>
      public DateTime? ScheduledDepartureTimeUTC
      {
         get
         {
            DateTime? scheduledDepartureTimeUTC = null;

            if (this.ScheduledDepartureTime != null && this.OriginAirport != null && this.OriginAirport.TimeZone != null)
            {
               try
               {
                  // Setting the kind to Unspecified lets ConvertTimeToUtc apply the airport's
                  // zone; a Local or Utc kind that disagrees with that zone makes the call throw.
                  // Times that fall in a daylight-saving gap still throw, and the catch turns that
                  // into null.
                  scheduledDepartureTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.ScheduledDepartureTime.Value, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
               }
               catch (ArgumentException) { } // Arguments are invalid
            }
            return scheduledDepartureTimeUTC;
         }
      }

      /// <summary>
      /// Converts the origin-local departure time into the signed-in user's time zone and needs
      /// both zones; if either is missing, the result is null.
      /// </summary>
      public DateTime? ScheduledDepartureTimeUser
      {
         get
         {
            DateTime? scheduledDepartureTimeUser = null;

            if (this.ScheduledDepartureTime != null && this.OriginAirport != null && this.OriginAirport.TimeZone != null &&
               DTOs.ContextHelper.User != null && DTOs.ContextHelper.User.TimeZone != null)
            {
               try
               {
                  // The kind is not reset here, so any ArgumentException from ConvertTime, such as
                  // a kind that does not match the origin zone, leaves the result null.
                  scheduledDepartureTimeUser = TimeZoneInfo.ConvertTime(this.ScheduledDepartureTime.Value, this.OriginAirport.TimeZone, DTOs.ContextHelper.User.TimeZone);
               }
               catch (ArgumentException) { } // Arguments are invalid
            }
            return scheduledDepartureTimeUser;
         }
      }

      [Shared.Attributes.AuditTrail]
      public DateTime? EstimatedDepartureTime
      {
         get
         {
            return this._estimatedDepartureTime;
         }
         set
         {
            ChangeProperty(nameof(EstimatedDepartureTime), ref _estimatedDepartureTime, value);
         }
      }

      /// <summary>
      /// Same origin-zone conversion as ScheduledDepartureTimeUTC, applied to the estimated time,
      /// with the scheduled UTC time used as a fallback.
      /// </summary>
      [Shared.Attributes.AuditTrail]
      public DateTime? EstimatedDepartureTimeUTC
      {
         get
         {
            DateTime? estimatedDepartureTimeUTC = null;

            if (this.EstimatedDepartureTime != null && this.OriginAirport != null && this.OriginAirport.TimeZone != null)
            {
               try
               {
                  estimatedDepartureTimeUTC = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(this.EstimatedDepartureTime.Value, DateTimeKind.Unspecified), this.OriginAirport.TimeZone);
               }
               catch (ArgumentException) { } // Arguments are invalid
            }

            // Uses the scheduled UTC time when there is no estimate or the conversion failed.
            // Example: no estimate and STD 10:00 at an origin airport on UTC+2 gives 08:00 UTC; if
            // that also cannot be converted, the result stays null.
            if (estimatedDepartureTimeUTC == null)
               estimatedDepartureTimeUTC = this.ScheduledDepartureTimeUTC;

            return estimatedDepartureTimeUTC;
         }
      }
   }
}
