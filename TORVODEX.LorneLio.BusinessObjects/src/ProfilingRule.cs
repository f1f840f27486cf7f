/*
 * A profiling rule pairs a route filter (carrier, origin and destination country entities, origin
 * and destination airports) with a warning and a threat threshold and a set of checks. Each check
 * is an on/off flag with a signed score and, for some, a limit such as a count, days or months.
 * The constructor enables every check, giving the suspicious checks -10 and the employee and
 * frequent-flyer checks +10. Setters route through ChangeProperty from BaseObject. Copy clones
 * only the thresholds and check settings, and IsDirty also reports changes in the attached titles
 * list.
 */
using System;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects;

[Serializable()]
public class ProfilingRule : BaseObject
{
    #region FIELDS
    /// <summary>
    /// Guid.Empty until a stored rule's ID is assigned; Copy does not carry it over, so a copy
    /// starts with Guid.Empty again.
    /// </summary>
    private Guid _id;
    /// <summary>
    /// The five route filter fields default to empty, which the matching Selection properties show
    /// as "*** ANY ***"; Copy leaves them at these defaults.
    /// </summary>
    private string _carrierCode;
    private string _originCountryEntity;
    private string _destinationCountryEntity;
    private string _originAirport;
    private string _destinationAirport;
    /// <summary>
    /// Thresholds are signed Int16 like the scores, and the defaults put threat (-70) below warning
    /// (-50); as arithmetic, five suspicious checks at the default -10 add up to -50, the default
    /// warning value.
    /// </summary>
    private Int16 _warningThresholdScore;
    private Int16 _threatThresholdScore;

    /// <summary>
    /// Each check is a flag plus its score held in separate fields, so a disabled check keeps its
    /// score until that is changed.
    /// </summary>
    private bool _nameRule;
    private Int16 _nameRuleScore;

    private bool _dobRule;
    private Int16 _dobRuleScore;

    private bool _oneWayRule;
    private Int16 _oneWayRuleScore;

    private bool _segmentsNoRule;
    private Int16 _segmentsNoRuleScore;
    /// <summary>
    /// Byte limit for the segments check, 0 to 255, default 4.
    /// </summary>
    private byte _segmentsNoRuleMax;

    private bool _nationalityRule;
    private Int16 _nationalityRuleScore;

    private bool _residenceRule;
    private Int16 _residenceRuleScore;

    private bool _ticketDoiRule;
    private Int16 _ticketDoiRuleScore;
    /// <summary>
    /// Day count for the ticket DOI check, held as a byte (0 to 255), default 3.
    /// </summary>
    private byte _ticketDoiRuleDays;

    private bool _ticketPoiRule;
    private Int16 _ticketPoiRuleScore;

    private bool _ticketPaymentRule;
    private Int16 _ticketPaymentRuleScore;

    private bool _bagsNoRule;
    private Int16 _bagsNoRuleScore;
    /// <summary>
    /// Min and max are stored independently by their own setters; defaults are 1 and 4.
    /// </summary>
    private byte _bagsNoRuleMin;
    private byte _bagsNoRuleMax;
    
    private bool _classRule;
    private Int16 _classRuleScore;
    
    private bool _travelDocExpiryRule;
    private Int16 _travelDocExpiryRuleScore;
    /// <summary>
    /// Month count for the travel document expiry check, a byte, default 6.
    /// </summary>
    private byte _travelDocExpiryRuleMonths;
    
    /// <summary>
    /// Employee and frequent-flyer are the only checks with positive default scores (+10), so they
    /// pull a summed score upward.
    /// </summary>
    private bool _employeeRule;
    private Int16 _employeeRuleScore;
    
    private bool _freqFlyerRule;
    private Int16 _freqFlyerRuleScore;
    
    /// <summary>
    /// Titles list attached to the rule; null until assigned, and it is not set through
    /// ChangeProperty.
    /// </summary>
    private ProfilingRuleTitles _profilingRuleTitles = null;
    #endregion FIELDS

