/*
 * Keeps a process-wide, in-memory store of reference data lists in static fields, such as
 * airports, carriers, currencies, health-check rules and security rules, and exposes each list
 * through a static property. Every caller therefore reads and writes the same lists, and no
 * instance holds data of its own. The class loads nothing itself: lists arrive through the
 * property setters, and a caller may set IsCacheInitialized to mark the whole store as ready.
 * Initialize is the one routine that wipes the store, by swapping in empty lists and clearing the
 * flag; the constructor and Reset both run it. IsCacheListInitialized maps an entity type to its
 * list and reports whether that list holds items, or answers true outright while the flag is set.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// CacheInfo Class for handling common infromation about the cache
    /// </summary>
    [System.Serializable]
    public class CacheInfo
    {
        #region Private properties

        /// <summary>
        /// Static state lives once per AppDomain, not per instance. Because serialization of a
        /// [Serializable] type only carries instance fields, a serialized CacheInfo holds none of
        /// this data.
        /// </summary>
        private static bool _isCacheInitialized;

        /// <summary>
        /// The static fields stay null until a CacheInfo is constructed or Reset is called;
        /// IsCacheListInitialized tolerates that null state.
        /// </summary>
        private static AircraftSeatTypes _aircraftSeatTypes;
        /// <summary>
        /// Within this class each collection below is only created, replaced, returned or asked for
        /// its Count, and its items are never read here. Each field holds the collection type for
        /// one kind of reference record, and that type's name is the plural of the entity type that
        /// IsCacheListInitialized tests against, for example Airports and Airport.
        /// </summary>
        private static AircraftSeatStatuses _aircraftSeatStatuses;
        private static AircraftBlockedSeatStatuses _aircraftBlockedSeatStatuses;
        private static AircraftBodyTemplates _aircraftBodyTemplates;
        private static AircraftTypes _aircraftTypes;
        private static AircraftTails _aircraftTails;
        private static AircraftConfigurations _aircraftConfigurations;
        private static Airports _airports;
        private static AncillaryTemplates _ancillaryTemplates;
        private static AnnouncementTypes _announcementTypes;
        private static BagTypes _bagTypes;
        private static BlacklistTravelDocs _blacklistTravelDocs;
        private static Carriers _carriers;
        private static Countries _countries;
        private static CrewMemberSecurityRules _crewMemberSecurityRules;
        private static Currencies _currencies;
        private static Customers _customers;
        private static DelayCodes _delayCodes;
        private static EmployeeSecurityRules _employeeSecurityRules;
        private static HealthCheckAttestationResponses _healthCheckAttestationResponses;
        private static HealthCheckRules _healthCheckRules;
        private static HealthCheckVaccinationExemptions _healthCheckVaccinationExemptions;
        private static HealthCheckVaccines _healthCheckVaccines;
        /// <summary>
        /// Field order has no meaning. Nothing in this class walks the fields in sequence, and
        /// Initialize assigns each one independently of the others.
        /// </summary>
        private static InterlineCarrierMappings _interlineCarrierMappings;
        private static IrregularOperationActions _irregularOperationActions;
        private static Locales _locales;
        private static MasterCrewMemberSecurityRules _masterCrewMemberSecurityRules;
        private static OfacCodes _ofacCodes;
        private static OverflightRoutings _overflightRoutings;
        private static PassengerSecurityRules _passengerSecurityRules;
        private static PassengerTravelCategories _passengerTravelCategories;
        private static PaymentGateways _paymentGateways;
        private static ProfilingRules _profilingRules;
        private static ProfilingRuleTitles _profilingRuleTitles;
        private static TravelDocumentSecurityResponses _travelDocumentSecurityResponses;
        private static SecurityRuleCommunicationConfigs _securityRuleCommunicationConfigs;
        private static SsrCategories _ssrCategories;
        private static SsrCodes _ssrCodes;
        private static States _states;
        private static Taxes _taxes;
        private static TicketingOptions _ticketingOptions;
        private static TourOperators _tourOperators;
        private static TravelDocumentTypes _travelDocumentTypes;
        private static UserCategories _userCategories;
        private static VettingSecurityResponses _vettingSecurityResponses;
        #endregion

        #region Public properties
        /// <summary>
        /// Marks the whole cache as loaded. While true, IsCacheListInitialized returns true without
        /// looking at any list. Initialize and Reset set it back to false.
        /// </summary>
        public static bool IsCacheInitialized { get { return _isCacheInitialized; } set { _isCacheInitialized = value; } }

        /// <summary>
        /// Each list property reads or replaces one static field that is shared by every caller in
        /// the process. A setter swaps the whole list reference and accepts null.
        /// </summary>
        public static AircraftSeatTypes AircraftSeatTypes { get { return _aircraftSeatTypes; } set { _aircraftSeatTypes = value; } }
        /// <summary>
        /// The getters return the stored reference itself rather than a copy. Whatever is done to a
        /// list obtained here therefore acts on the one shared list that every other caller and
        /// IsCacheListInitialized see.
        /// </summary>
        public static AircraftSeatStatuses AircraftSeatStatuses { get { return _aircraftSeatStatuses; } set { _aircraftSeatStatuses = value; } }
        public static AircraftBlockedSeatStatuses AircraftBlockedSeatStatuses { get { return _aircraftBlockedSeatStatuses; } set { _aircraftBlockedSeatStatuses = value; } }
        public static AircraftBodyTemplates AircraftBodyTemplates { get { return _aircraftBodyTemplates; } set { _aircraftBodyTemplates = value; } }
        public static AircraftTypes AircraftTypes { get { return _aircraftTypes; } set { _aircraftTypes = value; } }
        public static AircraftTails AircraftTails { get { return _aircraftTails; } set { _aircraftTails = value; } }
        public static AircraftConfigurations AircraftConfigurations { get { return _aircraftConfigurations; } set { _aircraftConfigurations = value; } }
        /// <summary>
        /// Assigning through a setter takes effect at once for every caller in the process, and it
        /// does not touch IsCacheInitialized. A caller that fills lists one by one and wants the
        /// flag set has to set it separately.
        /// </summary>
        public static Airports Airports { get { return _airports; } set { _airports = value; } }
        public static AncillaryTemplates AncillaryTemplates { get { return _ancillaryTemplates; } set { _ancillaryTemplates = value; } }
        public static AnnouncementTypes AnnouncementTypes { get { return _announcementTypes; } set { _announcementTypes = value; } }
        public static BagTypes BagTypes { get { return _bagTypes; } set { _bagTypes = value; } }
        public static BlacklistTravelDocs BlacklistTravelDocs { get { return _blacklistTravelDocs; } set { _blacklistTravelDocs = value; } }
        public static Carriers Carriers { get { return _carriers; } set { _carriers = value; } }
        public static Countries Countries { get { return _countries; } set { _countries = value; } }
        public static CrewMemberSecurityRules CrewMemberSecurityRules { get { return _crewMemberSecurityRules; } set { _crewMemberSecurityRules = value; } }
        public static Currencies Currencies { get { return _currencies; } set { _currencies = value; } }
        public static Customers Customers { get { return _customers; } set { _customers = value; } }
        public static DelayCodes DelayCodes { get { return _delayCodes; } set { _delayCodes = value; } }
        public static EmployeeSecurityRules EmployeeSecurityRules { get { return _employeeSecurityRules; } set { _employeeSecurityRules = value; } }
        public static HealthCheckAttestationResponses HealthCheckAttestationResponses { get { return _healthCheckAttestationResponses; } set { _healthCheckAttestationResponses = value; } }
        public static HealthCheckRules HealthCheckRules { get { return _healthCheckRules; } set { _healthCheckRules = value; } }
        public static HealthCheckVaccinationExemptions HealthCheckVaccinationExemptions { get { return _healthCheckVaccinationExemptions; } set { _healthCheckVaccinationExemptions = value; } }
        public static HealthCheckVaccines HealthCheckVaccines { get { return _healthCheckVaccines; } set { _healthCheckVaccines = value; } }
        public static InterlineCarrierMappings InterlineCarrierMappings { get { return _interlineCarrierMappings; } set { _interlineCarrierMappings = value; } }
        public static IrregularOperationActions IrregularOperationActions { get { return _irregularOperationActions; } set { _irregularOperationActions = value; } }
        public static Locales Locales { get { return _locales; } set { _locales = value; } }
        public static MasterCrewMemberSecurityRules MasterCrewMemberSecurityRules { get { return _masterCrewMemberSecurityRules; } set { _masterCrewMemberSecurityRules = value; } }
        public static OfacCodes OfacCodes { get { return _ofacCodes; } set { _ofacCodes = value; } }
        public static OverflightRoutings OverflightRoutings { get { return _overflightRoutings; } set { _overflightRoutings = value; } }
        public static PassengerSecurityRules PassengerSecurityRules { get { return _passengerSecurityRules; } set { _passengerSecurityRules = value; } }
        public static PassengerTravelCategories PassengerTravelCategories { get { return _passengerTravelCategories; } set { _passengerTravelCategories = value; } }
        public static PaymentGateways PaymentGateways { get { return _paymentGateways; } set { _paymentGateways = value; } }
        public static ProfilingRules ProfilingRules { get { return _profilingRules; } set { _profilingRules = value; } }
        public static ProfilingRuleTitles ProfilingRuleTitles { get { return _profilingRuleTitles; } set { _profilingRuleTitles = value; } }
        public static TravelDocumentSecurityResponses TravelDocumentSecurityResponses { get { return _travelDocumentSecurityResponses; } set { _travelDocumentSecurityResponses = value; } }
        public static SecurityRuleCommunicationConfigs SecurityRuleCommunicationConfigs { get { return _securityRuleCommunicationConfigs; } set { _securityRuleCommunicationConfigs = value; } }
        public static SsrCategories SsrCategories { get { return _ssrCategories; } set { _ssrCategories = value; } }
        public static SsrCodes SsrCodes { get { return _ssrCodes; } set { _ssrCodes = value; } }
        public static States States { get { return _states; } set { _states = value; } }
        public static Taxes Taxes { get { return _taxes; } set { _taxes = value; } }
        public static TicketingOptions TicketingOptions { get { return _ticketingOptions; } set { _ticketingOptions = value; } }
        public static TourOperators TourOperators { get { return _tourOperators; } set { _tourOperators = value; } }
        public static TravelDocumentTypes TravelDocumentTypes { get { return _travelDocumentTypes; } set { _travelDocumentTypes = value; } }
        public static UserCategories UserCategories { get { return _userCategories; } set { _userCategories = value; } }
        /// <summary>
        /// The property names repeat their type names. Inside this class a bare name such as
        /// Airports can therefore refer to either the property or the type, and the compiler picks
        /// whichever the context calls for.
        /// </summary>
        public static VettingSecurityResponses VettingSecurityResponses { get { return _vettingSecurityResponses; } set { _vettingSecurityResponses = value; } }
        #endregion

        #region Constructors

        /// <summary>
        /// CacheInfo Constructor
        /// </summary>
        public CacheInfo()
        {
            // Constructing any instance wipes all shared lists and clears the flag for the whole
            // process. Creating a CacheInfo after data has been loaded discards that data for
            // every caller, and the new instance carries no fields of its own to compensate.
            Initialize();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Replaces every shared list with a new empty one and clears the flag. Existing references
        /// held by callers keep pointing at the old lists, so they will not see data loaded
        /// afterwards and will not be emptied by this call.
        /// </summary>
        private static void Initialize()
        {
            // Cleared first so IsCacheListInitialized falls back to the per-list counts, which are
            // all zero once the lists below are replaced.
            _isCacheInitialized = false;

            // After this block no list field is null. Until a setter assigns null, the null tests
            // in IsCacheListInitialized always pass, and each answer rests on the list's Count
            // alone.
            _aircraftSeatTypes = new AircraftSeatTypes();
            _aircraftSeatStatuses = new AircraftSeatStatuses();
            _aircraftBlockedSeatStatuses = new AircraftBlockedSeatStatuses();
            _aircraftBodyTemplates = new AircraftBodyTemplates();
            _aircraftTypes = new AircraftTypes();
            _aircraftTails = new AircraftTails();
            _aircraftConfigurations = new AircraftConfigurations();
            _airports = new Airports();
            _ancillaryTemplates = new AncillaryTemplates();
            _announcementTypes = new AnnouncementTypes();
            _bagTypes = new BagTypes();
            _blacklistTravelDocs = new BlacklistTravelDocs();
            _carriers = new Carriers();
            _countries = new Countries();
            _crewMemberSecurityRules = new CrewMemberSecurityRules();
            _currencies = new Currencies();
            _customers = new Customers();
            _delayCodes = new DelayCodes();
            _employeeSecurityRules = new EmployeeSecurityRules();
            _healthCheckAttestationResponses = new HealthCheckAttestationResponses();
            _healthCheckRules = new HealthCheckRules();
            _healthCheckVaccinationExemptions = new HealthCheckVaccinationExemptions();
            _healthCheckVaccines = new HealthCheckVaccines();
            // Each assignment writes a separate field and reads none. Moving a line within this
            // block changes nothing, but leaving a field out would keep whatever list it last
            // held.
            _interlineCarrierMappings = new InterlineCarrierMappings();
            _irregularOperationActions = new IrregularOperationActions();
            _locales = new Locales();
            _masterCrewMemberSecurityRules = new MasterCrewMemberSecurityRules();
            _ofacCodes = new OfacCodes();
            _overflightRoutings = new OverflightRoutings();
            _passengerSecurityRules = new PassengerSecurityRules();
            _passengerTravelCategories = new PassengerTravelCategories();
            _paymentGateways = new PaymentGateways();
            _profilingRules = new ProfilingRules();
            _profilingRuleTitles = new ProfilingRuleTitles();
            _travelDocumentSecurityResponses = new TravelDocumentSecurityResponses();
            _securityRuleCommunicationConfigs = new SecurityRuleCommunicationConfigs();
            _ssrCategories = new SsrCategories();
            _ssrCodes = new SsrCodes();
            _states = new States();
            _taxes = new Taxes();
            _ticketingOptions = new TicketingOptions();
            _tourOperators = new TourOperators();
            _travelDocumentTypes = new TravelDocumentTypes();
            _userCategories = new UserCategories();
            // With this last assignment, each of the 45 list fields declared above holds a fresh
            // empty list. IsCacheListInitialized then returns false for every type it has a branch
            // for, until a setter supplies a list with items or the flag is set.
            _vettingSecurityResponses = new VettingSecurityResponses();
        }
        /// <summary>
        /// Public entry point for wiping the shared cache. It has the same effect as constructing a
        /// new CacheInfo, without needing an instance.
        /// </summary>
        public static void Reset()
        {
            // Like the constructor, this leaves IsCacheInitialized false. A caller that relies on
            // the flag must set it true again after refilling the lists, or IsCacheListInitialized
            // will judge each list by its own Count.
            Initialize();
        }

        /// <summary>
        /// Reports whether the shared list for TEntity holds data. A true IsCacheInitialized
        /// answers true for every TEntity, including types with no branch below. Otherwise a list
        /// counts as loaded only when it is non-null and has at least one item, so a list that was
        /// loaded but came back empty reads as not loaded. A TEntity with no branch returns false.
        /// </summary>
        public static bool IsCacheListInitialized<TEntity>() where TEntity : BaseObject
        {
            // Matching compares exact Type objects. A class derived from one of the listed entity
            // types therefore does not match its base type's branch and reaches the final return
            // false, even when the base type's list is full.
            var type = typeof(TEntity);
            // This flag is checked before any list, so once a caller sets it true the per-list
            // counts are never consulted until Initialize clears it again.
            if (_isCacheInitialized) return true;
            // The null test matters because every public setter accepts null, and the later Count
            // access would throw on a null list.
            if (type == typeof(AircraftSeatType)) return _aircraftSeatTypes != null && _aircraftSeatTypes.Count > 0;
            // Each branch pairs one entity type with one collection field. Because the types are
            // compared for equality, at most one branch can match, so the order of the branches
            // never changes a result.
            if (type == typeof(AircraftSeatStatus)) return _aircraftSeatStatuses != null && _aircraftSeatStatuses.Count > 0;
            if (type == typeof(AircraftBlockedSeatStatus)) return _aircraftBlockedSeatStatuses != null && _aircraftBlockedSeatStatuses.Count > 0;
            if (type == typeof(AircraftBodyTemplate)) return _aircraftBodyTemplates != null && _aircraftBodyTemplates.Count > 0;
            if (type == typeof(AircraftType)) return _aircraftTypes != null && _aircraftTypes.Count > 0;
            if (type == typeof(AircraftTail)) return _aircraftTails != null && _aircraftTails.Count > 0;
            // Traced example: with the flag false and _airports still the empty list left by
            // Initialize, this returns false. Once Airports is assigned a list with two airports
            // in it, Count is 2 and the same call returns true.
            if (type == typeof(Airport)) return _airports != null && _airports.Count > 0;
            if (type == typeof(AncillaryTemplate)) return _ancillaryTemplates != null && _ancillaryTemplates.Count > 0;
            if (type == typeof(AnnouncementType)) return _announcementTypes != null && _announcementTypes.Count > 0;
            if (type == typeof(BagType)) return _bagTypes != null && _bagTypes.Count > 0;
            if (type == typeof(BlacklistTravelDoc)) return _blacklistTravelDocs != null && _blacklistTravelDocs.Count > 0;
            if (type == typeof(Carrier)) return _carriers != null && _carriers.Count > 0;
            if (type == typeof(Country)) return _countries != null && _countries.Count > 0;
            if (type == typeof(CrewMemberSecurityRule)) return _crewMemberSecurityRules != null && _crewMemberSecurityRules.Count > 0;
            if (type == typeof(Currency)) return _currencies != null && _currencies.Count > 0;
            // Traced example: with IsCacheInitialized set true and Customers set to null,
            // IsCacheListInitialized<Customer>() returns true before ever reaching this line. With
            // the flag false, the same state stops at the null test here and returns false without
            // touching Count.
            if (type == typeof(Customer)) return _customers != null && _customers.Count > 0;
            if (type == typeof(DelayCode)) return _delayCodes != null && _delayCodes.Count > 0;
            if (type == typeof(EmployeeSecurityRule)) return _employeeSecurityRules != null && _employeeSecurityRules.Count > 0;
            if (type == typeof(HealthCheckAttestationResponse)) return _healthCheckAttestationResponses != null && _healthCheckAttestationResponses.Count > 0;
            if (type == typeof(HealthCheckRule)) return _healthCheckRules != null && _healthCheckRules.Count > 0;
            if (type == typeof(HealthCheckVaccinationExemption)) return _healthCheckVaccinationExemptions != null && _healthCheckVaccinationExemptions.Count > 0;
            if (type == typeof(HealthCheckVaccine)) return _healthCheckVaccines != null && _healthCheckVaccines.Count > 0;
            if (type == typeof(InterlineCarrierMapping)) return _interlineCarrierMappings != null && _interlineCarrierMappings.Count > 0;
            if (type == typeof(IrregularOperationAction)) return _irregularOperationActions != null && _irregularOperationActions.Count > 0;
            if (type == typeof(MasterCrewMemberSecurityRule)) return _masterCrewMemberSecurityRules != null && _masterCrewMemberSecurityRules.Count > 0;
            if (type == typeof(OfacCode)) return _ofacCodes != null && _ofacCodes.Count > 0;
            if (type == typeof(OverflightRouting)) return _overflightRoutings != null && _overflightRoutings.Count > 0;
            // A list that was loaded but came back with no items is indistinguishable here from
            // one never loaded. A caller using this answer to decide whether to load may reload
            // such a list on every call.
            if (type == typeof(PassengerSecurityRule)) return _passengerSecurityRules != null && _passengerSecurityRules.Count > 0;
            if (type == typeof(PassengerTravelCategory)) return _passengerTravelCategories != null && _passengerTravelCategories.Count > 0;
            if (type == typeof(PaymentGateway)) return _paymentGateways != null && _paymentGateways.Count > 0;
            if (type == typeof(ProfilingRule)) return _profilingRules != null && _profilingRules.Count > 0;
            if (type == typeof(ProfilingRuleTitle)) return _profilingRuleTitles != null && _profilingRuleTitles.Count > 0;
            if (type == typeof(SecurityRuleCommunicationConfig)) return _securityRuleCommunicationConfigs != null && _securityRuleCommunicationConfigs.Count > 0;
            if (type == typeof(SsrCategory)) return _ssrCategories != null && _ssrCategories.Count > 0;
            if (type == typeof(SsrCode)) return _ssrCodes != null && _ssrCodes.Count > 0;
            if (type == typeof(State)) return _states != null && _states.Count > 0;
            if (type == typeof(Tax)) return _taxes != null && _taxes.Count > 0;
            if (type == typeof(TicketingOption)) return _ticketingOptions != null && _ticketingOptions.Count > 0;
            if (type == typeof(TourOperator)) return _tourOperators != null && _tourOperators.Count > 0;
            if (type == typeof(TravelDocumentType)) return _travelDocumentTypes != null && _travelDocumentTypes.Count > 0;
            // This branch sits after TravelDocumentType although its field is declared earlier.
            // Its position only decides how many comparisons run before the match, not the answer.
            if (type == typeof(TravelDocumentSecurityResponse)) return _travelDocumentSecurityResponses != null && _travelDocumentSecurityResponses.Count > 0;
            // This is the last branch. A call for VettingSecurityResponse, or for any type with no
            // branch, runs every earlier comparison in sequence before returning.
            if (type == typeof(VettingSecurityResponse)) return _vettingSecurityResponses != null && _vettingSecurityResponses.Count > 0;
            // Reached by any BaseObject type that has no branch above while the flag is false.
            return false;
        }

        #endregion

    }
}
