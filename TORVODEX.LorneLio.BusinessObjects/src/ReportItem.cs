/*
 * Carries everything one report needs: title, filter caption and text, creation timestamps,
 * branding, and carrier and airport details. It also holds one list per kind of report data, such
 * as flights, passengers, bags, watchlist results, vouchers and ancillary charges. The
 * parameterless constructor creates every list empty, so report code can add to or read any list
 * without a null check unless a setter has assigned null. The other constructors chain to it
 * first, so those defaults always apply before the title or text is set.
 */
using TORVODEX.LorneLio.DTOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class ReportItem
    {
        private string _reportTitle;
        private string _reportFilterCaption;
        private string _reportText;
        private string _reportCreatedBy;
        /// <summary>
        /// Stays null when there is no current user or the user has no time zone.
        /// </summary>
        private System.Nullable<DateTime> _reportCreatedTimestampUser;
        private System.Nullable<DateTime> _reportCreatedTimestampUTC;
        /// <summary>
        /// No constructor sets this, so it is null until assigned.
        /// </summary>
        private string _culture;
        /// <summary>
        /// Null by default. A report without a logo must handle null here.
        /// </summary>
        private byte[] _logo;
        private string _carrierCode;
        private string _carrierName;
        private string _airportCode;
        private string _airportName;
        private FlightReportList _flights;
        private CrewMemberReportList _crewMembers;
        private PassengerReportList _passengers;
        private WeightDistributionReportList _weightDistribution;
        private WatchlistFileReportList _watchlistFiles;
        private WatchlistVettingTransactionReportList _watchlistVettingTransactions;
        private WatchlistMatchReportList _watchlistMatches;
        private GatePassReportList _gatePasses;
        private SeatReportList _seats;
        private BagReportList _bags;
        private BagContainerReportList _bagContainers;
        private AircraftLoadReportList _aircraftLoads;
        private BagReconciliationReportList _bagReconciliations;
        private FlightVoucherReportList _flightVouchers;
        private PassengerVoucherReportList _passengerVouchers;
        private PassengerAncillaryTransactionReportList _passengerAncillaryTransactions;
        private PassengerAncillaryChargeReportList _passengerAncillaryCharges;
        private PassengerAncillaryWaivedChargeReportList _passengerAncillaryWaivedCharges;
        private PassengerAncillaryChargeCategoryReportList _passengerAncillaryChargeCategories;
        private PassengerAncillaryPaymentReportList _passengerAncillaryPayments;
        private PassengerAncillaryTaxReportList _passengerAncillaryTaxes;
        private AnnouncementReportList _announcements;

        public ReportItem()
        {
            _reportTitle = string.Empty;
            _reportFilterCaption = string.Empty;
            _reportText = string.Empty;

            // The user-local time is only computed when ContextHelper.User and its TimeZone are
            // both present. Otherwise ReportCreatedBy and ReportCreatedTimestampUser both stay
            // null.
            if (ContextHelper.User != null && ContextHelper.User.TimeZone != null)
            {
                _reportCreatedBy = string.Empty;
                // UTC now is converted into the user's time zone, giving the creation time as the
                // user sees it.
                _reportCreatedTimestampUser = TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Utc), ContextHelper.User.TimeZone);
            }

            // This is a second read of the clock, so the UTC and user-local timestamps can differ
            // slightly.
            _reportCreatedTimestampUTC = DateTime.UtcNow;
            _logo = null;
            _carrierCode = string.Empty;
            _carrierName = string.Empty;
            _airportCode = string.Empty;
            _airportName = string.Empty;
            _flights = new FlightReportList();
            _crewMembers = new CrewMemberReportList();
            _passengers = new PassengerReportList();
            _weightDistribution = new WeightDistributionReportList();
            _watchlistFiles = new WatchlistFileReportList();
            _watchlistVettingTransactions = new WatchlistVettingTransactionReportList();
            _watchlistMatches = new WatchlistMatchReportList();
            _gatePasses = new GatePassReportList();
            _seats = new SeatReportList();
            _bags = new BagReportList();
            _bagContainers = new BagContainerReportList();
            _aircraftLoads = new AircraftLoadReportList();
            _bagReconciliations = new BagReconciliationReportList();
            _flightVouchers = new FlightVoucherReportList();
            _passengerVouchers = new PassengerVoucherReportList();
            _passengerAncillaryTransactions = new PassengerAncillaryTransactionReportList();
            _passengerAncillaryCharges = new PassengerAncillaryChargeReportList();
            _passengerAncillaryWaivedCharges = new PassengerAncillaryWaivedChargeReportList();
            _passengerAncillaryChargeCategories = new PassengerAncillaryChargeCategoryReportList();
            _passengerAncillaryPayments = new PassengerAncillaryPaymentReportList();
            _passengerAncillaryTaxes = new PassengerAncillaryTaxReportList();
            _announcements = new AnnouncementReportList();
        }

        /// <summary>
        /// this() runs first and creates every list, then the title replaces the empty default.
        /// </summary>
        public ReportItem(string reportTitle)
            : this()
        {
            _reportTitle = reportTitle;
            _reportFilterCaption = string.Empty;
            _reportText = string.Empty;
        }

        /// <summary>
        /// As with the title-only overload, this() runs first. Here the text is also kept rather
        /// than left empty.
        /// </summary>
        public ReportItem(string reportTitle, string reportText)
            : this()
        {
            _reportTitle = reportTitle;
            _reportFilterCaption = string.Empty;
            _reportText = reportText;
        }

        public string ReportTitle
        {
            get { return _reportTitle; }
            set { _reportTitle = value; }
        }

        public string ReportFilterCaption
        {
            get { return _reportFilterCaption; }
            set { _reportFilterCaption = value; }
        }

        public string ReportText
        {
            get { return _reportText; }
            set { _reportText = value; }
        }

        /// <summary>
        /// Read-only. It holds either an empty string or null depending on whether the user branch
        /// ran, and nothing else in this class sets it.
        /// </summary>
        public string ReportCreatedBy
        {
            get { return _reportCreatedBy; }
        }

        public System.Nullable<DateTime> ReportCreatedTimestampUser
        {
            get { return _reportCreatedTimestampUser; }
        }

        /// <summary>
        /// Always set by the constructor and has no setter, so it is never null.
        /// </summary>
        public System.Nullable<DateTime> ReportCreatedTimestampUTC
        {
            get { return _reportCreatedTimestampUTC; }
        }

        public string Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public byte[] Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public string CarrierName
        {
            get { return _carrierName; }
            set { _carrierName = value; }
        }

        public string AirportCode
        {
            get { return _airportCode; }
            set { _airportCode = value; }
        }

        public string AirportName
        {
            get { return _airportName; }
            set { _airportName = value; }
        }

        /// <summary>
        /// This and the list properties below replace the whole list when set. Assigning null
        /// removes the empty default that the constructor provided.
        /// </summary>
        public FlightReportList Flights
        {
            get { return _flights; }
            set { _flights = value; }
        }

        public CrewMemberReportList CrewMembers
        {
            get { return _crewMembers; }
            set { _crewMembers = value; }
        }

        /// <summary>
        /// A PassengerReportList, so callers can use its filters and weight and bag totals on the
        /// report's passengers.
        /// </summary>
        public PassengerReportList Passengers
        {
            get { return _passengers; }
            set { _passengers = value; }
        }

        public WeightDistributionReportList WeightDistribution
        {
            get { return _weightDistribution; }
            set { _weightDistribution = value; }
        }

        public WatchlistFileReportList WatchlistFiles
        {
            get { return _watchlistFiles; }
            set { _watchlistFiles = value; }
        }

        public WatchlistVettingTransactionReportList WatchlistVettingTransactions
        {
            get { return _watchlistVettingTransactions; }
            set { _watchlistVettingTransactions = value; }
        }

        public WatchlistMatchReportList WatchlistMatches
        {
            get { return _watchlistMatches; }
            set { _watchlistMatches = value; }
        }

        public GatePassReportList GatePasses
        {
            get { return _gatePasses; }
            set { _gatePasses = value; }
        }

        public SeatReportList Seats
        {
            get { return _seats; }
            set { _seats = value; }
        }

        /// <summary>
        /// Holds BagReportList rows, the same type that Passengers.SetBags takes to attach bags to
        /// their owners.
        /// </summary>
        public BagReportList Bags
        {
            get { return _bags; }
            set { _bags = value; }
        }

        public BagContainerReportList BagContainers
        {
            get { return _bagContainers; }
            set { _bagContainers = value; }
        }

        public AircraftLoadReportList AircraftLoads
        {
            get { return _aircraftLoads; }
            set { _aircraftLoads = value; }
        }

        public BagReconciliationReportList BagReconciliations
        {
            get { return _bagReconciliations; }
            set { _bagReconciliations = value; }
        }

        public FlightVoucherReportList FlightVouchers
        {
            get { return _flightVouchers; }
            set { _flightVouchers = value; }
        }

        public PassengerVoucherReportList PassengerVouchers
        {
            get { return _passengerVouchers; }
            set { _passengerVouchers = value; }
        }

        public PassengerAncillaryTransactionReportList PassengerAncillaryTransactions
        {
            get { return _passengerAncillaryTransactions; }
            set { _passengerAncillaryTransactions = value; }
        }

        public PassengerAncillaryChargeReportList PassengerAncillaryCharges
        {
            get { return _passengerAncillaryCharges; }
            set { _passengerAncillaryCharges = value; }
        }


        public PassengerAncillaryWaivedChargeReportList PassengerAncillaryWaivedCharges
        {
            get { return _passengerAncillaryWaivedCharges; }
            set { _passengerAncillaryWaivedCharges = value; }
        }

        public PassengerAncillaryChargeCategoryReportList PassengerAncillaryChargeCategories
        {
            get { return _passengerAncillaryChargeCategories; }
            set { _passengerAncillaryChargeCategories = value; }
        }

        public PassengerAncillaryPaymentReportList PassengerAncillaryPayments
        {
            get { return _passengerAncillaryPayments; }
            set { _passengerAncillaryPayments = value; }
        }

        public PassengerAncillaryTaxReportList PassengerAncillaryTaxes
        {
            get { return _passengerAncillaryTaxes; }
            set { _passengerAncillaryTaxes = value; }
        }

        public AnnouncementReportList Announcements
        {
            get { return _announcements; }
            set { _announcements = value; }
        }

    }
}
