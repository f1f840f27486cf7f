/*
 * Holds one passenger security rule. It stores the matching criteria (country, carrier codes or
 * carrier origin, flight type and routing flags), how and when passenger data is sent, which
 * flight and passenger events act as triggers, and which passenger fields are demanded at batch
 * and check-in time. Every setter except CommunicationConfigs routes through the base
 * ChangeProperty with its property name, and string setters pass the value through FormatString
 * first. CreateValidationRules registers six predicates that read these fields. The *Selection
 * properties turn the criteria into display text, and HasFlightCloseoutRequirement combines the
 * attached communication configs with the close-out flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Validation = TORVODEX.Shared.BOs;
using Attributes = TORVODEX.Shared.Attributes;
using Enums = TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Validation and change tracking come from the shared BaseObject; this type adds its own rules
	/// in CreateValidationRules.
	/// </summary>
	[Serializable()]
	public class PassengerSecurityRule : Validation.BaseObject
	{
		/// <summary>
		/// Display text meaning no restriction. Each *Selection property returns it when a
		/// criterion is empty, NotSet or has every listed flag, and CommunicationConfigSelection
		/// compares against it by value.
		/// </summary>
		private const string SELECTION_ANY_CAPTION = "*** ANY ***";

		/// <summary>
		/// Starts as Guid.Empty and is not carried over by Copy.
		/// </summary>
		private Guid _id;
		private FlightType _flightType;
		private FlightRouting _flightRouting;
		/// <summary>
		/// Empty fails IsValidCountryEntity, yet CountryEntitySelection shows the empty value as
		/// the any caption.
		/// </summary>
		private string _countryEntity;
		/// <summary>
		/// Shown only while _carrierOriginType is NotSet; see CarrierSelection.
		/// </summary>
		private string _carrierCodes;
		/// <summary>
		/// When set, this takes precedence over _carrierCodes for display.
		/// </summary>
		private CarrierOriginType _carrierOriginType;
		private ApisTransmissionType _transmissionType;
		private bool _isPnrSubmissionRequired;
		/// <summary>
		/// Held as text rather than a number, unlike _batchTriggerHours, and no validation rule
		/// reads it.
		/// </summary>
		private string _pnrTriggerHours;
		private bool _isBatchSubmissionRequired;
		private bool _isBatchValidationRequired;
		/// <summary>
		/// A byte, so 0 to 255 hours. IsValidBatchTriggerHours rejects 0 only while batch
		/// submission is required.
		/// </summary>
		private byte _batchTriggerHours;
		/// <summary>
		/// Turning this on makes IsValidWatchlistVettingMode check the transmission type and vet
		/// mode.
		/// </summary>
		private bool _isSecurityClearanceForCloseOutRequired;
		private WatchlistVetMode _watchlistVetMode;
		private bool _hasFlightAddTrigger;
		private bool _hasFlightChangeTrigger;
		private bool _hasFlightCancelTrigger;
		private bool _isFlightPreDepartureCloseOutRequired;
		private bool _isFlightPostDepartureCloseOutRequired;
		/// <summary>
		/// Cleared by the IsFlightPostDepartureCloseOutRequired setter whenever that flag is set to
		/// false.
		/// </summary>
		private bool _isFlightPostDepartureCloseOutOnBoard;
		private bool _hasPassengerAddTrigger;
		private bool _hasPassengerChangeTrigger;
		private bool _hasPassengerCancelTrigger;
		private bool _hasPassengerTransferTrigger;
		private bool _hasPassengerVerifiedIdTrigger;
		/// <summary>
		/// The nullable requirement flags from here on use null as a third state beside true and
		/// false. The constructor starts every one of them at null.
		/// </summary>
		private bool? _isBatchPnrRequired;
		private bool? _isBatchDobRequired;
		private bool? _isBatchGenderRequired;
		private bool? _isBatchNationalityRequired;
		private bool? _isBatchResidenceRequired;
		private bool? _isBatchRoutingRequired;
		private bool? _isBatchClearanceRequired;
		private bool? _isBatchTravelDocumentRequired;
		private bool? _isBatchHomeAddressRequired;
		/// <summary>
		/// Paired with _isBatchHomeAddressRequired and starts at None; _checkInHomeAddressCondition
		/// plays the same role for check-in.
		/// </summary>
		private HomeAddressRequirementType _batchHomeAddressCondition;
		private bool? _isBatchDestinationAddressRequired;
		private DestinationAddressRequirementType _batchDestinationAddressCondition;
		private bool? _isBatchSeatNoRequired;
		private bool? _isBatchBaggageRequired;
		private bool? _isBatchMobilePhoneRequired;
		private bool? _isBatchEmergencyPhoneRequired;
		private bool? _isBatchEmailRequired;
		private bool? _isCheckInPnrRequired;
		private bool? _isCheckInDobRequired;
		private bool? _isCheckInGenderRequired;
		private bool? _isCheckInNationalityRequired;
		private bool? _isCheckInResidenceRequired;
		private bool? _isCheckInRoutingRequired;
		private bool? _isCheckInClearanceRequired;
		private bool? _isCheckInTravelDocumentRequired;
		private bool? _isCheckInHomeAddressRequired;
		private HomeAddressRequirementType _checkInHomeAddressCondition;
		private bool? _isCheckInDestinationAddressRequired;
		private DestinationAddressRequirementType _checkInDestinationAddressCondition;
		private bool? _isCheckInSeatNoRequired;
		private bool? _isCheckInBaggageRequired;
		private bool? _isCheckInMobilePhoneRequired;
		private bool? _isCheckInEmergencyPhoneRequired;
		private bool? _isCheckInEmailRequired;
		private string _remarks;
		private bool _isActive;
		private string _createdBy;
		private DateTime? _createdTimestampUTC;
		private string _updatedBy;
		private DateTime? _updatedTimestampUTC;
		/// <summary>
		/// Starts as an empty collection, but the CommunicationConfigs setter accepts null, so
		/// HasCommunicationConfigs and CommunicationConfigsCount both test for null first.
		/// </summary>
		private SecurityRuleCommunicationConfigs _communicationsConfigs;

		/// <summary>
		/// A new rule fails the country, flight type and routing checks until those are filled in.
		/// TransmissionType starts at API rather than NotSet, so its rule passes from the start.
		/// </summary>
		public PassengerSecurityRule() : base()
		{
			_id = Guid.Empty;
			_countryEntity = string.Empty;
			_flightType = FlightType.NotSet;
			_flightRouting = FlightRouting.NotSet;
			_carrierCodes = string.Empty;
			_carrierOriginType = CarrierOriginType.NotSet;
			// With clearance off, this API default passes IsValidWatchlistVettingMode. With
			// clearance on, API passes only when the vet mode is AVS.
			_transmissionType = ApisTransmissionType.API;
			_isBatchSubmissionRequired = false;
			_isBatchValidationRequired = false;
			// A default of 72 already satisfies IsValidBatchTriggerHours if batch submission is
			// switched on later.
			_batchTriggerHours = 72;
			_isSecurityClearanceForCloseOutRequired = false;
			// Never is accepted while clearance is off. If clearance is turned on with API
			// transmission, this default makes the vet-mode rule fail until AVS is chosen.
			_watchlistVetMode = WatchlistVetMode.Never;
			_hasFlightAddTrigger = false;
			_hasFlightChangeTrigger = false;
			_hasFlightCancelTrigger = false;
			_isFlightPreDepartureCloseOutRequired = false;
			_isFlightPostDepartureCloseOutRequired = false;
			_isFlightPostDepartureCloseOutOnBoard = false;
			_hasPassengerAddTrigger = false;
			_hasPassengerChangeTrigger = false;
			_hasPassengerCancelTrigger = false;
			_hasPassengerTransferTrigger = false;
			_hasPassengerVerifiedIdTrigger = false;
			// Null here, not false, so the contact-details properties below start out null.
			_isBatchPnrRequired = null;
			_isBatchDobRequired = null;
			_isBatchGenderRequired = null;
			_isBatchNationalityRequired = null;
			_isBatchResidenceRequired = null;
			_isBatchRoutingRequired = null;
			_isBatchClearanceRequired = null;
			_isBatchTravelDocumentRequired = null;
			_isBatchHomeAddressRequired = null;
			_batchHomeAddressCondition = HomeAddressRequirementType.None;
			_isBatchDestinationAddressRequired = null;
			_batchDestinationAddressCondition = DestinationAddressRequirementType.None;
			_isBatchSeatNoRequired = null;
			_isBatchBaggageRequired = null;
			_isBatchMobilePhoneRequired = null;
			_isBatchEmergencyPhoneRequired = null;
			_isBatchEmailRequired = null;
			_isCheckInPnrRequired = null;
			_isCheckInDobRequired = null;
			_isCheckInGenderRequired = null;
			_isCheckInNationalityRequired = null;
			_isCheckInResidenceRequired = null;
			_isCheckInRoutingRequired = null;
			_isCheckInClearanceRequired = null;
			_isCheckInTravelDocumentRequired = null;
			_isCheckInHomeAddressRequired = null;
			_checkInHomeAddressCondition = HomeAddressRequirementType.None;
			_isCheckInDestinationAddressRequired = null;
			_checkInDestinationAddressCondition = DestinationAddressRequirementType.None;
			_isCheckInSeatNoRequired = null;
			_isCheckInBaggageRequired = null;
			_isCheckInMobilePhoneRequired = null;
			_isCheckInEmergencyPhoneRequired = null;
			_isCheckInEmailRequired = null;
			_remarks = string.Empty;
			_isActive = false;
			_createdBy = string.Empty;
			_createdTimestampUTC = null;
			_updatedBy = string.Empty;
			_updatedTimestampUTC = null;
			// A fresh collection for each instance, so two rules never start out sharing one.
			_communicationsConfigs = new SecurityRuleCommunicationConfigs();
		}

		/// <summary>
		/// Keeps whatever rules the base class returns and appends six. Each pairs a property name
		/// and message with a parameterless predicate that reads the current fields, so the result
		/// depends on the state at the time the predicate runs.
		/// </summary>
		protected override List<Validation.ValidationRule> CreateValidationRules()
		{
			var rules = base.CreateValidationRules();
			rules.Add(new Validation.SimpleValidationRule("CountryEntity", "Country is required", new Validation.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCountryEntity)));
			rules.Add(new Validation.SimpleValidationRule("FlightType", "Flight Type is required", new Validation.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightType)));
			rules.Add(new Validation.SimpleValidationRule("FlightRouting", "Flight Routing is required", new Validation.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightRouting)));
			rules.Add(new Validation.SimpleValidationRule("TransmissionType", "Transmission Type is required", new Validation.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTransmissionType)));
			// Attached to WatchlistVetMode, but the predicate's outcome also depends on the
			// clearance flag and the transmission type.
			rules.Add(new Validation.SimpleValidationRule("WatchlistVetMode", "'Watchlist Vetting Mode' is not valid for this 'Transmission Type' selection", new Validation.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidWatchlistVettingMode)));
			rules.Add(new Validation.SimpleValidationRule("BatchTriggerHours", "Batch Pre-Vet Trigger must be greater than 0", new Validation.SimpleValidationRule.SimpleValidationRuleDelegate(IsValidBatchTriggerHours)));

			return rules;
		}

		public bool IsValidCountryEntity()
		{
			// Null and empty both fail; whitespace-only text passes this check.
			return !string.IsNullOrEmpty(_countryEntity);
		}

		public bool IsValidFlightType()
		{
			// NotSet is the only value rejected. Any combination of flags passes.
			return _flightType != FlightType.NotSet;
		}

		public bool IsValidFlightRouting()
		{
			return _flightRouting != FlightRouting.NotSet;
		}

		public bool IsValidTransmissionType()
		{
			// The constructor's API default passes, so this fails only if NotSet is assigned
			// explicitly.
			return _transmissionType != ApisTransmissionType.NotSet;
		}

		/// <summary>
		/// Only constrains rules that need security clearance for close-out. Clearance on with SITA
		/// gives true for any vet mode. Clearance on with API and Never gives false, and with API
		/// and AVS gives true. Clearance on with any other transmission type, including NotSet,
		/// gives false.
		/// </summary>
		public bool IsValidWatchlistVettingMode()
		{
			if (!_isSecurityClearanceForCloseOutRequired)
				return true;

			if (_transmissionType == ApisTransmissionType.SITA)
				return true;

			if (_transmissionType == ApisTransmissionType.API && (_watchlistVetMode == WatchlistVetMode.AVS))
				return true;

			return false;
		}

		/// <summary>
		/// Batch off with hours 0 gives true. Batch on with hours 0 gives false. Batch on with
		/// hours 72 gives true.
		/// </summary>
		public bool IsValidBatchTriggerHours()
		{
			return (!_isBatchSubmissionRequired || _batchTriggerHours > 0);
		}

		public Guid ID
		{
			get { return _id; }
			// Not audited and not copied by Copy.
			set { this.ChangeProperty("ID", ref _id, value); }
		}

		[Attributes.AuditTrail()]
		public string CountryEntity
		{
			get { return _countryEntity; }
			// The value goes through FormatString before ChangeProperty stores it, so the stored
			// string can differ from what the caller passed.
			set { this.ChangeProperty("CountryEntity", ref _countryEntity, FormatString(value, false, 0)); }
		}
		public string CountryEntitySelection
		{
			// Never returns null or empty: the any caption covers both cases.
			get { return string.IsNullOrEmpty(_countryEntity) ? SELECTION_ANY_CAPTION : _countryEntity; }
		}

		[Attributes.AuditTrail()]
		public FlightType FlightType
		{
			get { return _flightType; }
			set { this.ChangeProperty("FlightType", ref _flightType, value); }
		}
		public string FlightTypeSelection
		{
			get 
			{
				// No flag at all and every listed flag set are both shown as any. Otherwise the
				// descriptions of the set flags are joined with commas; for example, Scheduled
				// plus Charter gives their two descriptions separated by ", ".
				return (_flightType == FlightType.NotSet || _flightType.HasAllFlags(FlightType.Scheduled, FlightType.Charter, FlightType.Technical, FlightType.NotSet))
					? SELECTION_ANY_CAPTION 
					: string.Join(", ", _flightType.GetDescriptions()); 
			}
		}

		[Attributes.AuditTrail()]
		public FlightRouting FlightRouting
		{
			get { return _flightRouting; }
			set { this.ChangeProperty("FlightRouting", ref _flightRouting, value); }
		}
		public string FlightRoutingSelection
		{
			get 
			{
				// Setting all five routing flags displays the same as NotSet, as the any caption.
				// A partial set lists the description of each flag that is set.
				return (_flightRouting == FlightRouting.NotSet || _flightRouting.HasAllFlags(FlightRouting.Domestic, FlightRouting.Inbound, FlightRouting.Outbound, FlightRouting.Overflight, FlightRouting.Transit))
					? SELECTION_ANY_CAPTION
					: string.Join(", ", _flightRouting.GetDescriptions());
			}
		}

		[Attributes.AuditTrail()]
		public string CarrierCodes
		{
			get { return _carrierCodes; }
			set { this.ChangeProperty("CarrierCodes", ref _carrierCodes, FormatString(value, true, 500)); }
		}
		public string CarrierSelection
		{
			get 
			{
				// Origin type takes precedence. When it is set, only its description is shown and
				// any stored carrier codes are ignored.
				if (_carrierOriginType != CarrierOriginType.NotSet)
					return _carrierOriginType.GetDescription();

				// Reached only with the origin at NotSet. Shows the codes as stored, or the any
				// caption when they are empty.
				return string.IsNullOrEmpty(_carrierCodes) ? SELECTION_ANY_CAPTION : _carrierCodes; 
			}
		}

		[Attributes.AuditTrail()]
		public CarrierOriginType CarrierOriginType
		{
			get { return _carrierOriginType; }
			set { this.ChangeProperty("CarrierOriginType", ref _carrierOriginType, value); }
		}
		public string CarrierOriginTypeSelection
		{
			// Unlike CarrierSelection, this looks only at the origin type and never at the codes.
			get { return _carrierOriginType == CarrierOriginType.NotSet ? SELECTION_ANY_CAPTION : _carrierOriginType.GetDescription(); }
		}

		[Attributes.AuditTrail()]
		public ApisTransmissionType TransmissionType
		{
			get { return _transmissionType; }
			set { this.ChangeProperty("TransmissionType", ref _transmissionType, value); }
		}
		public string TransmissionTypeSelection
		{
			// NotSet can only appear here if it was assigned explicitly, because the constructor
			// starts at API.
			get { return _transmissionType == ApisTransmissionType.NotSet ? SELECTION_ANY_CAPTION : _transmissionType.GetDescription(); }
		}

		[Attributes.AuditTrail()]
		public bool IsPnrSubmissionRequired
		{
			get { return _isPnrSubmissionRequired; }
			set { this.ChangeProperty("IsPnrSubmissionRequired", ref _isPnrSubmissionRequired, value); }
		}

		[Attributes.AuditTrail()]
		public string PnrTriggerHours
		{
			get { return _pnrTriggerHours; }
			set { this.ChangeProperty("PnrTriggerHours", ref _pnrTriggerHours, FormatString(value, false, 30)); }
		}

		[Attributes.AuditTrail()]
		public bool IsBatchSubmissionRequired
		{
			get { return _isBatchSubmissionRequired; }
			// Switching this on makes IsValidBatchTriggerHours require hours above zero.
			set { this.ChangeProperty("IsBatchSubmissionRequired", ref _isBatchSubmissionRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool IsBatchValidationRequired
		{
			get { return _isBatchValidationRequired; }
			set { this.ChangeProperty("IsBatchValidationRequired", ref _isBatchValidationRequired, value); }
		}

		[Attributes.AuditTrail()]
		public byte BatchTriggerHours
		{
			get { return _batchTriggerHours; }
			set { this.ChangeProperty("BatchTriggerHours", ref _batchTriggerHours, value); }
		}

		[Attributes.AuditTrail()]
		public bool IsSecurityClearanceForCloseOutRequired
		{
			get { return _isSecurityClearanceForCloseOutRequired; }
			// Switching this on brings the transmission-type and vet-mode check in
			// IsValidWatchlistVettingMode into effect.
			set { this.ChangeProperty("IsSecurityClearanceForCloseOutRequired", ref _isSecurityClearanceForCloseOutRequired, value); }
		}

		[Attributes.AuditTrail()]
		public WatchlistVetMode WatchlistVetMode
		{
			get { return _watchlistVetMode; }
			set { this.ChangeProperty("WatchlistVetMode", ref _watchlistVetMode, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasFlightAddTrigger
		{
			get { return _hasFlightAddTrigger; }
			set { this.ChangeProperty("HasFlightAddTrigger", ref _hasFlightAddTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasFlightChangeTrigger
		{
			get { return _hasFlightChangeTrigger; }
			set { this.ChangeProperty("HasFlightChangeTrigger", ref _hasFlightChangeTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasFlightCancelTrigger
		{
			get { return _hasFlightCancelTrigger; }
			set { this.ChangeProperty("HasFlightCancelTrigger", ref _hasFlightCancelTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool IsFlightPreDepartureCloseOutRequired
		{
			get { return _isFlightPreDepartureCloseOutRequired; }
			set { this.ChangeProperty("IsFlightPreDepartureCloseOutRequired", ref _isFlightPreDepartureCloseOutRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool IsFlightPostDepartureCloseOutRequired
		{
			get { return _isFlightPostDepartureCloseOutRequired; }
			set 
			{ 
				// The new value is stored first. When it is false, OnBoard is then cleared through
				// its own property, so that change also goes through ChangeProperty. Setting true
				// leaves OnBoard as it was.
				this.ChangeProperty("IsFlightPostDepartureCloseOutRequired", ref _isFlightPostDepartureCloseOutRequired, value);

				if(!value)
					this.IsFlightPostDepartureCloseOutOnBoard = false;
			}
		}

		[Attributes.AuditTrail()]
		public bool IsFlightPostDepartureCloseOutOnBoard
		{
			get { return _isFlightPostDepartureCloseOutOnBoard; }
			// Can be set to true on its own. Only the IsFlightPostDepartureCloseOutRequired setter
			// resets it.
			set { this.ChangeProperty("IsFlightPostDepartureCloseOutOnBoard", ref _isFlightPostDepartureCloseOutOnBoard, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasPassengerAddTrigger
		{
			get { return _hasPassengerAddTrigger; }
			set { this.ChangeProperty("HasPassengerAddTrigger", ref _hasPassengerAddTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasPassengerChangeTrigger
		{
			get { return _hasPassengerChangeTrigger; }
			set { this.ChangeProperty("HasPassengerChangeTrigger", ref _hasPassengerChangeTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasPassengerCancelTrigger
		{
			get { return _hasPassengerCancelTrigger; }
			set { this.ChangeProperty("HasPassengerCancelTrigger", ref _hasPassengerCancelTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasPassengerTransferTrigger
		{
			get { return _hasPassengerTransferTrigger; }
			set { this.ChangeProperty("HasPassengerTransferTrigger", ref _hasPassengerTransferTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool HasPassengerVerifiedIdTrigger
		{
			get { return _hasPassengerVerifiedIdTrigger; }
			set { this.ChangeProperty("HasPassengerVerifiedIdTrigger", ref _hasPassengerVerifiedIdTrigger, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchPnrRequired
		{
			get { return _isBatchPnrRequired; }
			set { this.ChangeProperty("IsBatchPnrRequired", ref _isBatchPnrRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchDobRequired
		{
			get { return _isBatchDobRequired; }
			set { this.ChangeProperty("IsBatchDobRequired", ref _isBatchDobRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchGenderRequired
		{
			get { return _isBatchGenderRequired; }
			set { this.ChangeProperty("IsBatchGenderRequired", ref _isBatchGenderRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchNationalityRequired
		{
			get { return _isBatchNationalityRequired; }
			set { this.ChangeProperty("IsBatchNationalityRequired", ref _isBatchNationalityRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchResidenceRequired
		{
			get { return _isBatchResidenceRequired; }
			set { this.ChangeProperty("IsBatchResidenceRequired", ref _isBatchResidenceRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchRoutingRequired
		{
			get { return _isBatchRoutingRequired; }
			set { this.ChangeProperty("IsBatchRoutingRequired", ref _isBatchRoutingRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchClearanceRequired
		{
			get { return _isBatchClearanceRequired; }
			set { this.ChangeProperty("IsBatchClearanceRequired", ref _isBatchClearanceRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchTravelDocumentRequired
		{
			get { return _isBatchTravelDocumentRequired; }
			set { this.ChangeProperty("IsBatchTravelDocumentRequired", ref _isBatchTravelDocumentRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchHomeAddressRequired
		{
			get { return _isBatchHomeAddressRequired; }
			set { this.ChangeProperty("IsBatchHomeAddressRequired", ref _isBatchHomeAddressRequired, value); }
		}

		[Attributes.AuditTrail()]
		public HomeAddressRequirementType BatchHomeAddressCondition
		{
			get { return _batchHomeAddressCondition; }
			set { this.ChangeProperty("BatchHomeAddressCondition", ref _batchHomeAddressCondition, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchDestinationAddressRequired
		{
			get { return _isBatchDestinationAddressRequired; }
			set { this.ChangeProperty("IsBatchDestinationAddressRequired", ref _isBatchDestinationAddressRequired, value); }
		}

		[Attributes.AuditTrail()]
		public DestinationAddressRequirementType BatchDestinationAddressCondition
		{
			get { return _batchDestinationAddressCondition; }
			set { this.ChangeProperty("BatchDestinationAddressCondition", ref _batchDestinationAddressCondition, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchSeatNoRequired
		{
			get { return _isBatchSeatNoRequired; }
			set { this.ChangeProperty("IsBatchSeatNoRequired", ref _isBatchSeatNoRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchBaggageRequired
		{
			get { return _isBatchBaggageRequired; }
			set { this.ChangeProperty("IsBatchBaggageRequired", ref _isBatchBaggageRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchMobilePhoneRequired
		{
			get { return _isBatchMobilePhoneRequired; }
			set { this.ChangeProperty("IsBatchMobilePhoneRequired", ref _isBatchMobilePhoneRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchEmergencyPhoneRequired
		{
			get { return _isBatchEmergencyPhoneRequired; }
			set { this.ChangeProperty("IsBatchEmergencyPhoneRequired", ref _isBatchEmergencyPhoneRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsBatchEmailRequired
		{
			get { return _isBatchEmailRequired; }
			set { this.ChangeProperty("IsBatchEmailRequired", ref _isBatchEmailRequired, value); }
		}

		public bool? IsBatchContactDetailsRequired
		{
			// Uses C# lifted OR on nullable bools. Any true gives true even beside null (true |
			// null | false is true). All false gives false. A mix of false and null with no true
			// gives null.
			get { return _isBatchMobilePhoneRequired | _isBatchEmergencyPhoneRequired | _isBatchEmailRequired; }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInPnrRequired
		{
			get { return _isCheckInPnrRequired; }
			set { this.ChangeProperty("IsCheckInPnrRequired", ref _isCheckInPnrRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInDobRequired
		{
			get { return _isCheckInDobRequired; }
			set { this.ChangeProperty("IsCheckInDobRequired", ref _isCheckInDobRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInGenderRequired
		{
			get { return _isCheckInGenderRequired; }
			set { this.ChangeProperty("IsCheckInGenderRequired", ref _isCheckInGenderRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInNationalityRequired
		{
			get { return _isCheckInNationalityRequired; }
			set { this.ChangeProperty("IsCheckInNationalityRequired", ref _isCheckInNationalityRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInResidenceRequired
		{
			get { return _isCheckInResidenceRequired; }
			set { this.ChangeProperty("IsCheckInResidenceRequired", ref _isCheckInResidenceRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInRoutingRequired
		{
			get { return _isCheckInRoutingRequired; }
			set { this.ChangeProperty("IsCheckInRoutingRequired", ref _isCheckInRoutingRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInClearanceRequired
		{
			get { return _isCheckInClearanceRequired; }
			set { this.ChangeProperty("IsCheckInClearanceRequired", ref _isCheckInClearanceRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInTravelDocumentRequired
		{
			get { return _isCheckInTravelDocumentRequired; }
			set { this.ChangeProperty("IsCheckInTravelDocumentRequired", ref _isCheckInTravelDocumentRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInHomeAddressRequired
		{
			get { return _isCheckInHomeAddressRequired; }
			set { this.ChangeProperty("IsCheckInHomeAddressRequired", ref _isCheckInHomeAddressRequired, value); }
		}

		[Attributes.AuditTrail()]
		public HomeAddressRequirementType CheckInHomeAddressCondition
		{
			get { return _checkInHomeAddressCondition; }
			set { this.ChangeProperty("CheckInHomeAddressCondition", ref _checkInHomeAddressCondition, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInDestinationAddressRequired
		{
			get { return _isCheckInDestinationAddressRequired; }
			set { this.ChangeProperty("IsCheckInDestinationAddressRequired", ref _isCheckInDestinationAddressRequired, value); }
		}

		[Attributes.AuditTrail()]
		public DestinationAddressRequirementType CheckInDestinationAddressCondition
		{
			get { return _checkInDestinationAddressCondition; }
			set { this.ChangeProperty("CheckInDestinationAddressCondition", ref _checkInDestinationAddressCondition, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInSeatNoRequired
		{
			get { return _isCheckInSeatNoRequired; }
			set { this.ChangeProperty("IsCheckInSeatNoRequired", ref _isCheckInSeatNoRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInBaggageRequired
		{
			get { return _isCheckInBaggageRequired; }
			set { this.ChangeProperty("IsCheckInBaggageRequired", ref _isCheckInBaggageRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInMobilePhoneRequired
		{
			get { return _isCheckInMobilePhoneRequired; }
			set { this.ChangeProperty("IsCheckInMobilePhoneRequired", ref _isCheckInMobilePhoneRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInEmergencyPhoneRequired
		{
			get { return _isCheckInEmergencyPhoneRequired; }
			set { this.ChangeProperty("IsCheckInEmergencyPhoneRequired", ref _isCheckInEmergencyPhoneRequired, value); }
		}

		[Attributes.AuditTrail()]
		public bool? IsCheckInEmailRequired
		{
			get { return _isCheckInEmailRequired; }
			set { this.ChangeProperty("IsCheckInEmailRequired", ref _isCheckInEmailRequired, value); }
		}

		public bool? IsCheckInContactDetailsRequired
		{
			// The same lifted OR as IsBatchContactDetailsRequired, over the three check-in contact
			// flags; with all three at their null defaults the result is null.
			get { return _isCheckInMobilePhoneRequired | _isCheckInEmergencyPhoneRequired | _isCheckInEmailRequired; }
		}

		[Attributes.AuditTrail()]
		public string Remarks
		{
			get { return _remarks; }
			set { this.ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 1000)); }
		}

		[Attributes.AuditTrail()]
		public bool IsActive
		{
			get { return _isActive; }
			set { this.ChangeProperty("IsActive", ref _isActive, value); }
		}

		[Attributes.AuditTrail()]
		public string CreatedBy
		{
			get { return _createdBy; }
			set { this.ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, false, 20)); }
		}

		[Attributes.AuditTrail()]
		public DateTime? CreatedTimestampUTC
		{
			get { return _createdTimestampUTC; }
			set { this.ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
		}

		[Attributes.AuditTrail()]
		public string UpdatedBy
		{
			get { return _updatedBy; }
			set { this.ChangeProperty("UpdatedBy", ref _updatedBy, FormatString(value, false, 20)); }
		}

		[Attributes.AuditTrail()]
		public DateTime? UpdatedTimestampUTC
		{
			get { return _updatedTimestampUTC; }
			set { this.ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
		}

		public SecurityRuleCommunicationConfigs CommunicationConfigs
		{
			get { return _communicationsConfigs; }
			// Assigned directly, without ChangeProperty or the audit attribute, and a null value
			// is kept as is.
			set { _communicationsConfigs = value; }
		}

		public bool HasCommunicationConfigs
		{
			// False both for null and for an empty collection, so callers can test this without a
			// separate null check.
			get { return _communicationsConfigs != null && _communicationsConfigs.Count > 0; }
		}

		public int CommunicationConfigsCount
		{
			// Returns 0 for null, so it never throws on a rule whose collection was replaced with
			// null.
			get { return _communicationsConfigs != null ? _communicationsConfigs.Count : 0; }
		}

		public string CommunicationConfigSelection
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// anyCriteria stays true only while each selection checked so far is the any
				// caption or empty. Once one criterion is specific, the built string is returned
				// instead of the caption.
				bool anyCriteria = true;
				anyCriteria = anyCriteria && (this.CountryEntitySelection.Equals(SELECTION_ANY_CAPTION) || string.IsNullOrEmpty(this.CountryEntitySelection));
				// Country is appended with no empty check because CountryEntitySelection never
				// returns an empty string.
				sb.Append(string.Format("Country: {0}", this.CountryEntitySelection));

				anyCriteria = anyCriteria && (this.CarrierSelection.Equals(SELECTION_ANY_CAPTION) || string.IsNullOrEmpty(this.CarrierSelection));
				// Parts after country are appended only when non-empty, each preceded by a comma
				// and space.
				if (!string.IsNullOrEmpty(this.CarrierSelection))
					sb.Append(string.Format(", Carrier(s): {0}", this.CarrierSelection));

				anyCriteria = anyCriteria && (this.FlightTypeSelection.Equals(SELECTION_ANY_CAPTION) || string.IsNullOrEmpty(this.FlightTypeSelection));
				if (!string.IsNullOrEmpty(this.FlightTypeSelection))
					sb.Append(string.Format(", Flight Type(s): {0}", this.FlightTypeSelection));

				anyCriteria = anyCriteria && (this.FlightRoutingSelection.Equals(SELECTION_ANY_CAPTION) || string.IsNullOrEmpty(this.FlightRoutingSelection));
				if (!string.IsNullOrEmpty(this.FlightRoutingSelection))
					sb.Append(string.Format(", Flight Routing(s): {0}", this.FlightRoutingSelection));

				// All four at any returns just the caption. Country GB with the rest at any
				// returns "Country: GB, Carrier(s): *** ANY ***, Flight Type(s): *** ANY ***,
				// Flight Routing(s): *** ANY ***".
				if (anyCriteria)
					return SELECTION_ANY_CAPTION;

				return sb.ToString();
			}
		}

		/// <summary>
		/// Always lists all four parts, never collapses to the caption, and labels routing as
		/// Routing(s), unlike CommunicationConfigSelection.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Country: {0}, Carrier(s): {1}, Flight Type(s): {2}, Routing(s): {3}",
					this.CountryEntitySelection,
					this.CarrierSelection,
					this.FlightTypeSelection,
					this.FlightRoutingSelection);

		}

		/// <summary>
		/// Copies the transmission, trigger, close-out and field-requirement settings into a new
		/// instance. ID, country, carrier, flight type and routing criteria, PNR settings, remarks,
		/// active flag, audit fields and communication configs keep their constructor defaults.
		/// Each value goes through its setter, and OnBoard is listed after
		/// IsFlightPostDepartureCloseOutRequired, so the reset in that setter runs before OnBoard
		/// is copied.
		/// </summary>
		public PassengerSecurityRule Copy()
		{
			return new PassengerSecurityRule()
			{
				TransmissionType = this.TransmissionType,
				IsBatchSubmissionRequired = this.IsBatchSubmissionRequired,
				IsBatchValidationRequired = this.IsBatchValidationRequired,
				BatchTriggerHours = this.BatchTriggerHours,
				IsSecurityClearanceForCloseOutRequired = this.IsSecurityClearanceForCloseOutRequired,
				WatchlistVetMode = this.WatchlistVetMode,
				HasFlightAddTrigger = this.HasFlightAddTrigger,
				HasFlightChangeTrigger = this.HasFlightChangeTrigger,
				HasFlightCancelTrigger = this.HasFlightCancelTrigger,
				IsFlightPreDepartureCloseOutRequired = this.IsFlightPreDepartureCloseOutRequired,
				IsFlightPostDepartureCloseOutRequired = this.IsFlightPostDepartureCloseOutRequired,
				IsFlightPostDepartureCloseOutOnBoard = this.IsFlightPostDepartureCloseOutOnBoard,
				HasPassengerAddTrigger = this.HasPassengerAddTrigger,
				HasPassengerChangeTrigger = this.HasPassengerChangeTrigger,
				HasPassengerCancelTrigger = this.HasPassengerCancelTrigger,
				HasPassengerTransferTrigger = this.HasPassengerTransferTrigger,
				HasPassengerVerifiedIdTrigger = this.HasPassengerVerifiedIdTrigger,
				IsBatchPnrRequired = this.IsBatchPnrRequired,
				IsBatchDobRequired = this.IsBatchDobRequired,
				IsBatchGenderRequired = this.IsBatchGenderRequired,
				IsBatchNationalityRequired = this.IsBatchNationalityRequired,
				IsBatchResidenceRequired = this.IsBatchResidenceRequired,
				IsBatchRoutingRequired = this.IsBatchRoutingRequired,
				IsBatchClearanceRequired = this.IsBatchClearanceRequired,
				IsBatchTravelDocumentRequired = this.IsBatchTravelDocumentRequired,
				IsBatchHomeAddressRequired = this.IsBatchHomeAddressRequired,
				BatchHomeAddressCondition = this.BatchHomeAddressCondition,
				IsBatchDestinationAddressRequired = this.IsBatchDestinationAddressRequired,
				BatchDestinationAddressCondition = this.BatchDestinationAddressCondition,
				IsBatchSeatNoRequired = this.IsBatchSeatNoRequired,
				IsBatchBaggageRequired = this.IsBatchBaggageRequired,
				IsBatchMobilePhoneRequired = this.IsBatchMobilePhoneRequired,
				IsBatchEmergencyPhoneRequired = this.IsBatchEmergencyPhoneRequired,
				IsBatchEmailRequired = this.IsBatchEmailRequired,
				IsCheckInPnrRequired = this.IsCheckInPnrRequired,
				IsCheckInDobRequired = this.IsCheckInDobRequired,
				IsCheckInGenderRequired = this.IsCheckInGenderRequired,
				IsCheckInNationalityRequired = this.IsCheckInNationalityRequired,
				IsCheckInResidenceRequired = this.IsCheckInResidenceRequired,
				IsCheckInRoutingRequired = this.IsCheckInRoutingRequired,
				IsCheckInClearanceRequired = this.IsCheckInClearanceRequired,
				IsCheckInTravelDocumentRequired = this.IsCheckInTravelDocumentRequired,
				IsCheckInHomeAddressRequired = this.IsCheckInHomeAddressRequired,
				CheckInHomeAddressCondition = this.CheckInHomeAddressCondition,
				IsCheckInDestinationAddressRequired = this.IsCheckInDestinationAddressRequired,
				CheckInDestinationAddressCondition = this.CheckInDestinationAddressCondition,
				IsCheckInSeatNoRequired = this.IsCheckInSeatNoRequired,
				IsCheckInBaggageRequired = this.IsCheckInBaggageRequired,
				IsCheckInMobilePhoneRequired = this.IsCheckInMobilePhoneRequired,
				IsCheckInEmergencyPhoneRequired = this.IsCheckInEmergencyPhoneRequired,
				IsCheckInEmailRequired = this.IsCheckInEmailRequired
			};
		}

		/// <summary>
		/// Returns false unless an attached communication config matches a filter built from the
		/// production flag and a transmission type. That type is the one passed in, or this rule's
		/// own TransmissionType when NotSet is passed. HasCommunicationConfig decides what counts
		/// as a match.
		/// </summary>
		public bool HasFlightCloseoutRequirement(FlightCloseOutTimeline timeline = FlightCloseOutTimeline.NotSet, ApisTransmissionType transmissionType = ApisTransmissionType.NotSet, bool isProductionEnvironment = true)
		{
			if (!this.HasCommunicationConfigs || !this.CommunicationConfigs.HasCommunicationConfig(
					new SecurityRuleCommunicationConfigFilter()
					{ 
						TransmissionType = (transmissionType != ApisTransmissionType.NotSet)
											? transmissionType
											: this.TransmissionType,
						IsProductionEnvironment = isProductionEnvironment
					}))
			{
				// An empty or null collection, or no match, returns false here whatever the
				// close-out flags say.
				return false;
			}

			// PostDeparture with pre true and post false returns false. Both or NotSet with the
			// same flags returns true.
			switch (timeline)
			{
				case FlightCloseOutTimeline.PreDeparture:
					return this.IsFlightPreDepartureCloseOutRequired;
				case FlightCloseOutTimeline.PostDeparture:
					return this.IsFlightPostDepartureCloseOutRequired;
				case FlightCloseOutTimeline.Both:
				// NotSet, the parameter default, and any unlisted timeline fall into this branch
				// and accept either close-out flag.
				default:
					return (this.IsFlightPreDepartureCloseOutRequired 
						|| this.IsFlightPostDepartureCloseOutRequired); 
			}
		}
	}
}
