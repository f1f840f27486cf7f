using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
   /// <summary>
   /// Serializable so a template and the charge objects it holds can be copied or stored as one
   /// graph; any field added here must be serializable too.
   /// </summary>
   [Serializable]
   public class AncillaryTemplate : BaseObject
   {
      #region Attributes
      private Guid _id;
      private string _carrierCode;
      private string _templateName;
      private string _description;
      private CreditCardProcessingFeeType _creditCardProcessingFeeType;
      private decimal _creditCardProcessingFeeAmount;
      private bool _isActive;
      private DateTime? _activeStartDate;
      private DateTime? _activeEndDate;
      private bool _isAutoPresetEnabled;
      private FlightType _autoPresetFlightType;
      private TravelRouting _autoPresetFlightRouting;
      private Guid? _autoPresetRouteGroupID;
      private RouteGroup _autoPresetRouteGroup;
      private string _autoPresetOriginCountry;
      private string _autoPresetDestinationCountry;
      private string _autoPresetOriginAirport;
      private string _autoPresetDestinationAirport;
      private PaymentType _defaultPaymentType;
      private bool _isBagRestrictionEnabled;
      private int _maximumBags;
      private int _maximumBagWeight;
      private AncillaryTicketCharges _ancillaryTicketCharges;
      private AncillaryBagCharges _ancillaryBagCharges;
      private AncillarySeatCharges _ancillarySeatCharges;
      private AncillaryMiscellaneousCharges _ancillaryMiscellaneousCharges;
      #endregion

      #region Constructors
      /// <summary>
      /// Each new template starts as an inactive, non-preset, unrestricted template. No card fee
      /// applies and all auto-preset criteria are blank or None, meaning "any".
      /// </summary>
      public AncillaryTemplate() : base()
      {
         //create new ID
         _id = Guid.Empty;

         //init params
         _carrierCode = string.Empty;
         _templateName = string.Empty;
         _description = string.Empty;
         // NotApplicable with a zero amount means no card-processing fee; the amount alone carries
         // no meaning without the type.
         _creditCardProcessingFeeType = CreditCardProcessingFeeType.NotSet;
         _creditCardProcessingFeeAmount = 0;
         _isActive = false;
         _activeStartDate = null;
         _activeEndDate = null;
         _isAutoPresetEnabled = false;
         // None and empty strings are the "match anything" values that the auto-preset search in
         // AncillaryTemplates tests for, so the defaults put a new template in the widest tier.
         _autoPresetFlightType = FlightType.NotSet;
         _autoPresetFlightRouting = TravelRouting.NotSet;
         _autoPresetRouteGroupID = null;
         _autoPresetRouteGroup = null;
         _autoPresetOriginCountry = string.Empty;
         _autoPresetDestinationCountry = string.Empty;
         _autoPresetOriginAirport = string.Empty;
         _autoPresetDestinationAirport = string.Empty;
         // Credit card is the default payment type even though the card fee itself defaults to not
         // applicable.
         _defaultPaymentType = PaymentType.Credit;
         _isBagRestrictionEnabled = false;
         // Zero bags and zero weight are only limits when IsBagRestrictionEnabled is set; with it
         // off these values are left as they are.
         _maximumBags = 0;
         _maximumBagWeight = 0;
         // The four charge objects are created here so a new template never hands out a null
         // charge set. Their setters take any value, null included.
         _ancillaryTicketCharges = new AncillaryTicketCharges();
         _ancillaryBagCharges = new AncillaryBagCharges();
         _ancillarySeatCharges = new AncillarySeatCharges();
         _ancillaryMiscellaneousCharges = new AncillaryMiscellaneousCharges();
      }
      #endregion

      #region Validation Rule Construction
      protected override List<ValidationRule> CreateValidationRules()
      {
         // Base rules are kept and these are appended, so a template must satisfy both.
         List<ValidationRule> rules = base.CreateValidationRules();

         rules.Add(new SimpleValidationRule("TemplateName", "Template Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTemplateName)));
         rules.Add(new SimpleValidationRule("Description", "Template Description is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTemplateDescription)));

         return rules;
      }

      /// <summary>
      /// Null or empty fails. A string of spaces passes, because only IsNullOrEmpty is checked.
      /// </summary>
      public bool IsValidTemplateName()
      {
         if (!string.IsNullOrEmpty(_templateName))
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Same rule as the name: null or empty fails and whitespace passes.
      /// </summary>
      public bool IsValidTemplateDescription()
      {
         if (!string.IsNullOrEmpty(_description))
         {
            return true;
         }

         return false;
      }

      #endregion

      #region Exposed Attributes

      public Guid ID { get { return _id; } set { ChangeProperty<Guid>("ID", ref _id, value); } }

      [AuditTrail]
      public string CarrierCode { get { return _carrierCode; } set { ChangeProperty<string>("CarrierCode", ref _carrierCode, FormatString(value, false, 0)); } }

      /// <summary>
      /// Ties into the legacy code which references the CarrierCode property
      /// for permissions purposes.  Don't make any changes to the groups or
      /// permissions related to this property.  It is intentionally different
      /// and will allow us to know when we need to deal with permissions.
      /// </summary>
      public string CarrierSelection
      {
         // A blank carrier code is shown as the ANY marker. AncillaryTemplates treats a blank
         // carrier code as applying to every carrier.
         get
         {
            if (!string.IsNullOrEmpty(_carrierCode))
            {
               return _carrierCode;
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
      public string TemplateName { get { return _templateName; } set { ChangeProperty<string>("TemplateName", ref _templateName, FormatString(value, false, 50)); } }

      [AuditTrail]
      public string Description { get { return _description; } set { ChangeProperty<string>("Description", ref _description, FormatString(value, false, 200)); } }

      public CreditCardProcessingFeeType CreditCardProcessingFeeType { get { return _creditCardProcessingFeeType; } set { ChangeProperty<CreditCardProcessingFeeType>("CreditCardProcessingFeeType", ref _creditCardProcessingFeeType, value); } }

      public decimal CreditCardProcessingFeeAmount { get { return _creditCardProcessingFeeAmount; } set { ChangeProperty<decimal>("CreditCardProcessingFeeAmount", ref _creditCardProcessingFeeAmount, value); } }

      [AuditTrail]
      public bool IsActive { get { return _isActive; } set { ChangeProperty<bool>("IsActive", ref _isActive, value); } }

      [AuditTrail]
      public DateTime? ActiveStartDate { get { return _activeStartDate; } set { ChangeProperty<DateTime?>("ActiveStartDate", ref _activeStartDate, value); } }

      [AuditTrail]
      public DateTime? ActiveEndDate { get { return _activeEndDate; } set { ChangeProperty<DateTime?>("ActiveEndDate", ref _activeEndDate, value); } }

      [AuditTrail]
      public bool IsAutoPresetEnabled { get { return _isAutoPresetEnabled; } set { ChangeProperty<bool>("IsAutoPresetEnabled", ref _isAutoPresetEnabled, value); } }

      [AuditTrail]
      public FlightType AutoPresetFlightType { get { return _autoPresetFlightType; } set { ChangeProperty<FlightType>("AutoPresetFlightType", ref _autoPresetFlightType, value); } }

      /// <summary>
      /// Ties into the legacy code which references the AutoPresetFlightType 
      /// property for permissions purposes.  Don't make any changes to the
      /// groups or permissions related to this property.  It is intentionally
      /// different and will allow us to know when we need to deal with 
      /// permissions.
      /// </summary>
      public string AutoPresetFlightTypeSelection
      {
         get
         {
            // None is the wildcard flight type in the auto-preset search, so it is shown as ANY
            // rather than by its description.
            if (_autoPresetFlightType != FlightType.NotSet)
            {
               return _autoPresetFlightType.GetDescription();
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
       public TravelRouting AutoPresetFlightRouting { get { return _autoPresetFlightRouting; } set { ChangeProperty<TravelRouting>("AutoPresetFlightRouting", ref _autoPresetFlightRouting, value); } }

      /// <summary>
      /// Ties into the legacy code which references the AutoPresetFlightRouting
      /// property for permissions purposes.  Don't make any changes to the
      /// groups or permissions related to this property.  It is intentionally
      /// different and will allow us to know when we need to deal with 
      /// permissions.
      /// </summary>
      public string AutoPresetFlightRoutingSelection
      {
         get
         {
            // None is also the routing wildcard. Routing is derived from the trip's countries, so
            // a None template matches both domestic and international trips.
            if (_autoPresetFlightRouting != TravelRouting.NotSet)
            {
               return _autoPresetFlightRouting.GetDescription();
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
      public Guid? AutoPresetRouteGroupID   { get { return _autoPresetRouteGroupID; }      set { ChangeProperty<Guid?>("AutoPresetRouteGroupID", ref _autoPresetRouteGroupID, value); } }


      /// <summary>
      /// Assigned directly rather than through ChangeProperty, so setting it raises no change
      /// notification and is not audited. Only AutoPresetRouteGroupID takes part in matching.
      /// </summary>
      public RouteGroup AutoPresetRouteGroup { get { return _autoPresetRouteGroup; } set { _autoPresetRouteGroup = value; } }

      [AuditTrail]
      public string AutoPresetOriginCountry { get { return _autoPresetOriginCountry; } set { ChangeProperty<string>("AutoPresetOriginCountry", ref _autoPresetOriginCountry, value); } }

      /// <summary>
      /// Ties into the legacy code which references the AutoPresetOriginCountry
      /// property for permissions purposes.  Don't make any changes to the
      /// groups or permissions related to this property.  It is intentionally
      /// different and will allow us to know when we need to deal with 
      /// permissions.
      /// </summary>
      public string AutoPresetOriginCountrySelection
      {
         get
         {
            if (!string.IsNullOrEmpty(_autoPresetOriginCountry))
            {
               return _autoPresetOriginCountry;
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
      public string AutoPresetDestinationCountry { get { return _autoPresetDestinationCountry; } set { ChangeProperty<string>("AutoPresetDestinationCountry", ref _autoPresetDestinationCountry, value); } }

      /// <summary>
      /// Ties into the legacy code which references the 
      /// AutoPresetDestinationCountry property for permissions purposes.  Don't
      /// make any changes to the groups or permissions related to this property.
      /// It is intentionally different and will allow us to know when we need to   
      /// deal with permissions.
      /// </summary>
      public string AutoPresetDestinationCountrySelection
      {
         get
         {
            if (!string.IsNullOrEmpty(_autoPresetDestinationCountry))
            {
               return _autoPresetDestinationCountry;
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
      public string AutoPresetOriginAirport { get { return _autoPresetOriginAirport; } set { ChangeProperty<string>("AutoPresetOriginAirport", ref _autoPresetOriginAirport, value); } }

      /// <summary>
      /// Ties into the legacy code which references the AutoPresetOriginAirport
      /// property for permissions purposes.  Don't make any changes to the
      /// groups or permissions related to this property.  It is intentionally
      /// different and will allow us to know when we need to deal with 
      /// permissions.
      /// </summary>
      public string AutoPresetOriginAirportSelection
      {
         get
         {
            if (!string.IsNullOrEmpty(_autoPresetOriginAirport))
            {
               return _autoPresetOriginAirport;
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
      public string AutoPresetDestinationAirport { get { return _autoPresetDestinationAirport; } set { ChangeProperty<string>("AutoPresetDestinationAirport", ref _autoPresetDestinationAirport, value); } }

      /// <summary>
      /// Ties into the legacy code which references the AutoPresetDestinationAirport property for permissions
      /// purposes.  Don't make any changes to the groups or permissions related to this property.  It is 
      /// intentionally different and will allow us to know when we need to deal with permissions.
      /// </summary>
      public string AutoPresetDestinationAirportSelection
      {
         get
         {
            if (!string.IsNullOrEmpty(_autoPresetDestinationAirport))
            {
               return _autoPresetDestinationAirport;
            }

            return "*** ANY ***";
         }
      }

      [AuditTrail]
      public PaymentType DefaultPaymentType { get { return _defaultPaymentType; } set { ChangeProperty<PaymentType>("DefaultPaymentType", ref _defaultPaymentType, value); } }

      [AuditTrail]
      public bool IsBagRestrictionEnabled { get { return _isBagRestrictionEnabled; } set { ChangeProperty<bool>("IsBagRestrictionEnabled", ref _isBagRestrictionEnabled, value); } }

      [AuditTrail]
      public int MaximumBags { get { return _maximumBags; } set { ChangeProperty<int>("MaximumBags", ref _maximumBags, value); } }

      [AuditTrail]
      public int MaximumBagWeight { get { return _maximumBagWeight; } set { ChangeProperty<int>("MaximumBagWeight", ref _maximumBagWeight, value); } }

      [AuditTrail]
      public AncillaryTicketCharges AncillaryTicketCharges { get { return _ancillaryTicketCharges; } set { _ancillaryTicketCharges = value; } }

      [AuditTrail]
      public AncillaryBagCharges AncillaryBagCharges { get { return _ancillaryBagCharges; } set { _ancillaryBagCharges = value; } }

      [AuditTrail]
      public AncillarySeatCharges AncillarySeatCharges { get { return _ancillarySeatCharges; } set { _ancillarySeatCharges = value; } }

      [AuditTrail]
      public AncillaryMiscellaneousCharges AncillaryMiscellaneousCharges { get { return _ancillaryMiscellaneousCharges; } set { _ancillaryMiscellaneousCharges = value; } }
      #endregion

      #region Public Methods
      public override string ToString()
      {
         // Uses CarrierSelection so a blank carrier prints as the ANY marker.
         return $"Carrier: {CarrierSelection}, Template: {TemplateName}";
      }
      #endregion
   }
}