    #region CONSTRUCTOR
    /// <summary>
    /// Defaults enable all fourteen checks and leave every route filter empty, which the Selection
    /// properties show as any route.
    /// </summary>
    public ProfilingRule()
    {
        // set defaults 
        _id = Guid.Empty;
        _carrierCode = string.Empty;
        _originCountryEntity = string.Empty;
        _destinationCountryEntity = string.Empty;
        _originAirport = string.Empty;
        _destinationAirport = string.Empty;
        _warningThresholdScore = -50;
        _threatThresholdScore = -70;

        _nameRule = true;
        _nameRuleScore = -10;

        _dobRule = true;
        _dobRuleScore = -10;

        _oneWayRule = true;
        _oneWayRuleScore = -10;

        _segmentsNoRule = true;
        _segmentsNoRuleScore = -10;
        _segmentsNoRuleMax = 4;

        _nationalityRule = true;
        _nationalityRuleScore = -10;

        _residenceRule = true;
        _residenceRuleScore = -10;

        _ticketDoiRule = true;
        _ticketDoiRuleScore = -10;
        _ticketDoiRuleDays = 3;

        _ticketPoiRule = true;
        _ticketPoiRuleScore = -10;

        _ticketPaymentRule = true;
        _ticketPaymentRuleScore = -10;

        _bagsNoRule = true;
        _bagsNoRuleScore = -10;
        _bagsNoRuleMin = 1;
        _bagsNoRuleMax = 4;

        _classRule = true;
        _classRuleScore = -10;
        
        _travelDocExpiryRule = true;
        _travelDocExpiryRuleScore = -10;
        _travelDocExpiryRuleMonths = 6;
        
        _employeeRule = true;
        _employeeRuleScore = 10;
        
        _freqFlyerRule = true;
        _freqFlyerRuleScore = 10;
        
        // Null here; IsDirty handles a rule that never gets a titles list.
        _profilingRuleTitles = null;
    }
    #endregion CONSTRUCTOR

    #region PROPERTIES

    /// <summary>
    /// Set through ChangeProperty like the settings, but without the AuditTrail attribute.
    /// </summary>
    public Guid ID
    {
        get { return _id; }
        set { ChangeProperty("ID", ref _id, value); }
    }

