/*
 * Carries a batch of flight settings as a bindable object built on BaseObject, with most values
 * paired with a boolean Edit flag. Every property setter routes through the inherited
 * ChangeProperty under the property's own name, and most string setters first pass the value
 * through FormatString. CreateValidationRules appends seven named rules to the base list, each
 * backed by one IsValid method. Each of those methods judges its value only when the matching Edit
 * flag is true. A newly built instance has every Edit flag false and so satisfies all seven rules;
 * setting a flag to true is what makes the paired value subject to checking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Each public property reads its field and writes through ChangeProperty with a name string
    /// equal to the property name. When renaming a property, also change that string and any
    /// SimpleValidationRule that names it, since nothing links them at compile time.
    /// </summary>
    public class FlightMaintenanceCriteria : BaseObject
    {
        #region Fields

        /// <summary>
        /// Fields come in value/Edit pairs, such as _carrierCode with _editCarrier; the IsValid
        /// methods test the Edit flag before the value, so a value whose flag is false is never
        /// judged.
        /// </summary>
        private string _carrierCode;
        private bool _editCarrier;
        private string _flightNo;
        private bool _editFlightNo;
        private string _marketingCarrierCode;
        private bool _editMarketingCarrier;
        private string _marketingFlightNo;
        private bool _editMarketingFlightNo;
        private FlightType _flightType;
        private bool _editFlightType;
        private Guid _customerID;
        private bool _editCustomer;
        private Guid _aircraftConfigurationID;
        private bool _editAircraftConfiguration;
        private string _originIATA;
        private bool _editOrigin;
        private string _destinationIATA;
        private bool _editDestination;
        private DateTime? _scheduledDepartureTime;
        private bool _editScheduledDepartureTime;
        private DateTime? _scheduledArrivalTime;
        private bool _editScheduledArrivalTime;
        private string _departureTerminal;
        private bool _editDepartureTerminal;
        private string _departureGate;
        private bool _editDepartureGate;
        private string _arrivalTerminal;
        private bool _editArrivalTerminal;
        private string _arrivalGate;
        private bool _editArrivalGate;
        private string _boardingTime;
        private bool _editBoardingTime;
        private string _flightMessage;
        private bool _editFlightMessage;
        private FlightStatus _flightStatus;
        private bool _editFlightStatus;
        /// <summary>
        /// This and the other bool? fields have no Edit partner; they start as null, which keeps an
        /// unassigned switch apart from an explicit true or false.
        /// </summary>
        private bool? _isApisEnabled;
        /// <summary>
        /// Paired with _editApisCarrier rather than a flag of matching name;
        /// _useMarketingFlightDesignatorOnIataMessage pairs with _editIataMessageFlightDesignator
        /// in the same way.
        /// </summary>
        private bool _useMarketingCarrierForAPIS;
        private bool _editApisCarrier;
        private bool? _isPassengerApisEnabled;
        private bool? _isCrewApisEnabled;
        private bool? _isDcsEnabled;
        private WeightUnit _weightUnits;
        private bool _editWeightUnits;
        private WeightType _passengerWeightType;
        private bool _editPassengerWeightType;
        private WeightType _bagWeightType;
        private bool _editBagWeightType;
        private bool? _isOpenSeating;
        private bool? _isProgressiveFlight;
        private bool? _isThroughCheckInEnabled;
        private bool? _isIatciCheckInEnabled;
        private bool? _isBsmEnabled;
        private Guid _ancillaryTemplateID;
        private bool _editAncillaryTemplate;
        private Guid _paymentGatewayID;
        private bool _editPaymentGateway;
        private Guid _workflowID;
        private bool _editWorkflow;
        private bool? _isBoardingEnabled;
        private bool? _isIDentiFlyEnabled;
        private bool? _isFaceBiometricsEnabled;
        private bool? _isFingerprintBiometricsEnabled;
        private bool? _isProfilingEnabled;
        private bool? _isScreeningStatusRequired;
        private bool? _isAutoPnlImportDisabled;
        private bool? _isNotificationAlertsOptional;
        private bool? _isContactTracingOptional;
        private bool? _isHealthCheckVerificationOptional;
        private bool? _isHealthCheckAttestationOptional;
        private bool? _isTestEnvironment;
        private bool _useMarketingFlightDesignatorOnIataMessage;
        private bool _editIataMessageFlightDesignator;
        /// <summary>
        /// Held as a mutable list; see TourOperatorCodes for how changes to its contents bypass
        /// ChangeProperty.
        /// </summary>
        private System.Collections.Generic.List<string> _tourOperatorCodes;
        private bool _editTourOperators;
        /// <summary>
        /// Stored exactly as the setter receives it, since ApiInterfaceIDs is the one string
        /// property that skips FormatString.
        /// </summary>
        private string _apiInterfaceIDs;
        private bool _editApiInterfaces;

        #endregion

        #region Constructor

        /// <summary>
        /// Assigns each backing field directly rather than through its property, so ChangeProperty
        /// is not invoked for any starting value.
        /// </summary>
        public FlightMaintenanceCriteria() : base()
        {
            // initialize fields to what they will be used for
            _carrierCode = String.Empty;
            // Every Edit flag starts false, and each IsValid method returns true when its flag is
            // false, so a fresh instance passes all seven rules added in CreateValidationRules.
            _editCarrier = false;
            _flightNo = String.Empty;
            _editFlightNo = false;
            _marketingCarrierCode = String.Empty;
            _editMarketingCarrier = false;
            _marketingFlightNo = String.Empty;
            _editMarketingFlightNo = false;
            // NotSet is the value IsValidFlightType rejects, so once EditFlightType is set to true
            // a caller must also assign a real FlightType.
            _flightType = FlightType.NotSet;
            _editFlightType = false;
            // Identifier fields start as Guid.Empty; none of the seven rules looks at a Guid, so
            // Guid.Empty stays acceptable even when the matching Edit flag is true.
            _customerID = Guid.Empty;
            _editCustomer = false;
            _aircraftConfigurationID = Guid.Empty;
            _editAircraftConfiguration = false;
            _originIATA = String.Empty;
            _editOrigin = false;
            _destinationIATA = String.Empty;
            _editDestination = false;
            // Scheduled times start as null; no validation rule inspects them, even with their
            // Edit flags on.
            _scheduledDepartureTime = null;
            _editScheduledDepartureTime = false;
            _scheduledArrivalTime = null;
            _editScheduledArrivalTime = false;
            _departureTerminal = String.Empty;
            _editDepartureTerminal = false;
            _departureGate = String.Empty;
            _editDepartureGate = false;
            _arrivalTerminal = String.Empty;
            _editArrivalTerminal = false;
            _arrivalGate = String.Empty;
            _editArrivalGate = false;
            _boardingTime = String.Empty;
            _editBoardingTime = false;
            _flightMessage = String.Empty;
            _editFlightMessage = false;
            _flightStatus = FlightStatus.NotSet;
            _editFlightStatus = false;
            // Nullable switches start as null rather than false.
            _isApisEnabled = null;
            _useMarketingCarrierForAPIS = false;
            _editApisCarrier = false;
            _isPassengerApisEnabled = null;
            _isCrewApisEnabled = null;
            _isDcsEnabled = null;
            // Weight settings start on concrete members, Kgs and Fixed, rather than a NotSet
            // value, and no rule checks them.
            _weightUnits = WeightUnit.Kgs;
            _editWeightUnits = false;
            _passengerWeightType = WeightType.Fixed;
            _editPassengerWeightType = false;
            _bagWeightType = WeightType.Fixed;
            _editBagWeightType = false;
            _isOpenSeating = null;
            _isProgressiveFlight = null;
            _isThroughCheckInEnabled = null;
            _isIatciCheckInEnabled = null;
            _isBsmEnabled = null;
            _ancillaryTemplateID = Guid.Empty;
            _editAncillaryTemplate = false;
            _paymentGatewayID = Guid.Empty;
            _editPaymentGateway = false;
            _workflowID = Guid.Empty;
            _editWorkflow = false;
            _isBoardingEnabled = null;
            _isIDentiFlyEnabled = null;
            _isFaceBiometricsEnabled = null;
            _isFingerprintBiometricsEnabled = null;
            _isProfilingEnabled = null;
            _isScreeningStatusRequired = null;
            _isAutoPnlImportDisabled = null;
            _isNotificationAlertsOptional = null;
            _isContactTracingOptional = null;
            _isHealthCheckVerificationOptional = null;
            _isHealthCheckAttestationOptional = null;
            _isTestEnvironment = null;
            _useMarketingFlightDesignatorOnIataMessage = false;
            _editIataMessageFlightDesignator = false;
            // A new empty list, so TourOperatorCodes returns a list rather than null on a fresh
            // instance.
            _tourOperatorCodes = new System.Collections.Generic.List<string>();
            _editTourOperators = false;
            _apiInterfaceIDs = String.Empty;
            _editApiInterfaces = false;
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Builds the rule list for BaseObject's validation; the base list is fetched first so its
        /// rules are kept, and these seven are appended after them.
        /// </summary>
        protected override System.Collections.Generic.List<ValidationRule> CreateValidationRules()
        {
            var result = base.CreateValidationRules();
            // The first argument names the property the rule belongs to and must match it exactly;
            // the second is the message text; the delegate is the matching IsValid method, which
            // takes no arguments and reads the current field values.
            result.Add(new SimpleValidationRule("CarrierCode", "Carrier Is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCarrier)));
            // This rule checks a digit pattern rather than presence alone, though an empty flight
            // number fails it too.
            result.Add(new SimpleValidationRule("FlightNo", "Flight No Is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightNo)));
            // The marketing carrier and marketing flight number rules both accept an empty value,
            // so they only catch malformed input.
            result.Add(new SimpleValidationRule("MarketingCarrierCode", "Marketing Carrier Is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidMarketingCarrier)));
            result.Add(new SimpleValidationRule("MarketingFlightNo", "Marketing Flight No Is invalid", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidMarketingFlightNo)));
            result.Add(new SimpleValidationRule("FlightType", "Flight Type Is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightType)));
            // Origin and destination rules check presence only; no airport-code pattern is
            // applied.
            result.Add(new SimpleValidationRule("OriginIATA", "Origin Is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidOriginIATA)));
            result.Add(new SimpleValidationRule("DestinationIATA", "Destination Is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidDestinationIATA)));

            // Scheduled times, gates, terminals, identifiers and the other settings have no rule
            // here, so their Edit flags have no validation effect in this class.
            return result;
        }

        /// <summary>
        /// Returns false only when EditCarrier is true and the stored code is null or empty:
        /// EditCarrier true with CarrierCode "" fails, while EditCarrier false with the same empty
        /// code passes.
        /// </summary>
        public bool IsValidCarrier()
        {
            // Reads the backing field, meaning the value as stored after FormatString ran in the
            // setter, not the raw input.
            if (this.EditCarrier && String.IsNullOrEmpty(this._carrierCode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// While EditFlightNo is true, requires one to six digits and nothing else.
        /// </summary>
        public bool IsValidFlightNo()
        {
            if (this.EditFlightNo)
            {
                // Worked cases: "7" and "123456" match; "" fails because the group is not
                // optional; "1234567" fails on length; "12A" fails on the letter. Without
                // RegexOptions.ECMAScript, \d also matches non-Latin decimal digits.
                if (!System.Text.RegularExpressions.Regex.IsMatch(this._flightNo, @"^(\d{1,6})$"))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// While EditMarketingCarrier is true, accepts an empty code or two to three uppercase
        /// letters or digits.
        /// </summary>
        public bool IsValidMarketingCarrier()
        {
            if (this.EditMarketingCarrier)
            {
                // The trailing ? makes the whole group optional, so "" matches; "BA" and "U2"
                // match; "ba" fails because matching is case-sensitive; "ABCD" fails on length.
                if (!System.Text.RegularExpressions.Regex.IsMatch(this._marketingCarrierCode, @"^([A-Z0-9]{2,3})?$"))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same digit rule as IsValidFlightNo but with the group optional, so an empty marketing
        /// number passes while the operating number must be present.
        /// </summary>
        public bool IsValidMarketingFlightNo()
        {
            if (this.EditMarketingFlightNo)
            {
                // "" and "42" match; "0042000" fails with seven digits.
                if (!System.Text.RegularExpressions.Regex.IsMatch(this._marketingFlightNo, @"^(\d{1,6})?$"))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Rejects only the NotSet member, and only when EditFlightType is true; any other
        /// FlightType value passes.
        /// </summary>
        public bool IsValidFlightType()
        {
            if (this.EditFlightType && _flightType == FlightType.NotSet)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Presence check only: when EditOrigin is true, any non-empty string passes, whatever its
        /// length or letters.
        /// </summary>
        public bool IsValidOriginIATA()
        {
            if (this.EditOrigin && String.IsNullOrEmpty(this._originIATA))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors IsValidOriginIATA for the destination; origin and destination are not compared
        /// with each other, so an identical pair passes.
        /// </summary>
        public bool IsValidDestinationIATA()
        {
            if (this.EditDestination && String.IsNullOrEmpty(this._destinationIATA))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter gives ChangeProperty the output of FormatString rather than the raw value, so
        /// a later read returns whatever FormatString produced, and that is what the validators
        /// see.
        /// </summary>
        public string CarrierCode
        {
            get { return _carrierCode; }
            set
            {
                // The carrier, flight-number and IATA setters all call FormatString with false and
                // 0.
                this.ChangeProperty<string>("CarrierCode", ref this._carrierCode, this.FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Setting this to true is what brings IsValidCarrier into force for CarrierCode.
        /// </summary>
        public bool EditCarrier
        {
            get { return _editCarrier; }
            set
            {
                this.ChangeProperty<bool>("EditCarrier", ref this._editCarrier, value);
            }
        }

        /// <summary>
        /// Kept as a string so IsValidFlightNo can apply its digit pattern; the value is never
        /// parsed into a number here.
        /// </summary>
        public string FlightNo
        {
            get { return _flightNo; }
            set
            {
                this.ChangeProperty<string>("FlightNo", ref this._flightNo, this.FormatString(value, false, 0));
            }
        }

        public bool EditFlightNo
        {
            get { return _editFlightNo; }
            set
            {
                this.ChangeProperty<bool>("EditFlightNo", ref this._editFlightNo, value);
            }
        }

        /// <summary>
        /// Optional code: IsValidMarketingCarrier lets an empty value through even when
        /// EditMarketingCarrier is true.
        /// </summary>
        public string MarketingCarrierCode
        {
            get { return _marketingCarrierCode; }
            set
            {
                this.ChangeProperty<string>("MarketingCarrierCode", ref this._marketingCarrierCode, this.FormatString(value, false, 0));
            }
        }

        public bool EditMarketingCarrier
        {
            get { return _editMarketingCarrier; }
            set
            {
                this.ChangeProperty<bool>("EditMarketingCarrier", ref this._editMarketingCarrier, value);
            }
        }

        public string MarketingFlightNo
        {
            get { return _marketingFlightNo; }
            set
            {
                this.ChangeProperty<string>("MarketingFlightNo", ref this._marketingFlightNo, this.FormatString(value, false, 0));
            }
        }

        public bool EditMarketingFlightNo
        {
            get { return _editMarketingFlightNo; }
            set
            {
                this.ChangeProperty<bool>("EditMarketingFlightNo", ref this._editMarketingFlightNo, value);
            }
        }

        /// <summary>
        /// Enum value assigned as is, with no formatting; NotSet counts as missing only in
        /// IsValidFlightType.
        /// </summary>
        public FlightType FlightType
        {
            get { return _flightType; }
            set
            {
                this.ChangeProperty<FlightType>("FlightType", ref this._flightType, value);
            }
        }

        public bool EditFlightType
        {
            get { return _editFlightType; }
            set
            {
                this.ChangeProperty<bool>("EditFlightType", ref this._editFlightType, value);
            }
        }

        /// <summary>
        /// Like every Guid setter, passes the value straight to ChangeProperty with no formatting.
        /// </summary>
        public Guid CustomerID
        {
            get { return _customerID; }
            set
            {
                this.ChangeProperty<Guid>("CustomerID", ref this._customerID, value);
            }
        }

        public bool EditCustomer
        {
            get { return _editCustomer; }
            set
            {
                this.ChangeProperty<bool>("EditCustomer", ref this._editCustomer, value);
            }
        }

        public Guid AircraftConfigurationID
        {
            get { return _aircraftConfigurationID; }
            set
            {
                this.ChangeProperty<Guid>("AircraftConfigurationID", ref this._aircraftConfigurationID, value);
            }
        }

        public bool EditAircraftConfiguration
        {
            get { return _editAircraftConfiguration; }
            set
            {
                this.ChangeProperty<bool>("EditAircraftConfiguration", ref this._editAircraftConfiguration, value);
            }
        }

        public string OriginIATA
        {
            get { return _originIATA; }
            set
            {
                this.ChangeProperty<string>("OriginIATA", ref this._originIATA, this.FormatString(value, false, 0));
            }
        }

        public bool EditOrigin
        {
            get { return _editOrigin; }
            set
            {
                this.ChangeProperty<bool>("EditOrigin", ref this._editOrigin, value);
            }
        }

        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set
            {
                this.ChangeProperty<string>("DestinationIATA", ref this._destinationIATA, this.FormatString(value, false, 0));
            }
        }

        public bool EditDestination
        {
            get { return _editDestination; }
            set
            {
                this.ChangeProperty<bool>("EditDestination", ref this._editDestination, value);
            }
        }

        /// <summary>
        /// Nullable, so having no schedule time is the starting state; ChangeProperty receives the
        /// DateTime? unchanged, and departure and arrival times are never compared.
        /// </summary>
        public DateTime? ScheduledDepartureTime
        {
            get { return _scheduledDepartureTime; }
            set
            {
                this.ChangeProperty<DateTime?>("ScheduledDepartureTime", ref this._scheduledDepartureTime, value);
            }
        }

        public bool EditScheduledDepartureTime
        {
            get { return _editScheduledDepartureTime; }
            set
            {
                this.ChangeProperty<bool>("EditScheduledDepartureTime", ref this._editScheduledDepartureTime, value);
            }
        }

        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set
            {
                this.ChangeProperty<DateTime?>("ScheduledArrivalTime", ref this._scheduledArrivalTime, value);
            }
        }

        public bool EditScheduledArrivalTime
        {
            get { return _editScheduledArrivalTime; }
            set
            {
                this.ChangeProperty<bool>("EditScheduledArrivalTime", ref this._editScheduledArrivalTime, value);
            }
        }

        /// <summary>
        /// Terminals, gates and boarding time call FormatString with true plus a per-field number:
        /// 10 for terminals, 6 for gates and 5 for boarding time. The code fields and FlightMessage
        /// pass false instead.
        /// </summary>
        public string DepartureTerminal
        {
            get { return _departureTerminal; }
            set
            {
                this.ChangeProperty<string>("DepartureTerminal", ref this._departureTerminal, this.FormatString(value, true, 10));
            }
        }

        public bool EditDepartureTerminal
        {
            get { return _editDepartureTerminal; }
            set
            {
                this.ChangeProperty<bool>("EditDepartureTerminal", ref this._editDepartureTerminal, value);
            }
        }

        public string DepartureGate
        {
            get { return _departureGate; }
            set
            {
                // Gates use 6 here, and ArrivalGate uses the same pair of arguments.
                this.ChangeProperty<string>("DepartureGate", ref this._departureGate, this.FormatString(value, true, 6));
            }
        }

        public bool EditDepartureGate
        {
            get { return _editDepartureGate; }
            set
            {
                this.ChangeProperty<bool>("EditDepartureGate", ref this._editDepartureGate, value);
            }
        }

        public string ArrivalTerminal
        {
            get { return _arrivalTerminal; }
            set
            {
                this.ChangeProperty<string>("ArrivalTerminal", ref this._arrivalTerminal, this.FormatString(value, true, 10));
            }
        }

        public bool EditArrivalTerminal
        {
            get { return _editArrivalTerminal; }
            set
            {
                this.ChangeProperty<bool>("EditArrivalTerminal", ref this._editArrivalTerminal, value);
            }
        }

        public string ArrivalGate
        {
            get { return _arrivalGate; }
            set
            {
                this.ChangeProperty<string>("ArrivalGate", ref this._arrivalGate, this.FormatString(value, true, 6));
            }
        }

        public bool EditArrivalGate
        {
            get { return _editArrivalGate; }
            set
            {
                this.ChangeProperty<bool>("EditArrivalGate", ref this._editArrivalGate, value);
            }
        }

        /// <summary>
        /// Boarding time is kept as a string, not a DateTime, and gets no time-format check in this
        /// class; FormatString receives true and 5.
        /// </summary>
        public string BoardingTime
        {
            get { return _boardingTime; }
            set
            {
                this.ChangeProperty<string>("BoardingTime", ref this._boardingTime, this.FormatString(value, true, 5));
            }
        }

        public bool EditBoardingTime
        {
            get { return _editBoardingTime; }
            set
            {
                this.ChangeProperty<bool>("EditBoardingTime", ref this._editBoardingTime, value);
            }
        }

        /// <summary>
        /// Calls FormatString with false and 100, a pairing no other property here shares.
        /// </summary>
        public string FlightMessage
        {
            get { return _flightMessage; }
            set
            {
                this.ChangeProperty<string>("FlightMessage", ref this._flightMessage, this.FormatString(value, false, 100));
            }
        }

        public bool EditFlightMessage
        {
            get { return _editFlightMessage; }
            set
            {
                this.ChangeProperty<bool>("EditFlightMessage", ref this._editFlightMessage, value);
            }
        }

        /// <summary>
        /// No rule checks FlightStatus, so NotSet passes validation even when EditFlightStatus is
        /// true.
        /// </summary>
        public FlightStatus FlightStatus
        {
            get { return _flightStatus; }
            set
            {
                this.ChangeProperty<FlightStatus>("FlightStatus", ref this._flightStatus, value);
            }
        }

        public bool EditFlightStatus
        {
            get { return _editFlightStatus; }
            set
            {
                this.ChangeProperty<bool>("EditFlightStatus", ref this._editFlightStatus, value);
            }
        }

        /// <summary>
        /// Switch with three states and no Edit partner; null is its starting value and can be
        /// assigned back at any time.
        /// </summary>
        public bool? IsApisEnabled
        {
            get { return _isApisEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsApisEnabled", ref this._isApisEnabled, value);
            }
        }

        /// <summary>
        /// Read together with EditApisCarrier; the two are separate fields, so setting one does not
        /// change the other.
        /// </summary>
        public bool UseMarketingCarrierForAPIS
        {
            get { return _useMarketingCarrierForAPIS; }
            set
            {
                this.ChangeProperty<bool>("UseMarketingCarrierForAPIS", ref this._useMarketingCarrierForAPIS, value);
            }
        }

        public bool EditApisCarrier
        {
            get { return _editApisCarrier; }
            set
            {
                this.ChangeProperty<bool>("EditApisCarrier", ref this._editApisCarrier, value);
            }
        }

        /// <summary>
        /// Passenger and crew APIS switches are stored independently of IsApisEnabled; nothing here
        /// makes them agree.
        /// </summary>
        public bool? IsPassengerApisEnabled
        {
            get { return _isPassengerApisEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsPassengerApisEnabled", ref this._isPassengerApisEnabled, value);
            }
        }

        public bool? IsCrewApisEnabled
        {
            get { return _isCrewApisEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsCrewApisEnabled", ref this._isCrewApisEnabled, value);
            }
        }

        public bool? IsDcsEnabled
        {
            get { return _isDcsEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsDcsEnabled", ref this._isDcsEnabled, value);
            }
        }

        /// <summary>
        /// Starts at Kgs; no rule restricts which WeightUnit value may be assigned.
        /// </summary>
        public WeightUnit WeightUnits
        {
            get { return _weightUnits; }
            set
            {
                this.ChangeProperty<WeightUnit>("WeightUnits", ref this._weightUnits, value);
            }
        }

        public bool EditWeightUnits
        {
            get { return _editWeightUnits; }
            set
            {
                this.ChangeProperty<bool>("EditWeightUnits", ref this._editWeightUnits, value);
            }
        }

        /// <summary>
        /// Passenger and bag weight types each have their own Edit flag, and both start at Fixed.
        /// </summary>
        public WeightType PassengerWeightType
        {
            get { return _passengerWeightType; }
            set
            {
                this.ChangeProperty<WeightType>("PassengerWeightType", ref this._passengerWeightType, value);
            }
        }

        public bool EditPassengerWeightType
        {
            get { return _editPassengerWeightType; }
            set
            {
                this.ChangeProperty<bool>("EditPassengerWeightType", ref this._editPassengerWeightType, value);
            }
        }

        public WeightType BagWeightType
        {
            get { return _bagWeightType; }
            set
            {
                this.ChangeProperty<WeightType>("BagWeightType", ref this._bagWeightType, value);
            }
        }

        public bool EditBagWeightType
        {
            get { return _editBagWeightType; }
            set
            {
                this.ChangeProperty<bool>("EditBagWeightType", ref this._editBagWeightType, value);
            }
        }

        /// <summary>
        /// IsOpenSeating through IsBsmEnabled follow the same nullable, flag-free pattern as
        /// IsApisEnabled.
        /// </summary>
        public bool? IsOpenSeating
        {
            get { return _isOpenSeating; }
            set
            {
                this.ChangeProperty<bool?>("IsOpenSeating", ref this._isOpenSeating, value);
            }
        }

        public bool? IsProgressiveFlight
        {
            get { return _isProgressiveFlight; }
            set
            {
                this.ChangeProperty<bool?>("IsProgressiveFlight", ref this._isProgressiveFlight, value);
            }
        }

        public bool? IsThroughCheckInEnabled
        {
            get { return _isThroughCheckInEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsThroughCheckInEnabled", ref this._isThroughCheckInEnabled, value);
            }
        }

        public bool? IsIatciCheckInEnabled
        {
            get { return _isIatciCheckInEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsIatciCheckInEnabled", ref this._isIatciCheckInEnabled, value);
            }
        }

        public bool? IsBsmEnabled
        {
            get { return _isBsmEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsBsmEnabled", ref this._isBsmEnabled, value);
            }
        }

        /// <summary>
        /// Ancillary template, payment gateway and workflow IDs each pair with an Edit flag but,
        /// like CustomerID, get no rule here.
        /// </summary>
        public Guid AncillaryTemplateID
        {
            get { return _ancillaryTemplateID; }
            set
            {
                this.ChangeProperty<Guid>("AncillaryTemplateID", ref this._ancillaryTemplateID, value);
            }
        }

        public bool EditAncillaryTemplate
        {
            get { return _editAncillaryTemplate; }
            set
            {
                this.ChangeProperty<bool>("EditAncillaryTemplate", ref this._editAncillaryTemplate, value);
            }
        }

        public Guid PaymentGatewayID
        {
            get { return _paymentGatewayID; }
            set
            {
                this.ChangeProperty<Guid>("PaymentGatewayID", ref this._paymentGatewayID, value);
            }
        }

        public bool EditPaymentGateway
        {
            get { return _editPaymentGateway; }
            set
            {
                this.ChangeProperty<bool>("EditPaymentGateway", ref this._editPaymentGateway, value);
            }
        }

        public Guid WorkflowID
        {
            get { return _workflowID; }
            set
            {
                this.ChangeProperty<Guid>("WorkflowID", ref this._workflowID, value);
            }
        }

        public bool EditWorkflow
        {
            get { return _editWorkflow; }
            set
            {
                this.ChangeProperty<bool>("EditWorkflow", ref this._editWorkflow, value);
            }
        }

        /// <summary>
        /// The remaining bool? switches, from IsBoardingEnabled through IsTestEnvironment, all
        /// start null, and no validator checks any of them.
        /// </summary>
        public bool? IsBoardingEnabled
        {
            get { return _isBoardingEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsBoardingEnabled", ref this._isBoardingEnabled, value);
            }
        }

        public bool? IsIDentiFlyEnabled
        {
            get { return _isIDentiFlyEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsIDentiFlyEnabled", ref this._isIDentiFlyEnabled, value);
            }
        }

        public bool? IsFaceBiometricsEnabled
        {
            get { return _isFaceBiometricsEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsFaceBiometricsEnabled", ref this._isFaceBiometricsEnabled, value);
            }
        }

        public bool? IsFingerprintBiometricsEnabled
        {
            get { return _isFingerprintBiometricsEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsFingerprintBiometricsEnabled", ref this._isFingerprintBiometricsEnabled, value);
            }
        }

        public bool? IsProfilingEnabled
        {
            get { return _isProfilingEnabled; }
            set
            {
                this.ChangeProperty<bool?>("IsProfilingEnabled", ref this._isProfilingEnabled, value);
            }
        }

        public bool? IsScreeningStatusRequired
        {
            get { return _isScreeningStatusRequired; }
            set
            {
                this.ChangeProperty<bool?>("IsScreeningStatusRequired", ref this._isScreeningStatusRequired, value);
            }
        }

        public bool? IsAutoPnlImportDisabled
        {
            get { return _isAutoPnlImportDisabled; }
            set
            {
                this.ChangeProperty<bool?>("IsAutoPnlImportDisabled", ref this._isAutoPnlImportDisabled, value);
            }
        }

        public bool? IsNotificationAlertsOptional
        {
            get { return _isNotificationAlertsOptional; }
            set
            {
                this.ChangeProperty<bool?>("IsNotificationAlertsOptional", ref this._isNotificationAlertsOptional, value);
            }
        }

        public bool? IsContactTracingOptional
        {
            get { return _isContactTracingOptional; }
            set
            {
                this.ChangeProperty<bool?>("IsContactTracingOptional", ref this._isContactTracingOptional, value);
            }
        }

        public bool? IsHealthCheckVerificationOptional
        {
            get { return _isHealthCheckVerificationOptional; }
            set
            {
                this.ChangeProperty<bool?>("IsHealthCheckVerificationOptional", ref this._isHealthCheckVerificationOptional, value);
            }
        }

        public bool? IsHealthCheckAttestationOptional
        {
            get { return _isHealthCheckAttestationOptional; }
            set
            {
                this.ChangeProperty<bool?>("IsHealthCheckAttestationOptional", ref this._isHealthCheckAttestationOptional, value);
            }
        }

        public bool? IsTestEnvironment
        {
            get { return _isTestEnvironment; }
            set
            {
                this.ChangeProperty<bool?>("IsTestEnvironment", ref this._isTestEnvironment, value);
            }
        }

        /// <summary>
        /// The getter hands out the live list, so Add or Remove through it changes state without
        /// going through ChangeProperty; only assigning a whole list runs the setter.
        /// </summary>
        public System.Collections.Generic.List<string> TourOperatorCodes
        {
            get { return _tourOperatorCodes; }
            set
            {
                // ChangeProperty receives the caller's list reference itself, so later changes the
                // caller makes to that list show through this property.
                this.ChangeProperty<System.Collections.Generic.List<string>>("TourOperatorCodes", ref this._tourOperatorCodes, value);
            }
        }

        /// <summary>
        /// Edit flag for the tour operator list; no validation rule covers the list or its entries.
        /// </summary>
        public bool EditTourOperators
        {
            get { return _editTourOperators; }
            set
            {
                this.ChangeProperty<bool>("EditTourOperators", ref this._editTourOperators, value);
            }
        }

        /// <summary>
        /// Paired with EditIataMessageFlightDesignator below rather than a flag of matching name.
        /// </summary>
        public bool UseMarketingFlightDesignatorOnIataMessage
        {
            get { return _useMarketingFlightDesignatorOnIataMessage; }
            set
            {
                this.ChangeProperty<bool>("UseMarketingFlightDesignatorOnIataMessage", ref this._useMarketingFlightDesignatorOnIataMessage, value);
            }
        }

        public bool EditIataMessageFlightDesignator
        {
            get { return _editIataMessageFlightDesignator; }
            set
            {
                this.ChangeProperty<bool>("EditIataMessageFlightDesignator", ref this._editIataMessageFlightDesignator, value);
            }
        }

        /// <summary>
        /// The only string setter that skips FormatString, so the value is stored exactly as
        /// assigned.
        /// </summary>
        public string ApiInterfaceIDs
        {
            get { return _apiInterfaceIDs; }
            set
            {
                this.ChangeProperty<string>("ApiInterfaceIDs", ref this._apiInterfaceIDs, value);
            }
        }

        /// <summary>
        /// Last Edit flag; with no rule for ApiInterfaceIDs, nothing in this class reads it except
        /// its own property.
        /// </summary>
        public bool EditApiInterfaces
        {
            get { return _editApiInterfaces; }
            set
            {
                this.ChangeProperty<bool>("EditApiInterfaces", ref this._editApiInterfaces, value);
            }
        }
        #endregion
    }
}
