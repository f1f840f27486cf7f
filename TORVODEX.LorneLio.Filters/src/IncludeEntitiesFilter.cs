/*
 * Lists, as one bool per entity kind, which sets of data a request asks to include, plus a
 * separate ForceRefresh switch. The flags are plain bool rather than bool?, so each is always
 * either on or off. Nine of them start as true through property initializers and the rest start as
 * false. A new instance therefore already asks for airports, carriers, carrier settings, routes,
 * and the health check, profiling and security sets.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters {
	public class IncludeEntitiesFilter {
		[DataMember]
		public bool Agreements { get; set; }
		/// <summary>
		/// Starts true from its initializer, unlike most flags here, so a caller that wants no
		/// airports must set it to false.
		/// </summary>
		[DataMember]
		public bool Airports { get; set; } = true;
		[DataMember]
		public bool AircraftTypes { get; set; }
		[DataMember]
		public bool AircraftTails { get; set; }
		[DataMember]
		public bool AircraftCabinZoneBreakdown { get; set; }
		[DataMember]
		public bool AircraftLoads { get; set; }
		[DataMember]
		public bool AircraftLoadBreakdown { get; set; }
		[DataMember]
		public bool AircraftConfigurations { get; set; }
		[DataMember]
		public bool AircraftSeatingCharts { get; set; }
		[DataMember]
		public bool Ancillaries { get; set; }
		[DataMember]
		public bool AncillaryTemplates { get; set; }
		[DataMember]
		public bool AncillaryTemplateCharges { get; set; }
		[DataMember]
		public bool ApiInterfaces { get; set; }
		[DataMember]
		public bool ApiInterfaceActions { get; set; }
		[DataMember]
		public bool Bags { get; set; }
		[DataMember]
		public bool BagContainers { get; set; }
		[DataMember]
		public bool BagContainerLoadBreakdown { get; set; }
		[DataMember]
		public bool BagReconciliation { get; set; }
		[DataMember]
		public bool BagReconciliationExceptionReports { get; set; }
		[DataMember]
		public bool BagLoadBreakdownConsolidated { get; set; }
		[DataMember]
		public bool BagLoadBreakdownDetailed { get; set; }
		[DataMember]
		public bool BagTracking { get; set; }
		[DataMember]
		public bool BagTypes { get; set; }
		[DataMember]
		public bool Biometrics { get; set; }
		[DataMember]
		public bool BlockedSeats { get; set; }
		[DataMember]
		public bool BsmConfigs { get; set; }
		[DataMember]
		public bool CancelledFlights { get; set; }
		[DataMember]
		public bool CarrierSites { get; set; }
		/// <summary>
		/// Starts true, as Carriers below does; to leave out both carrier sets, set both flags to
		/// false.
		/// </summary>
		[DataMember]
		public bool CarrierSettings { get; set; } = true;
		[DataMember]
		public bool Carriers { get; set; } = true;
		[DataMember]
		public bool CheckInDetails { get; set; }
		[DataMember]
		public bool Companies { get; set; }
		[DataMember]
		public bool ConnectingPassengers { get; set; }
		[DataMember]
		public bool Countries { get; set; }
		[DataMember]
		public bool CrewMembers { get; set; }
		[DataMember]
		public bool Customers { get; set; }
		/// <summary>
		/// DatabaseConnectionIDs and DatabaseConnections are separate flags, and setting one does
		/// not set the other.
		/// </summary>
		[DataMember]
		public bool DatabaseConnectionIDs { get; set; }
		[DataMember]
		public bool DatabaseConnections { get; set; }
		[DataMember]
		public bool Deployments { get; set; }
		[DataMember]
		public bool Documents { get; set; }
		[DataMember]
		public bool FlightDelays { get; set; }
		[DataMember]
		public bool FlightExceptionReport { get; set; }
		[DataMember]
		public bool FlightRemarks { get; set; }
		[DataMember]
		public bool FlightSegmentAnnouncements { get; set; }
		[DataMember]
		public bool FlightVouchers { get; set; }
		[DataMember]
		public bool Flights { get; set; }
		[DataMember]
		public bool GatePasses { get; set; }
		/// <summary>
		/// HealthCheckRules and HealthCheckTransactions both start true, so each must be set to
		/// false on its own to drop that set.
		/// </summary>
		[DataMember]
		public bool HealthCheckRules { get; set; } = true;
		[DataMember]
		public bool HealthCheckTransactions { get; set; } = true;
		[DataMember]
		public bool IataMessageConfigs { get; set; }
		[DataMember]
		public bool Kiosks { get; set; }
		[DataMember]
		public bool Logos { get; set; }
		[DataMember]
		public bool OfacCodes { get; set; }
		[DataMember]
		public bool Passengers { get; set; }
		[DataMember]
		public bool PassengerTravelCategories { get; set; }
		[DataMember]
		public bool PaymentGateways { get; set; }
		[DataMember]
		public bool PnrFlights { get; set; }
		[DataMember]
		public bool PostalCodes { get; set; }
		/// <summary>
		/// Starts true, so profiling rules are asked for unless a caller sets this to false.
		/// </summary>
		[DataMember]
		public bool ProfilingRules { get; set; } = true;
		[DataMember]
		public bool ReportConfigs { get; set; }
		[DataMember]
		public bool Reservations { get; set; }
		[DataMember]
		public bool ReservationFlightDetails { get; set; }
		[DataMember]
		public bool ReservationTickets { get; set; }
		[DataMember]
		public bool RouteGroups { get; set; }
		/// <summary>
		/// Starts true, while RouteGroups just above keeps the false default, so a new instance
		/// asks for routes but not for route groups.
		/// </summary>
		[DataMember]
		public bool Routes { get; set; } = true;
		[DataMember]
		public bool SBDs { get; set; }
		/// <summary>
		/// SecurityRules and SecurityTransactions both start true and are the last two
		/// true-by-default flags in the class.
		/// </summary>
		[DataMember]
		public bool SecurityRules { get; set; } = true;
		[DataMember]
		public bool SecurityTransactions { get; set; } = true;
		[DataMember]
		public bool States { get; set; }
		[DataMember]
		public bool Taxes { get; set; }
		/// <summary>
		/// TokenIDs and Tokens are independent flags, each false by default.
		/// </summary>
		[DataMember]
		public bool TokenIDs { get; set; }
		[DataMember]
		public bool Tokens { get; set; }
		[DataMember]
		public bool TourOperators { get; set; }
		[DataMember]
		public bool TravelDocTypes { get; set; }
		[DataMember]
		public bool TravelDocVerification { get; set; }
		[DataMember]
		public bool TriggersLog { get; set; }
		[DataMember]
		public bool Users { get; set; }
		[DataMember]
		public bool UserCategories { get; set; }
		[DataMember]
		public bool UserRestrictions { get; set; }
		[DataMember]
		public bool UserHomeAirports { get; set; }
		[DataMember]
		public bool UserAirportCodes { get; set; }
		[DataMember]
		public bool UserCarrierCodes { get; set; }
		[DataMember]
		public bool UserTourOperatorCodes { get; set; }
		[DataMember]
		public bool Vouchers { get; set; }
		[DataMember]
		public bool WeightDistribution { get; set; }
		[DataMember]
		public bool Workflows { get; set; }
		[DataMember]
		public bool WorkflowActions { get; set; }
		[DataMember]
		public bool WorkflowSteps { get; set; }
		[DataMember]
		public bool WorkflowTriggers { get; set; }
		/// <summary>
		/// ForceRefresh is a false-by-default switch separate from the entity flags, and nothing in
		/// this class ties it to any of them.
		/// </summary>
		[DataMember]
		public bool ForceRefresh { get; set; }
	}
}