    /// <summary>
    /// AuditTrail marks this and every setting below; ID, the Selection properties and
    /// ProfilingRuleTitles lack it.
    /// </summary>
    [AuditTrail()]
    public string CarrierCode
    {
        get { return _carrierCode; }
        // The value passes through FormatString with true and 3 before ChangeProperty stores it,
        // so the stored code can differ from what was assigned; the airports use the same
        // arguments and the country entities use 15.
        set { ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
    }

    /// <summary>
    /// Display form of the carrier filter: null or empty shows "*** ANY ***" instead, and ToString
    /// uses it; the four other Selection properties follow the same rule.
    /// </summary>
    public string CarrierSelection
    {
        get
        {
            if (!string.IsNullOrEmpty(_carrierCode))
            {
                return _carrierCode;
            }
            return "*** ANY ***";
        }
    }

    [AuditTrail()]
    public string OriginCountryEntity
    {
        get { return _originCountryEntity; }
        set { ChangeProperty("OriginCountryEntity", ref _originCountryEntity, FormatString(value, true, 15)); }
    }

    /// <summary>
    /// Same placeholder rule as CarrierSelection, applied to the origin country entity.
    /// </summary>
    public string OriginCountryEntitySelection
    {
        get
        {
            if (!string.IsNullOrEmpty(_originCountryEntity))
            {
                return _originCountryEntity;
            }
            return "*** ANY ***";
        }
    }

    [AuditTrail()]
    public string DestinationCountryEntity
    {
        get { return _destinationCountryEntity; }
        set { ChangeProperty("DestinationCountryEntity", ref _destinationCountryEntity, FormatString(value, true, 15)); }
    }

    public string DestinationCountryEntitySelection
    {
        get
        {
            if (!string.IsNullOrEmpty(_destinationCountryEntity))
            {
                return _destinationCountryEntity;
            }
            return "*** ANY ***";
        }
    }

    [AuditTrail()]
    public string OriginAirport
    {
        get { return _originAirport; }
        set { ChangeProperty("OriginAirport", ref _originAirport, FormatString(value, true, 3)); }
    }

    public string OriginAirportSelection
    {
        get
        {
            if (!string.IsNullOrEmpty(_originAirport))
            {
                return _originAirport;
            }
            return "*** ANY ***";
        }
    }

    [AuditTrail()]
    public string DestinationAirport
    {
        get { return _destinationAirport; }
        set { ChangeProperty("DestinationAirport", ref _destinationAirport, FormatString(value, true, 3)); }
    }

    public string DestinationAirportSelection
    {
        get
        {
            if (!string.IsNullOrEmpty(_destinationAirport))
            {
                return _destinationAirport;
            }
            return "*** ANY ***";
        }
    }

    [AuditTrail()]
    public Int16 WarningThresholdScore
    {
        get { return _warningThresholdScore; }
        set { ChangeProperty("WarningThresholdScore", ref _warningThresholdScore, value); }
    }

    [AuditTrail()]
    public Int16 ThreatThresholdScore
    {
        get { return _threatThresholdScore; }
        set { ChangeProperty("ThreatThresholdScore", ref _threatThresholdScore, value); }
    }

    [AuditTrail()]
    public bool NameRule
    {
        get { return _nameRule; }
        set { ChangeProperty("NameRule", ref _nameRule, value); }
    }

    [AuditTrail()]
    public Int16 NameRuleScore
    {
        get { return _nameRuleScore; }
        set { ChangeProperty("NameRuleScore", ref _nameRuleScore, value); }
    }

    [AuditTrail()]
    public bool DobRule
    {
        get { return _dobRule; }
        set { ChangeProperty("DobRule", ref _dobRule, value); }
    }

    [AuditTrail()]
    public Int16 DobRuleScore
    {
        get { return _dobRuleScore; }
        set { ChangeProperty("DobRuleScore", ref _dobRuleScore, value); }
    }

    [AuditTrail()]
    public bool OneWayRule
    {
        get { return _oneWayRule; }
        set { ChangeProperty("OneWayRule", ref _oneWayRule, value); }
    }

    [AuditTrail()]
    public Int16 OneWayRuleScore
    {
        get { return _oneWayRuleScore; }
        set { ChangeProperty("OneWayRuleScore", ref _oneWayRuleScore, value); }
    }

    [AuditTrail()]
    public bool SegmentsNoRule
    {
        get { return _segmentsNoRule; }
        set { ChangeProperty("SegmentsNoRule", ref _segmentsNoRule, value); }
    }

    [AuditTrail()]
    public Int16 SegmentsNoRuleScore
    {
        get { return _segmentsNoRuleScore; }
        set { ChangeProperty("SegmentsNoRuleScore", ref _segmentsNoRuleScore, value); }
    }

    [AuditTrail()]
    public byte SegmentsNoRuleMax
    {
        get { return _segmentsNoRuleMax; }
        set { ChangeProperty("SegmentsNoRuleMax", ref _segmentsNoRuleMax, value); }
    }

    [AuditTrail()]
    public bool NationalityRule
    {
        get { return _nationalityRule; }
        set { ChangeProperty("NationalityRule", ref _nationalityRule, value); }
    }

    [AuditTrail()]
    public Int16 NationalityRuleScore
    {
        get { return _nationalityRuleScore; }
        set { ChangeProperty("NationalityRuleScore", ref _nationalityRuleScore, value); }
    }

    [AuditTrail()]
    public bool ResidenceRule
    {
        get { return _residenceRule; }
        set { ChangeProperty("ResidenceRule", ref _residenceRule, value); }
    }

    [AuditTrail()]
    public Int16 ResidenceRuleScore
    {
        get { return _residenceRuleScore; }
        set { ChangeProperty("ResidenceRuleScore", ref _residenceRuleScore, value); }
    }

    [AuditTrail()]
    public bool TicketDoiRule
    {
        get { return _ticketDoiRule; }
        set { ChangeProperty("TicketDoiRule", ref _ticketDoiRule, value); }
    }

    [AuditTrail()]
    public Int16 TicketDoiRuleScore
    {
        get { return _ticketDoiRuleScore; }
        set { ChangeProperty("TicketDoiRuleScore", ref _ticketDoiRuleScore, value); }
    }

    [AuditTrail()]
    public byte TicketDoiRuleDays
    {
        get { return _ticketDoiRuleDays; }
        set { ChangeProperty("TicketDoiRuleDays", ref _ticketDoiRuleDays, value); }
    }

    [AuditTrail()]
    public bool TicketPoiRule
    {
        get { return _ticketPoiRule; }
        set { ChangeProperty("TicketPoiRule", ref _ticketPoiRule, value); }
    }

    [AuditTrail()]
    public Int16 TicketPoiRuleScore
    {
        get { return _ticketPoiRuleScore; }
        set { ChangeProperty("TicketPoiRuleScore", ref _ticketPoiRuleScore, value); }
    }

    [AuditTrail()]
    public bool TicketPaymentRule
    {
        get { return _ticketPaymentRule; }
        set { ChangeProperty("TicketPaymentRule", ref _ticketPaymentRule, value); }
    }

    [AuditTrail()]
    public Int16 TicketPaymentRuleScore
    {
        get { return _ticketPaymentRuleScore; }
        set { ChangeProperty("TicketPaymentRuleScore", ref _ticketPaymentRuleScore, value); }
    }

    [AuditTrail()]
    public bool BagsNoRule
    {
        get { return _bagsNoRule; }
        set { ChangeProperty("BagsNoRule", ref _bagsNoRule, value); }
    }

    [AuditTrail()]
    public Int16 BagsNoRuleScore
    {
        get { return _bagsNoRuleScore; }
        set { ChangeProperty("BagsNoRuleScore", ref _bagsNoRuleScore, value); }
    }

    [AuditTrail()]
    public byte BagsNoRuleMin
    {
        get { return _bagsNoRuleMin; }
        set { ChangeProperty("BagsNoRuleMin", ref _bagsNoRuleMin, value); }
    }

    [AuditTrail()]
    public byte BagsNoRuleMax
    {
        get { return _bagsNoRuleMax; }
        set { ChangeProperty("BagsNoRuleMax", ref _bagsNoRuleMax, value); }
    }
    
    [AuditTrail()]
    public bool ClassRule
    {
        get { return _classRule; }
        set { ChangeProperty("ClassRule", ref _classRule, value); }
    }

    [AuditTrail()]
    public Int16 ClassRuleScore
    {
        get { return _classRuleScore; }
        set { ChangeProperty("ClassRuleScore", ref _classRuleScore, value); }
    }
    
    [AuditTrail()]
    public bool TravelDocExpiryRule
    {
        get { return _travelDocExpiryRule; }
        set { ChangeProperty("TravelDocExpiryRule", ref _travelDocExpiryRule, value); }
    }

    [AuditTrail()]
    public Int16 TravelDocExpiryRuleScore
    {
        get { return _travelDocExpiryRuleScore; }
        set { ChangeProperty("TravelDocExpiryRuleScore", ref _travelDocExpiryRuleScore, value); }
    }

    [AuditTrail()]
    public byte TravelDocExpiryRuleMonths
    {
        get { return _travelDocExpiryRuleMonths; }
        set { ChangeProperty("TravelDocExpiryRuleMonths", ref _travelDocExpiryRuleMonths, value); }
    }
    
    [AuditTrail()]
    public bool EmployeeRule
    {
        get { return _employeeRule; }
        set { ChangeProperty("EmployeeRule", ref _employeeRule, value); }
    }

    [AuditTrail()]
    public Int16 EmployeeRuleScore
    {
        get { return _employeeRuleScore; }
        set { ChangeProperty("EmployeeRuleScore", ref _employeeRuleScore, value); }
    }
    
    [AuditTrail()]
    public bool FreqFlyerRule
    {
        get { return _freqFlyerRule; }
        set { ChangeProperty("FreqFlyerRule", ref _freqFlyerRule, value); }
    }

    [AuditTrail()]
    public Int16 FreqFlyerRuleScore
    {
        get { return _freqFlyerRuleScore; }
        set { ChangeProperty("FreqFlyerRuleScore", ref _freqFlyerRuleScore, value); }
    }

    /// <summary>
    /// Details of rule titles.
    /// </summary>
    public ProfilingRuleTitles ProfilingRuleTitles
    {
        get { return _profilingRuleTitles; }
        // Assigned directly, without ChangeProperty, so replacing the list is not itself seen by
        // the base change handling; IsDirty asks the list instead.
        set {_profilingRuleTitles = value; }
    }
    #endregion PROPERTIES

    #region METHODS
    /// <summary>
    /// Built from the Selection properties, so an unfiltered part of the route prints as "*** ANY
    /// ***"; a rule with only a carrier set shows its code followed by the placeholder four times.
    /// </summary>
    public override string ToString()
    {
        return string.Format("Carrier: {0}, Origin Country: {1}, Destination Country: {2}, Origin Airport: {3}, Destination Airport: {4}",
            CarrierSelection, OriginCountryEntitySelection, DestinationCountryEntitySelection, OriginAirportSelection, DestinationAirportSelection);
    }

    #region INTERNAL METHODS
    /// <summary>
    /// Make a copy of the rule settings of this instance
    /// </summary>
    public ProfilingRule Copy()
    {
        // Builds a new rule from the thresholds and check settings only: ID and the five route
        // filters keep constructor defaults (Guid.Empty, and empty text that shows as any) and
        // have to be set separately when the copy needs them. The titles list is assigned by
        // reference, so the copy and this rule share one list and a title edited through either
        // shows in both.
        return new ProfilingRule
        {
            WarningThresholdScore = this.WarningThresholdScore,
            ThreatThresholdScore = this.ThreatThresholdScore,
            
            NameRule = this.NameRule,
            NameRuleScore = this.NameRuleScore,

            DobRule = this.DobRule,
            DobRuleScore = this.DobRuleScore,

            OneWayRule = this.OneWayRule,
            OneWayRuleScore = this.OneWayRuleScore,

            SegmentsNoRule = this.SegmentsNoRule,
            SegmentsNoRuleScore = this.SegmentsNoRuleScore,
            SegmentsNoRuleMax = this.SegmentsNoRuleMax,

            NationalityRule = this.NationalityRule,
            NationalityRuleScore = this.NationalityRuleScore,

            ResidenceRule = this.ResidenceRule,
            ResidenceRuleScore = this.ResidenceRuleScore,

            TicketDoiRule = this.TicketDoiRule,
            TicketDoiRuleScore = this.TicketDoiRuleScore,
            TicketDoiRuleDays = this.TicketDoiRuleDays,
            TicketPoiRule = this.TicketPoiRule,
            TicketPoiRuleScore = this.TicketPoiRuleScore,

            TicketPaymentRule = this.TicketPaymentRule,
            TicketPaymentRuleScore = this.TicketPaymentRuleScore,

            BagsNoRule = this.BagsNoRule,
            BagsNoRuleScore = this.BagsNoRuleScore,
            BagsNoRuleMin = this.BagsNoRuleMin,
            BagsNoRuleMax = this.BagsNoRuleMax,
            
            ClassRule = this.ClassRule,
            ClassRuleScore = this.ClassRuleScore,
            
            TravelDocExpiryRule = this.TravelDocExpiryRule,
            TravelDocExpiryRuleScore = this.TravelDocExpiryRuleScore,
            TravelDocExpiryRuleMonths = this.TravelDocExpiryRuleMonths,
            
            EmployeeRule = this.EmployeeRule,
            EmployeeRuleScore = this.EmployeeRuleScore,
            
            FreqFlyerRule = this.FreqFlyerRule,
            FreqFlyerRuleScore = this.FreqFlyerRuleScore,
            
            ProfilingRuleTitles = this.ProfilingRuleTitles
        };
    }

    /// <summary>
    /// A rule counts as changed when its own properties changed or, if a titles list is attached,
    /// any title in it did; the ProfilingRuleTitles type's own IsDirty checks each title.
    /// </summary>
    public override bool IsDirty
    {
        // A null list is treated as unchanged, so a rule without titles uses the base flag alone.
        get { return ProfilingRuleTitles != null ? base.IsDirty || ProfilingRuleTitles.IsDirty : base.IsDirty; }
        // The setter only writes the base flag, so setting false leaves the titles alone and the
        // getter can still return true while a title stays dirty.
        set { base.IsDirty = value; }
    }
    #endregion INTERNAL METHODS
    #endregion METHODS
}
