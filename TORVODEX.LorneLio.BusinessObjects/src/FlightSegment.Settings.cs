/*
 * Holds the per-flight settings of a segment: weight limit checks, module switches,
 * carrier-derived defaults, the current workflow step, IATA message designators, check-in
 * requirement text and lazily built requirement objects. Most settable values are stored through
 * ChangeProperty with the property's own name as a string, so a renamed property needs its string
 * changed too. Most module switches share one getter pattern: before LicenseInfo is initialized
 * the stored flag is returned as is, and afterwards it is ANDed with the matching licence module.
 * The Workflow and CurrentWorkflowStepID setters both refresh the cached CurrentWorkflowStep, so
 * they can be assigned in either order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public partial class FlightSegment : BaseObject
	{
		/// <summary>
		/// True only when TotalAircraftZeroWeight is strictly above the configuration's
		/// MaxZeroFuelWeight, so a load equal to the limit is not maxed out. For example, 10,500
		/// against a limit of 10,000 gives true, and 10,000 gives false. With no
		/// AircraftConfiguration the result is false.
		/// </summary>
		public bool IsMaxedOutAircraftZeroWeight
		{
			get
			{
				if (this.AircraftConfiguration == null) return false;
				return TotalAircraftZeroWeight > this.AircraftConfiguration.MaxZeroFuelWeight;
			}
		}

		/// <summary>
		/// Same test as the zero-fuel check, but compares TotalAircraftWeight with MaxRampWeight,
		/// and it is also false when no configuration is set.
		/// </summary>
		public bool IsMaxedAircraftRampWeight
		{
			get
			{
				if (this.AircraftConfiguration == null) return false;
				return TotalAircraftWeight > this.AircraftConfiguration.MaxRampWeight;
			}
		}

		/// <summary>
		/// Static so callers can read the text without a segment instance; its wording matches the
		/// zero-fuel-weight test above.
		/// </summary>
		public static string MaxedOutAircraftWeightWarning
		{
			get
			{
				return "Total passenger weight, bag weight and cargo load currently exceeds the aircraft's max zero fuel weight.";
			}
		}

		public static string MaxedOutAircraftFuelLoadWarning
		{
			get
			{
				return "Total fuel load currently exceeds the aircraft's max fuel capacity.";
			}
		}

		/// <summary>
		/// Audited value stored through ChangeProperty; the name string passed must match the
		/// property name.
		/// </summary>
		[AuditTrailAttribute()]
		public int PassengerPaddedWeight
		{
			get { return _passengerPaddedWeight; }
			set { this.ChangeProperty<int>("PassengerPaddedWeight", ref _passengerPaddedWeight, value); }
		}

		[AuditTrailAttribute()]
		public bool IsApisEnabled
		{
			// Licence-gated switch: before LicenseInfo is initialized the raw flag is returned,
			// and afterwards ApisModule must also be on. The setter stores the raw value, so after
			// setting true a read can still return false when the module is not licensed.
			get { return !LicenseInfo.IsInitialized ? _isApisEnabled : LicenseInfo.ApisModule && _isApisEnabled; }
			set { this.ChangeProperty<bool>("IsApisEnabled", ref _isApisEnabled, value); }
		}

		[AuditTrailAttribute()]
		public bool UseMarketingCarrierForAPIS
		{
			get { return _useMarketingCarrierForAPIS; }
			set { this.ChangeProperty<bool>("UseMarketingCarrierForAPIS", ref _useMarketingCarrierForAPIS, value); }
		}

		public Carrier ApisCarrier
		{
			// Returns the marketing carrier only when UseMarketingCarrierForAPIS and
			// HasMarketingFlight are both true; if the flag is set but there is no marketing
			// flight, it falls back to the operating _carrier.
			get { return UseMarketingCarrierForAPIS && HasMarketingFlight ? _marketingCarrier : _carrier; }
		}

		public string ApisCarrierCode
		{
			// Uses the same condition as ApisCarrier, so the code and the carrier object come from
			// the same designator.
			get { return UseMarketingCarrierForAPIS && HasMarketingFlight ? _marketingCarrierCode : _carrierCode; }
		}

		[AuditTrailAttribute()]
		public bool IsPassengerApisEnabled
		{
			get { return !LicenseInfo.IsInitialized ? _isPassengerApisEnabled : LicenseInfo.ApisModule && _isPassengerApisEnabled; }
			set { this.ChangeProperty<bool>("IsPassengerApisEnabled", ref _isPassengerApisEnabled, value); }
		}

		[AuditTrailAttribute()]
		public bool IsCrewApisEnabled
		{
			// Once the licence is initialized, crew APIS needs both ApisModule and CrewModule in
			// addition to the stored flag.
			get { return !LicenseInfo.IsInitialized ? _isCrewApisEnabled : LicenseInfo.ApisModule && LicenseInfo.CrewModule && _isCrewApisEnabled; }
			set { this.ChangeProperty<bool>("IsCrewApisEnabled", ref _isCrewApisEnabled, value); }
		}

        [AuditTrailAttribute()]
        public bool IsDcsEnabled
        {
            get { return !LicenseInfo.IsInitialized ? _isDcsEnabled : LicenseInfo.DcsModule && _isDcsEnabled; }
            set { this.ChangeProperty<bool>("IsDcsEnabled", ref _isDcsEnabled, value); }
        }

		[AuditTrailAttribute()]
		public WeightUnit WeightUnits
		{
			get { return _weightUnits; }
			set { this.ChangeProperty<WeightUnit>("WeightUnits", ref _weightUnits, value); }
		}

		public Int16 HeavyBagThresholdWeight
		{
			// A WeightUnits value of Kgs selects the carrier's Kgs threshold, and any other unit
			// selects the Lbs one. With no Carrier the result is 0.
			get { return Carrier == null ? (Int16)0 : WeightUnits == WeightUnit.Kgs ? Carrier.HeavyBagThresholdWeightKgs : Carrier.HeavyBagThresholdWeightLbs; }
		}

		[AuditTrailAttribute()]
		public WeightType PassengerWeightType
		{
			get { return _passengerWeightType; }
			set { this.ChangeProperty<WeightType>("PassengerWeightType", ref _passengerWeightType, value); }
		}

		public byte AdultAge
		{
			// Falls back to 12 when no Carrier is set; ChildAge and SeatMapChildAge below fall
			// back to 2.
			get { return Carrier == null ? (byte)12 : Carrier.DefaultAdultAge; }
		}

		public byte ChildAge
		{
			get { return Carrier == null ? (byte)2 : Carrier.DefaultChildAge; }
		}

		public byte SeatMapChildAge
		{
			get { return Carrier == null ? (byte)2 : Carrier.SeatMapChildAge; }
		}

		public Int16 AverageAdultMaleWeight
		{
			// The average weights below all fall back to 0 when no Carrier is set.
			get { return Carrier == null ? (Int16)0 : Carrier.DefaultAverageAdultMaleWeight; }
		}

		public Int16 AverageAdultFemaleWeight
		{
			get { return Carrier == null ? (Int16)0 : Carrier.DefaultAverageAdultFemaleWeight; }
		}

		public Int16 AverageChildWeight
		{
			get { return Carrier == null ? (Int16)0 : Carrier.DefaultAverageChildWeight; }
		}

		[AuditTrailAttribute()]
		public WeightType BagWeightType
		{
			get { return _bagWeightType; }
			set { this.ChangeProperty<WeightType>("BagWeightType", ref _bagWeightType, value); }
		}

		[AuditTrailAttribute()]
		public bool IsOpenSeating
		{
			get { return _isOpenSeating; }
			set { this.ChangeProperty<bool>("IsOpenSeating", ref _isOpenSeating, value); }
		}

		[AuditTrailAttribute()]
		public bool IsProgressiveFlight
		{
			get { return _isProgressiveFlight; }
			set { this.ChangeProperty<bool>("IsProgressiveFlight", ref _isProgressiveFlight, value); }
		}

		[AuditTrailAttribute()]
		public bool IsThroughCheckInEnabled
		{
			get { return _isThroughCheckInEnabled; }
			set { this.ChangeProperty<bool>("IsThroughCheckInEnabled", ref _isThroughCheckInEnabled, value); }
		}

		public bool IsMultiSegmentFlight
		{
			// Needs both through check-in and progressive flight. It reads the raw fields, which
			// have no licence gate.
			get { return _isThroughCheckInEnabled && _isProgressiveFlight; }
		}

		/// <summary>
		/// Classifies the onward segment by comparing flight numbers and airports with
		/// case-sensitive string equality. Null gives None. When the onward segment does not start
		/// where this one ends, the result is None whatever the flight numbers are. Example for
		/// this segment XX1 ABC→DEF: XX1 DEF→GHI gives Pax, XX2 DEF→GHI gives Tag, and XX2 DEF→ABC
		/// gives Transit.
		/// </summary>
		public FlightConnectionType GetConnectionType(FlightSegment connectingFlight)
		{
			if(connectingFlight == null)
			{
				return FlightConnectionType.None;
			}
			else if(FullFlightNo.Equals(connectingFlight.FullFlightNo) && DestinationIATA.Equals(connectingFlight.OriginIATA))
			{
				// Same flight number continuing from this destination; the onward destination is
				// not checked here, so XX1 DEF→ABC is Pax too.
				return FlightConnectionType.Pax;
			}
			else if(!FullFlightNo.Equals(connectingFlight.FullFlightNo) && DestinationIATA.Equals(connectingFlight.OriginIATA) && !OriginIATA.Equals(connectingFlight.DestinationIATA))
			{
				return FlightConnectionType.Tag;
			}
			else if(!FullFlightNo.Equals(connectingFlight.FullFlightNo) && DestinationIATA.Equals(connectingFlight.OriginIATA) && OriginIATA.Equals(connectingFlight.DestinationIATA))
			{
				// Differs from Tag only in that the onward segment returns to this segment's
				// origin.
				return FlightConnectionType.Transit;
			}

			return FlightConnectionType.None;
		}

		[AuditTrailAttribute()]
		public bool IsIatciCheckInEnabled
		{
			get { return _isIatciCheckInEnabled; }
			set { this.ChangeProperty<bool>("IsIatciCheckInEnabled", ref _isIatciCheckInEnabled, value); }
		}

		[AuditTrailAttribute()]
		public bool IsBsmEnabled
		{
			get { return _isBsmEnabled; }
			set { this.ChangeProperty<bool>("IsBsmEnabled", ref _isBsmEnabled, value); }
		}

		/// <summary>
		/// Assigned directly rather than through ChangeProperty, unlike the audited settings.
		/// </summary>
		public IataMessageBaggageConfigs BsmConfigs
		{
			get { return _bsmConfigs; }
			set { _bsmConfigs = value; }
		}

		public bool HasBsmConfigs
		{
			// Reads the raw _isBsmEnabled field, so no licence check applies, and it also needs a
			// non-null, non-empty config collection.
			get { return _isBsmEnabled && _bsmConfigs != null && _bsmConfigs.Count > 0; }
		}

		public IataMessageBaggageConfig OriginAirportBsmConfig
		{
			// Looks the config up by this segment's origin and the operating CarrierCode, not the
			// APIS or IATA message carrier. It is null when no collection is loaded.
			get { return _bsmConfigs == null ? null : _bsmConfigs.GetConfigByLocation(OriginIATA, CarrierCode); }
		}

		public IataMessageBaggageConfig DestinationAirportBsmConfig
		{
			get { return _bsmConfigs == null ? null : _bsmConfigs.GetConfigByLocation(DestinationIATA, CarrierCode); }
		}

		public bool IsBagTrackingEnabled
		{
			// Unlike the other switches, this is false until LicenseInfo is initialized. It has no
			// stored flag of its own and follows the DCS flag.
			get { return LicenseInfo.IsInitialized && LicenseInfo.BagTrackingModule && _isDcsEnabled; }
		}

        public bool IsAncillariesEnabled
        {
            // Has no stored flag: it follows the raw DCS flag, gated by AncillaryModule once the
            // licence is initialized.
            get { return !LicenseInfo.IsInitialized ? _isDcsEnabled : LicenseInfo.AncillaryModule && _isDcsEnabled; }
        }

        [AuditTrailAttribute()]
        public Guid AncillaryTemplateID
        {
            // The ID is audited and serialized, while the template object below is excluded from
            // XML; nothing in this class keeps the two in step.
            get { return _ancillaryTemplateID; }
            set { this.ChangeProperty<Guid>("AncillaryTemplateID", ref _ancillaryTemplateID, value); }
        }

        [XmlIgnore()]
        public AncillaryTemplate AncillaryTemplate
        {
            get { return _ancillaryTemplate; }
            set { _ancillaryTemplate = value; }
        }

        public string AncillaryTemplateName
        {
            // Empty string when no template object is attached, even if AncillaryTemplateID is
            // set.
            get { return AncillaryTemplate == null ? string.Empty : AncillaryTemplate.TemplateName; }
        }

        public bool HasAncillaryTemplate
        {
            get { return _ancillaryTemplate != null; }
        }

		[AuditTrailAttribute()]
		public Guid PaymentGatewayID
		{
			get { return _paymentGatewayID; }
			set { this.ChangeProperty<Guid>("PaymentGatewayID", ref _paymentGatewayID, value); }
		}

		[XmlIgnore()]
		public PaymentGateway PaymentGateway
		{
			get { return _paymentGateway; }
			set { _paymentGateway = value; }
		}

		[XmlIgnore()]
		public Taxes Taxes
		{
			get { return _taxes; }
			set { _taxes = value; }
		}

		[AuditTrailAttribute()]
		public Guid WorkflowID
		{
			get { return _workflowID; }
			set { this.ChangeProperty<Guid>("WorkflowID", ref _workflowID, value); }
		}

		[XmlIgnore()]
		public Workflow Workflow
		{
			get { return _workflow; }
			// The field is assigned before SetCurrentWorkflowStep runs, because the refresh reads
			// _workflow.
			set { _workflow = value; SetCurrentWorkflowStep(); }
		}

		[AuditTrailAttribute()]
		public Guid CurrentWorkflowStepID
		{
			get { return _currentWorkflowStepID; }
			// ChangeProperty runs first so _currentWorkflowStepID holds the new ID when
			// SetCurrentWorkflowStep looks it up.
			set { this.ChangeProperty<Guid>("CurrentWorkflowStepID", ref _currentWorkflowStepID, value); SetCurrentWorkflowStep(); }
		}

		/// <summary>
		/// Rebuilds the cached step from the current workflow and step ID. It clears the step to
		/// null when either is missing, so assigning Guid.Empty or a null workflow drops the cached
		/// step.
		/// </summary>
		private void SetCurrentWorkflowStep()
		{
			if(_workflow == null || _currentWorkflowStepID == Guid.Empty)
			{
				_currentWorkflowStep = null;
			}
			else
			{
				_currentWorkflowStep = _workflow.GetWorkflowStepByID(_currentWorkflowStepID);
			}
		}

		[XmlIgnore()]
		public WorkflowStep CurrentWorkflowStep
		{
			get { return _currentWorkflowStep; }
			// This setter bypasses the ID, so the cached step can differ from
			// CurrentWorkflowStepID until the Workflow or the ID is set again.
			set { _currentWorkflowStep = value; }
		}

		public string CurrentWorkflowStepDescription
		{
			get
			{
				// Empty string rather than null when no step is cached.
				string description = string.Empty;

				if(_currentWorkflowStep != null)
				{
					description = _currentWorkflowStep.Name;
				}

				return description;
			}  
		}

		[XmlIgnore()]
		public TriggersLog TriggersLog
		{
			get { return _triggersLog; }
			set { _triggersLog = value; }
		}

		public bool HasPaymentGateway
		{
			get { return this.PaymentGateway != null; }
		}

		[AuditTrailAttribute()]
		public bool IsBoardingEnabled
		{
			get { return !LicenseInfo.IsInitialized ? _isBoardingEnabled : LicenseInfo.BoardingModule && _isBoardingEnabled; }
			set { this.ChangeProperty<bool>("IsBoardingEnabled", ref _isBoardingEnabled, value); }
		}

		[AuditTrailAttribute()]
		public bool IsIDentiFlyEnabled
		{
			get { return !LicenseInfo.IsInitialized ? _isIDentiFlyEnabled : LicenseInfo.IDentiFlyModule && _isIDentiFlyEnabled; }
			set { this.ChangeProperty<bool>("IsIDentiFlyEnabled", ref _isIDentiFlyEnabled, value); }
		}

		[AuditTrailAttribute()]
		public bool IsFaceBiometricsEnabled
		{
			// Besides BiometricsModule, the token setting for face recognition must be on once the
			// licence is initialized; the setter still stores the raw choice.
			get { return !LicenseInfo.IsInitialized ? _isFaceBiometricsEnabled : LicenseInfo.BiometricsModule && ContextHelper.TokenSettings.UseFaceRecognitionBiometrics && _isFaceBiometricsEnabled; }
			set { this.ChangeProperty<bool>("IsFaceBiometricsEnabled", ref _isFaceBiometricsEnabled, value); }
		}

		[AuditTrailAttribute()]
		public bool IsFingerprintBiometricsEnabled
		{
			get { return !LicenseInfo.IsInitialized ? _isFingerprintBiometricsEnabled : LicenseInfo.BiometricsModule && ContextHelper.TokenSettings.UseFingerprintBiometrics && _isFingerprintBiometricsEnabled; }
			set { this.ChangeProperty<bool>("IsFingerprintBiometricsEnabled", ref _isFingerprintBiometricsEnabled, value); }
		}

		public bool IsBiometricsEnabled
		{
			// Combines the two gated getters, so it reflects the licence and token settings and
			// not just the stored flags.
			get { return IsFaceBiometricsEnabled || IsFingerprintBiometricsEnabled; }
		}

		[AuditTrailAttribute()]
		public bool IsProfilingEnabled
		{
			get { return !LicenseInfo.IsInitialized ? _isProfilingEnabled : LicenseInfo.ProfilingModule && _isProfilingEnabled; }
			set { this.ChangeProperty<bool>("IsProfilingEnabled", ref _isProfilingEnabled, value); }
		}

        [AuditTrailAttribute()]
        public bool IsScreeningStatusRequired
        {
            // Gated by IDentiFlyModule rather than a separate screening module.
            get { return !LicenseInfo.IsInitialized ? _isScreeningStatusRequired : LicenseInfo.IDentiFlyModule && _isScreeningStatusRequired; }
            set { this.ChangeProperty<bool>("IsScreeningStatusRequired", ref _isScreeningStatusRequired, value); }
        }

		/// <summary>
		/// If true then the marketing Flight Designator etc will be included in the IATA
		/// message, rather than the Operating FD.
		/// </summary>
		public bool UseMarketingFlightDesignatorOnIataMessage
		{
			get { return _useMarketingFlightDesignatorOnIataMessage; }

			set { this.ChangeProperty<bool>("UseMarketingFlightDesignatorOnIataMessage", ref _useMarketingFlightDesignatorOnIataMessage, value); }
		}

		/// <summary>
		/// Depending on the <see cref="UseMarketingFlightDesignatorOnIataMessage"/> this
		/// will return the Marketing Carrier or Operating Carrier Code.
		/// </summary>
		public string IataMessageCarrierCode
		{
			get
			{
				// Uses the marketing carrier's code only when the flag is on and
				// HasMarketingCarrier is true. IataMessageFlightNo tests HasMarketingFlight
				// instead, and each property checks only its own condition.
				return UseMarketingFlightDesignatorOnIataMessage && HasMarketingCarrier ? MarketingCarrier.ActiveIataMessagingCode : Carrier.ActiveIataMessagingCode;
			}
		}

		/// <summary>
		/// Depending on the <see cref="UseMarketingFlightDesignatorOnIataMessage"/> this
		/// will return the Marketing or Operating Flight No.
		/// </summary>
		public string IataMessageFlightNo
		{
			get
			{
				return UseMarketingFlightDesignatorOnIataMessage && HasMarketingFlight ? MarketingFlightNo : FlightNo;
			}
		}

		[AuditTrailAttribute()]
		public bool IsPnlImported
		{
			get { return _isPnlImported; }
			set { this.ChangeProperty<bool>("IsPnlImported", ref _isPnlImported, value); }
		}

		public FlightManifest Manifest
		{
			get { return _manifest; }
			set { _manifest = value; }
		}

		[AuditTrailAttribute()]
		public bool IsAutoPnlImportDisabled
		{
			get { return _isAutoPnlImportDisabled; }
			set { this.ChangeProperty<bool>("IsAutoPnlImportDisabled", ref _isAutoPnlImportDisabled, value); }
		}

		[AuditTrailAttribute()]
		public bool IsNotificationAlertsOptional
		{
			get { return _isNotificationAlertsOptional; }
			set { this.ChangeProperty<bool>("IsNotificationAlertsOptional", ref _isNotificationAlertsOptional, value); }
		}

		[AuditTrailAttribute()]
		public bool IsContactTracingOptional
		{
			get { return _isContactTracingOptional; }
			set { this.ChangeProperty<bool>("IsContactTracingOptional", ref _isContactTracingOptional, value); }
		}

		[AuditTrailAttribute()]
		public bool IsHealthCheckVerificationOptional
		{
			get { return _isHealthCheckVerificationOptional; }
			set { this.ChangeProperty<bool>("IsHealthCheckVerificationOptional", ref _isHealthCheckVerificationOptional, value); }
		}

		[AuditTrailAttribute()]
		public bool IsHealthCheckAttestationOptional
		{
			get { return _isHealthCheckAttestationOptional; }
			set { this.ChangeProperty<bool>("IsHealthCheckAttestationOptional", ref _isHealthCheckAttestationOptional, value); }
		}

		[AuditTrailAttribute()]
		public bool IsTestEnvironment
		{
			get { return _isTestEnvironment; }
			set { this.ChangeProperty<bool>("IsTestEnvironment", ref _isTestEnvironment, value); }
		}

		[AuditTrailAttribute()]
		public string PreDeparturePassengerMask
		{
			get { return _preDeparturePassengerMask; }
			// The stored value is the result of FormatString, not the raw input. The error text
			// and the post-departure close-out masks below are stored unchanged.
			set { this.ChangeProperty<string>("PreDeparturePassengerMask", ref _preDeparturePassengerMask, FormatString(value, false, 10)); }
		}

		[AuditTrailAttribute()]
		public string PreDeparturePassengerError
		{
			get { return _preDeparturePassengerError; }
			set { this.ChangeProperty<string>("PreDeparturePassengerError", ref _preDeparturePassengerError, value); }
		}

		[AuditTrailAttribute()]
		public string PreDepartureCrewMask
		{
			get { return _preDepartureCrewMask; }
			set { this.ChangeProperty<string>("PreDepartureCrewMask", ref _preDepartureCrewMask, FormatString(value, false, 10)); }
		}

		[AuditTrailAttribute()]
		public string PreDepartureCrewError
		{
			get { return _preDepartureCrewError; }
			set { this.ChangeProperty<string>("PreDepartureCrewError", ref _preDepartureCrewError, value); }
		}

		[AuditTrailAttribute()]
		public string PreDeparturePassengerCloseOutMask
		{
			get { return _preDeparturePassengerCloseOutMask; }
			set { this.ChangeProperty<string>("PreDeparturePassengerCloseOutMask", ref _preDeparturePassengerCloseOutMask, FormatString(value, false, 10)); }
		}

		[AuditTrailAttribute()]
		public string PostDeparturePassengerCloseOutMask
		{
			get { return _postDeparturePassengerCloseOutMask; }
			set { this.ChangeProperty<string>("PostDeparturePassengerCloseOutMask", ref _postDeparturePassengerCloseOutMask, value); }
		}

		[AuditTrailAttribute()]
		public string PreDepartureCrewCloseOutMask
		{
			get { return _preDepartureCrewCloseOutMask; }
			set { this.ChangeProperty<string>("PreDepartureCrewCloseOutMask", ref _preDepartureCrewCloseOutMask, FormatString(value, false, 10)); }
		}

		[AuditTrailAttribute()]
		public string PostDepartureCrewCloseOutMask
		{
			get { return _postDepartureCrewCloseOutMask; }
			set { this.ChangeProperty<string>("PostDepartureCrewCloseOutMask", ref _postDepartureCrewCloseOutMask, value); }
		}

		public string PnrMask
		{
			get { return _pnrMask; }
			// Formatted like the masks, but with 3 as the last argument, and it carries no audit
			// attribute.
			set { this.ChangeProperty<string>("PnrMask", ref _pnrMask, FormatString(value, false, 3)); }
		}

		[AuditTrailAttribute()]
		public string ExceptionsReportSignedBy
		{
			get { return _exceptionsReportSignedBy; }
			// Also passed through FormatString. Whether the report counts as signed depends only
			// on this value.
			set { this.ChangeProperty<string>("ExceptionsReportSignedBy", ref _exceptionsReportSignedBy, FormatString(value, false, 0)); }
		}

		[AuditTrailAttribute()]
		public DateTime? ExceptionsReportSignedTimestampUTC
		{
			get { return _exceptionsReportSignedTimestampUTC; }
			set { this.ChangeProperty<DateTime?>("ExceptionsReportSignedTimestampUTC", ref _exceptionsReportSignedTimestampUTC, value); }
		}

		public bool IsExceptionsReportSigned
		{
			// A signed-by name alone marks the report as signed; the timestamp is not checked.
			get { return !String.IsNullOrEmpty(_exceptionsReportSignedBy); }
		}

		public FlightSegmentExceptions Exceptions
		{
			get { return _exceptions; }
			set { _exceptions = value; }
		}

		public bool HasExceptions
		{
			get { return _exceptions != null && _exceptions.Count > 0; }
		}

		[AuditTrailAttribute()]
		public string ApiInterfaceIDs
		{
			get { return _apiInterfaceIDs; }
			set { this.ChangeProperty<string>("ApiInterfaceIDs", ref _apiInterfaceIDs, value); }
		}

		public ApiInterfaces ApiInterfaces
		{
			get { return _apiInterfaces; }
			// Goes through ChangeProperty but carries no audit attribute. It is held separately
			// from the ApiInterfaceIDs string, and nothing here syncs the two.
			set { this.ChangeProperty<ApiInterfaces>("ApiInterfaces", ref _apiInterfaces, value); }
		}

		public bool HasApiInterfaces
		{
			get { return _apiInterfaces != null && _apiInterfaces.Count > 0; }
		}

		[AuditTrailAttribute()]
		public List<string> TourOperatorCodes
		{
			get { return _tourOperatorCodes; }
			// ChangeProperty is given the list reference, so adding to or removing from the list
			// in place does not pass through this setter.
			set { this.ChangeProperty<List<string>>("TourOperatorCodes", ref _tourOperatorCodes, value); }
		}

		public bool HasTourOperators
		{
			get { return _tourOperatorCodes != null && _tourOperatorCodes.Count > 0; }
		}

		public string FlightTourOperatorCodes
		{
			// Joins the codes with ", ", so ["AB", "CD"] becomes "AB, CD"; a null list gives an
			// empty string.
			get { return _tourOperatorCodes == null ? string.Empty : string.Join(", ", _tourOperatorCodes); }
		}

		[AuditTrailAttribute]
		public bool IsAutoSeatAssigned
		{
			get { return _isAutoSeatAssigned; }
			set { this.ChangeProperty<bool>("IsAutoSeatAssigned", ref _isAutoSeatAssigned, value); }
		}

		[AuditTrailAttribute]
		public bool IsConciergeBilled
		{
			get { return _isConciergeBilled; }
			set { this.ChangeProperty<bool>("IsConciergeBilled", ref _isConciergeBilled, value); }
		}

		public string ActiveButtonBackColor
		{
			get { return _activeButtonBackColor; }
			set { this.ChangeProperty<string>("ActiveButtonBackColor", ref _activeButtonBackColor, value); }
		}

		public string ActiveButtonForeColor
		{
			get { return _activeButtonForeColor; }
			set { this.ChangeProperty<string>("ActiveButtonForeColor", ref _activeButtonForeColor, value); }
		}

		public bool IsRecurring
		{
			get { return _isRecurring; }
			set { this.ChangeProperty<bool>("IsRecurring", ref _isRecurring, value); }
		}

		public byte[] FlightCustomData
		{
			get { return _flightCustomData; }
			set { this.ChangeProperty<byte[]>("FlightCustomData", ref _flightCustomData, value); }
		}

		public string CreatedBy
		{
			get { return _createdBy; }
			set { this.ChangeProperty<string>("CreatedBy", ref _createdBy, value); }
		}

		public DateTime? CreatedTimestampUTC
		{
			get { return _createdTimestampUTC; }
			set { this.ChangeProperty<DateTime?>("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
		}

		public string UpdatedBy
		{
			get { return _updatedBy; }
			set { this.ChangeProperty<string>("UpdatedBy", ref _updatedBy, value); }
		}

		public DateTime? UpdatedTimestampUTC
		{
			get { return _updatedTimestampUTC; }
			set { this.ChangeProperty<DateTime?>("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
		}

		public Passengers Passengers
		{
			get { return _passengers; }
			set { _passengers = value; }
		}

		public bool HasPassengers
		{
			get { return _passengers != null && _passengers.Count > 0; }
		}

		public CrewMembers Crew
		{
			get { return _crew; }
			set { _crew = value; }
		}

		public bool HasCrew
		{
			get { return _crew != null && _crew.Count > 0; }
		}

		public Bags Bags
		{
			get { return _bags; }
			set { _bags = value; }
		}

		public bool HasBags
		{
			get { return _bags != null && _bags.Count > 0; }
		}

		public Bags PassengerBags
		{
			get
			{
				// Returns a new empty Bags instead of null, so callers can enumerate the result
				// without a null check.
				if(!HasBags) 
					return new Bags();

				// Keeps only bags whose OwnerType is Passenger and builds a new Bags collection
				// from them.
				return _bags.Where(x => x.OwnerType == BagOwnerType.Passenger).ToObjectList<Bag, Bags>();
			}
		}

		public Bags MiscellaneousBags
		{
			get
			{
				if (!HasBags) 
					return new Bags();

				// Keeps the miscellaneous-passenger, infant, crew and fixed owner types. A bag
				// with any other non-passenger OwnerType appears in neither this list nor
				// PassengerBags.
				return _bags.Where(x => new List<BagOwnerType>() { BagOwnerType.MiscellaneousPassenger, BagOwnerType.Infant, BagOwnerType.Crew, BagOwnerType.Fixed }.Contains(x.OwnerType)).ToObjectList<Bag, Bags>();
			}
		}

		public string CheckInRequirements
		{
			get
			{
				// Builds a comma-separated list in a fixed order: APIS, then vetting, then
				// screening. With all three on, the result is "complete API/SFPD data, authorized
				// vetting status, authorized screening status"; with none, it is an empty string.
				string requirements = string.Empty;

				// Uses the licence-gated getter, so unlicensed APIS adds no requirement text.
				if (IsPassengerApisEnabled)
				{
					if (!String.IsNullOrEmpty(requirements))
						requirements += ", ";

					requirements += "complete API/SFPD data";
				}

				if (HasVettingStatusRequirement(FlightPersonnelType.Passengers))
				{
					if (!String.IsNullOrEmpty(requirements))
						requirements += ", ";

					requirements += "authorized vetting status";
				}

				if (this.IsScreeningStatusRequired)
				{
					if (!String.IsNullOrEmpty(requirements))
						requirements += ", ";

					requirements += "authorized screening status";
				}

				return requirements;
			}
		}

		public FlightApisComplianceRequirement ApisComplianceRequirement
		{
			get
			{
				// Built on first read with this segment passed in and then cached. Assigning null
				// makes the next read build a fresh one.
				if (_apisComplianceRequirement == null)
					_apisComplianceRequirement = new FlightApisComplianceRequirement(this);

				return _apisComplianceRequirement;
			}
			set { _apisComplianceRequirement = value; }
		}

		public PassengerCheckInRequirements PassengerCheckInRequirements
		{
			get
			{
				// Cached after the first read, so a later change to PassengerSecurityRules is not
				// picked up until null is assigned here.
				if (_passengerCheckInRequirements == null)
				{
					//Default to the combined rule
					if (HasPassengerSecurityRules)
						_passengerCheckInRequirements = new PassengerCheckInRequirements(PassengerSecurityRules.CombinedSecurityRule);
					else
						_passengerCheckInRequirements = new PassengerCheckInRequirements();
				}

				return _passengerCheckInRequirements;
			}
			set { _passengerCheckInRequirements = value; }
		}

		public FlightPassengerSecurityRules PassengerSecurityRules
		{
			get { return _passengerSecurityRules; }
			set { _passengerSecurityRules = value; }
		}

		public bool IsInitializedPassengerSecurityRules
		{
			// True once a rules object exists, even if it holds no rules;
			// HasPassengerSecurityRules also requires HasSecurityRules.
			get { return _passengerSecurityRules != null; }
		}

		public bool HasPassengerSecurityRules
		{
			get { return _passengerSecurityRules != null && _passengerSecurityRules.HasSecurityRules; }
		}

		/// <summary>
		/// Builds a new collection on every call: this segment's combined rule first, then the
		/// connecting flight's. A null connecting flight, or one with no rules, adds nothing, and
		/// the result is empty when neither segment has rules.
		/// </summary>
		public PassengerSecurityRules ThroughCheckInPassengerSecurityRules(FlightSegment connectingFlight)
		{
			PassengerSecurityRules rules = new PassengerSecurityRules();

			if (HasPassengerSecurityRules)
				rules.AddSecurityRules(_passengerSecurityRules.CombinedSecurityRule);

			if (connectingFlight != null)
			{
				if (connectingFlight.HasPassengerSecurityRules)
					rules.AddSecurityRules(connectingFlight.PassengerSecurityRules.CombinedSecurityRule);
			}

			return rules;
		}

		public bool HasPassengerSecurityTransactions
		{
			get { return _hasPassengerSecurityTransactions; }
			// Stored through ChangeProperty but not marked for the audit trail.
			set { this.ChangeProperty<bool>("HasPassengerSecurityTransactions", ref _hasPassengerSecurityTransactions, value); }
		}
	}
}
