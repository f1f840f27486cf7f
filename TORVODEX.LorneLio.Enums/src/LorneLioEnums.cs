/*
 * Declares the named number sets used for passenger manifest import and export, message kinds,
 * payments, peripherals, reports, supervisor overrides, record locks and settings keys. Every
 * member has an explicit value, so a number that is stored or sent keeps its meaning only while
 * these values stay fixed. Display labels come from the EnumDescription and EnumIgnore attributes
 * in TORVODEX.Shared.Enums, and a description's text can differ from its member name. Enums marked
 * Flags give each member one bit, so values are combined with bitwise OR and tested with AND.
 * default(T) is always the member whose value is 0, which is NotSet or None in many enums here but
 * a real choice in others, such as Add or Csv.
 */
using TORVODEX.Shared.Enums;
using System;

namespace TORVODEX.LorneLio.Enums
{
    /// <summary>
    /// Values are set explicitly, so adding an export type does not shift the others. The jump from
    /// 4 to 10 separates the LorneLio templates from other templates. Changing a number
    /// changes the meaning of any value already stored or compared as a number.
    /// </summary>
    public enum PassengerManifestExportType
    {
        /// <summary>
        /// Zero is the value of any field of this type that was never assigned, so such a field
        /// reads as NotSet. NotSet carries EnumIgnore rather than a description.
        /// </summary>
        [EnumIgnore]                                                NotSet = 0,

        /// <summary>
        /// Each template revision has its own number from 1 to 3, so a stored 2 still names rev.2
        /// after more revisions are added.
        /// </summary>
        [EnumDescription("LorneLio Template (rev.1)")]        LorneLioRev1 = 1,
        [EnumDescription("LorneLio Template (rev.2)")]        LorneLioRev2 = 2,
        [EnumDescription("LorneLio Template (rev.3)")]        LorneLioRev3 = 3,
        /// <summary>
        /// The CSV variant takes 4, the next number after the template revisions, inside the same
        /// low range.
        /// </summary>
        [EnumDescription("LorneLio CSV (rev.1)")]             LorneLioCsvRev1 = 4,

        [EnumDescription("Secure Transit Template")]                SecureTransit = 10,
        /// <summary>
        /// CheckTSA is 11 here but 17 in PassengerManifestImportType, so casting the number from
        /// one enum to the other does not give the matching member. Cast 11 to the import enum and
        /// you get TuraserXls.
        /// </summary>
        [EnumDescription("CheckTSA Template")]                      CheckTSA = 11
    }

    /// <summary>
    /// Result codes for a manifest import. None is 0 and is also the default, so an error field
    /// that was never set reads as no error, and a value other than None selects one of the listed
    /// failures.
    /// </summary>
    public enum PassengerManifestImportError
    {
        // ReSharper disable ArrangeBlankLineAfterEnumValue
        None = 0,
        /// <summary>
        /// System is 1. It is the first failure code and is kept apart from None, so comparing a
        /// value with None tells success from every failure member.
        /// </summary>
        System = 1,
        InvalidFormat = 2,
        FlightNotFound = 3,
        IncompletePnl = 4,
        DuplicatePnl = 5,
        MissingPnl = 6,
        PnlImportClosed = 7,
        AdlImportClosed = 8
        // ReSharper restore ArrangeBlankLineAfterEnumValue
    }

    /// <summary>
    /// Import source formats are numbered in bands: file formats from 1 to 25, API JSON feeds from
    /// 70 to 72, IATA ADL at 90 and Hajj text at 100. The gaps let a member join a band without
    /// moving any value already stored.
    /// </summary>
    public enum PassengerManifestImportType
    {
        /// <summary>
        /// NotSet is 0, the default, and carries EnumIgnore instead of a description like the other
        /// members.
        /// </summary>
        [EnumIgnore]                                                NotSet = 0,

        [EnumDescription("Employee List (xlx)")]                    EmployeeListXls = 1,
        [EnumDescription("LorneLio (xls)")]                   LorneLioXls = 2,
        [EnumDescription("XAEL (csv)")]                             XAEL = 3,
        [EnumDescription("Apple Vacations (txt)")]                  AppleVacationsTxt = 4,
        [EnumDescription("TAMS (xls)")]                             TAMS = 5,
        /// <summary>
        /// IataPnl (6) sits among the file formats, but IataAdl stands alone at 90. A range check
        /// on the number therefore never groups the two IATA members together.
        /// </summary>
        [EnumDescription("IATA PNL")]                               IataPnl = 6,
        [EnumDescription("Direct Air (xls)")]                       DirectAirXls = 7,
        [EnumDescription("Funjet (csv)")]                           FunjetCsv = 8,
        [EnumDescription("Radixx (xls)")]                           RadixxXls = 9,
        [EnumDescription("Vacation Hawaii (xls)")]                  VacationHawaiiXls = 10,
        [EnumDescription("Turaser (xls)")]                          TuraserXls = 11,
        [EnumDescription("Travel Leaders (xls)")]                   TravelLeadersXls = 12,
        [EnumDescription("Global Elite (csv)")]                     GlobalEliteCsv = 13,
        [EnumDescription("Secure Data Transfer")]                   SecureDataTransfer = 14,
        [EnumDescription("AKAL Security Guards (xls)")]             AKALSecurityGuards = 15,
        [EnumDescription("AKAL Security Deportees (xls)")]          AKALSecurityDeportees = 16,
        [EnumDescription("CheckTSA (xls)")]                         CheckTSA = 17,
        [EnumDescription("UK e-Borders (xls)")]                     UKeBorders = 18,
        [EnumDescription("ECASA (txt)")]                            ECASA = 19,
        [EnumDescription("Swift Air (xls)")]                        SwiftAirXls = 20,
        [EnumDescription("Vacation Express (csv)")]                 VacationExpressCsv = 21,
        [EnumDescription("Sharon Tours (xls)")]                     SharonToursXls = 22,
        [EnumDescription("Havana Air (csv)")]                       HavanaAirCsv = 23,
        [EnumDescription("Softvoyage (csv)")]                       SoftvoyageCsv = 24,
        [EnumDescription("Sunwing Vacations (csv)")]                SunwingVacationsCsv = 25,

        /// <summary>
        /// With the current members, a test such as value &gt;= 70 &amp;&amp; value &lt; 90 matches
        /// exactly the three JSON feeds, 70, 71 and 72.
        /// </summary>
        [EnumDescription("LorneLio API (json)")]              LorneLioApiJson = 70,
        [EnumDescription("Sunwing API (json)")]                     SunwingApiJson = 71,
        [EnumDescription("InteliSys API (json)")]                   InteliSysApiJson = 72,

        [EnumDescription("IATA ADL")]                               IataAdl = 90,

        /// <summary>
        /// HajjTxt is the highest value, at 100.
        /// </summary>
        [EnumDescription("Hajj (txt)")]                             HajjTxt = 100
    }

    /// <summary>
    /// There is no NotSet member. Add is 0, so a field that was never assigned behaves as Add
    /// rather than as "unset".
    /// </summary>
    public enum PassengerManifestUpdateType
    {
        Add = 0,
        AddChange = 1,
        AddChangeDeleteWithImportStatus = 2,
        AddChangeDeleteWithoutImportStatus = 3,
        /// <summary>
        /// APIS takes 4 and comes after the four add, change and delete modes as a fifth mode.
        /// </summary>
        APIS = 4
    }

    /// <summary>
    /// NotSet is 0 and is the default. The other members run 1 to 9 with no gaps, and EMBARK and
    /// MANIFEST are used as they stand.
    /// </summary>
    public enum PassengerRecordReferenceType
    {
        NotSet = 0,
        UID = 1,
        ExternalID = 2,
        ExternalReservationID = 3,
        BookingNo = 4,
        PnrNameDOB = 5,
        PnlNameDOB = 6,
        NameDOB = 7,
        EMBARK = 8,
        MANIFEST = 9
    }

    /// <summary>
    /// The uint base type lets members use all 32 bits. Members fill bits 0 to 24 (0x00000001
    /// through 0x01000000), so the next free bit is 0x02000000. A licence set is an OR of bits:
    /// LorneLio | IATA = 0x2 | 0x4 = 0x6.
    /// </summary>
    [Flags]
    public enum PassengerManifestLicenseFlags : uint
    {
        // ReSharper disable ArrangeBlankLineAfterEnumValue
        None = 0x00000000,
        /// <summary>
        /// FtpImport has its own bit, 0, next to the per-format bits, so it can be granted or left
        /// out apart from any format.
        /// </summary>
        FtpImport = 0x00000001,
        LorneLio = 0x00000002,
        IATA = 0x00000004,
        AppleVacations = 0x00000008,
        Funjet = 0x00000010,
        Radixx = 0x00000020,
        VacationHawaii = 0x00000040,
        DirectAir = 0x00000080,
        Turaser = 0x00000100,
        TravelLeaders = 0x00000200,
        GlobalElite = 0x00000400,
        SecureDataTransfer = 0x00000800,
        AKALSecurityGuards = 0x00001000,
        AKALSecurityDeportees = 0x00002000,
        CheckTSA = 0x00004000,
        UKeBorders = 0x00008000,
        ECASA = 0x00010000,
        SwiftAir = 0x00020000,
        VacationExpress = 0x00040000,
        SharonTours = 0x00080000,
        HavanaAir = 0x00100000,
        TAMS = 0x00200000,
        XAEL = 0x00400000,
        Softvoyage = 0x00800000,
        /// <summary>
        /// SunwingVacations takes bit 24, the highest bit used. Checking one licence is (flags
        /// &amp; SunwingVacations) != 0.
        /// </summary>
        SunwingVacations = 0x01000000,
        // ReSharper restore ArrangeBlankLineAfterEnumValue
    }

    /// <summary>
    /// The base type is a plain int, so bits 0 to 30 give positive values. Records at 0x40000000 is
    /// bit 30, and the only bit left, 0x80000000, would make the value negative. Filters combine:
    /// Active | CheckedIn = 0x2 | 0x10 = 0x12 (18).
    /// </summary>
    [Flags]
    public enum PassengerManifestFilter
    {
        // ReSharper disable ArrangeBlankLineAfterEnumValue
        [EnumIgnore]	None = 0x00000000,

        Party = 0x00000001,
        Active = 0x00000002,
        /// <summary>
        /// Each state has a separate Not- bit instead of one shared bit, so a filter can ask for
        /// the state, its opposite, both or neither. Nothing in the enum stops both bits of a pair
        /// from being set at once.
        /// </summary>
        ClearedToCheckIn = 0x00000004,
        NotClearedToCheckIn = 0x00000008,
        CheckedIn = 0x00000010,
        NotCheckedIn = 0x00000020,
        ClearedToBoard = 0x00000040,
        NotClearedToBoard = 0x00000080,
        OnBoard = 0x00000100,
        NotOnBoard = 0x00000200,
        VerifiedDocs = 0x00000400,
        NotVerifiedDocs = 0x00000800,
        Local = 0x00001000,
        Transit = 0x00002000,
        Transfer = 0x00004000,
        /// <summary>
        /// GoShows, NoShows and NoShowsWithTickets are three separate bits, so setting NoShows does
        /// not set NoShowsWithTickets, and the reverse also holds.
        /// </summary>
        GoShows = 0x00008000,
        NoShows = 0x00010000,
        NoShowsWithTickets = 0x00020000,
        Selectee = 0x00040000,
        /// <summary>
        /// Dependents, DependentsWithParent and DependentsWithNoParent are separate bits (0x80000,
        /// 0x100000, 0x200000), so a test on one of them ignores the other two.
        /// </summary>
        Dependents = 0x00080000,
        DependentsWithParent = 0x00100000,
        DependentsWithNoParent = 0x00200000,
        WheelchairSSRs = 0x00400000,
        UnpaidAncillaries = 0x00800000,
        /// <summary>
        /// The four health-check bits are bits 24 to 27. All of them can be tested at once with the
        /// mask 0x0F000000.
        /// </summary>
        RequireHealthCheck = 0x01000000,
        RequireHealthCheckVerification = 0x02000000,
        RequireHealthCheckAttestation = 0x04000000,
        RequireHealthCheckVaccination = 0x08000000,
        // ReSharper restore ArrangeBlankLineAfterEnumValue
        AllPassengers = 0x10000000,
        /// <summary>
        /// AllPassengers (0x10000000), Processed and Records use bits 28 to 30, above every
        /// passenger-state bit. Masking with 0x0FFFFFFF keeps the state bits and clears these
        /// three.
        /// </summary>
        Processed = 0x20000000,
        Records = 0x40000000
    }

    /// <summary>
    /// Each description here is a colour name, LightGreen, Yellow or Red, rather than a text label.
    /// NotSet is 0 and carries EnumIgnore.
    /// </summary>
    public enum PassengerScreenStatus
    {
        [EnumIgnore]	                        NotSet = 0,

        [EnumDescription("LightGreen")]         Regular = 1,
        [EnumDescription("Yellow")]             Secondary = 2,
        [EnumDescription("Red")]                Denied = 3
    }

    /// <summary>
    /// Unlike most NotSet members in this file, this NotSet has an empty description instead of
    /// EnumIgnore. Cip and Combined, at 6 and 7, have no description.
    /// </summary>
    public enum PaxlstPersonnelType
    {
        // ReSharper disable ArrangeBlankLineAfterEnumValue
        [EnumDescription("")]                       NotSet = 0,

        [EnumDescription("Master Crew List")]       MasterCrewList = 1,
        [EnumDescription("Crew Manifest")]          CrewManifest = 2,
        [EnumDescription("Passenger Manifest")]     PassengerManifest = 3,
        [EnumDescription("Gate Pass")]              GatePass = 4,
        [EnumDescription("Employee List")]          EmployeeList = 5,
        // ReSharper restore ArrangeBlankLineAfterEnumValue
        Cip = 6,
        Combined = 7
    }

    /// <summary>
    /// Message kinds are numbered from 0 to 98 with no gaps. Blank lines group the first members,
    /// and the next new member takes 99.
    /// </summary>
    public enum PaxlstType
    {
        NotSet = 0,

        PaxRequest = 1,
        PaxChange = 2,
        PaxCancel = 3,
        PaxReduction = 4,

        FlightCloseNoBoard = 5,
        FlightCloseOnBoard = 6,
        FlightClose = 7,

        FlightCancel = 8,
        FlightChange = 9,

        GatePass = 10,

        CrewClose = 11,
        CrewRequest = 12,
        CrewPaxFlightScheduled = 13,
        CrewPaxFlightChange = 14,
        CrewCargoFlightScheduled = 15,
        CrewCargoFlightChange = 16,
        CrewPaxOverflight = 17,
        CrewCargoOverflight = 18,
        CrewDomesticPaxFlightScheduled = 19,
        CrewDomesticPaxFlightChange = 20,
        CrewDomesticCargoFlightScheduled = 21,
        CrewDomesticCargoFlightChange = 22,
        CrewCloseOnBoard = 23,

        MasterCrewListAdd = 24,
        MasterCrewListChange = 25,
        MasterCrewListDelete = 26,

        EmployeeAdd = 27,
        EmployeeChange = 28,
        EmployeeDelete = 29,

        Unsolicited = 30,
        UnsolicitedAcknowledgement = 31,

        PNR = 32,
        CUSRES = 33,
        ACKRES = 34,
        /// <summary>
        /// From 35 to 98 the members are in alphabetical order. Each keeps its number, so a new
        /// name placed among them in alphabetical order still needs the next free value, 99, or
        /// every stored value after it would change meaning.
        /// </summary>
        AcknowlegdementCrew = 35,
        AcknowlegdementCrewFlightInfo = 36,
        AcknowlegdementInteractive = 37,
        AcknowlegdementPax = 38,
        BarCodeTagReadingCrew = 39,
        BarCodeTagReadingPax = 40,
        BookingListPax = 41,
        COVID_Passenges_Cougar = 42,
        CancelFlightsNotificationPax = 43,
        CanpaxCrew = 44,
        CanpaxGroup = 45,
        CipVoucherApplication = 46,
        CmConfirmation = 47,
        DepartureQueryCrew = 48,
        DepartureQueryLoadConfirmationPax = 49,
        DepartureQueryPax = 50,
        LoadingConfirmationCrew = 51,
        MultipleFlightBookingPax = 52,
        MultipleFlightBookingPaxFlightInfo = 53,
        NoLoadListPax = 54,
        Passenger = 55,
        PassengerChangesFlightInfo = 56,
        PassengerRequestFlightInfo = 57,
        RequestCancellationResponsePassenger = 58,
        RequestCancellationResponsePassengerFlightInfo = 59,
        RequestChangesResponsePassenger = 60,
        RequestChangesResponsePassengerFlightInfo = 61,
        RequestWithCrew = 62,
        ReservationListAndRefusalReportPax = 63,
        /// <summary>
        /// S10A through S962 are used as they stand. Codes that share a prefix, such as S250, S250A
        /// and S250_XT, are each a separate value.
        /// </summary>
        S10A = 64,
        S10C = 65,
        S10D = 66,
        S132 = 67,
        S250 = 68,
        S250A = 69,
        S250B = 70,
        S250BC = 71,
        S250C = 72,
        S250CC = 73,
        S250CLOB = 74,
        S250D = 75,
        S250E = 76,
        S250EC = 77,
        S250F = 78,
        S250FC = 79,
        S250_XT = 80,
        S266CF = 81,
        S266CL = 82,
        S266CLNB = 83,
        S266CLOB = 84,
        S266XF = 85,
        S312 = 86,
        S336G = 87,
        S336H = 88,
        S336I = 89,
        S655 = 90,
        S745 = 91,
        S745CP = 92,
        S745RP = 93,
        S745XR = 94,
        S962 = 95,
        UnloadingConfirmationCrew = 96,
        UnloadingConfirmationPassenger = 97,
        /// <summary>
        /// UpdateListPax is the highest value, at 98.
        /// </summary>
        UpdateListPax = 98
    }

    /// <summary>
    /// Adult, Child and Infant have the one-letter descriptions A, C and I. NotSet is 0, the
    /// default, and carries an empty description.
    /// </summary>
    public enum PassengerType
    {
        // ReSharper disable ArrangeBlankLineAfterEnumValue
        [EnumDescription("")]       NotSet = 0,
        [EnumDescription("A")]      Adult = 1,
        [EnumDescription("C")]      Child = 2,
        [EnumDescription("I")]      Infant = 3,
        // ReSharper restore ArrangeBlankLineAfterEnumValue
    }

    /// <summary>
    /// Cash is 1 and Credit is 2. No value here is tied to PaymentCodeType except by number.
    /// </summary>
    public enum PaymentType
    {
        [EnumDescription("")]           NotSet = 0,

        [EnumDescription("Cash")]       Cash = 1,
        [EnumDescription("Credit")]     Credit = 2
    }

    /// <summary>
    /// This enum shares the numbers 1 and 2 with PaymentType, so a plain cast pairs Cash (1) with
    /// CC and Credit (2) with CA.
    /// </summary>
    public enum PaymentCodeType
    {
        [EnumDescription("")]       NotSet = 0,
        [EnumDescription("CC")]     CC = 1,
        [EnumDescription("CA")]     CA = 2
    }

    /// <summary>
    /// Gateways are numbered 1 to 16, and only 0 to 12 carry descriptions. Value 12 spells out its
    /// digits in the member name because a C# identifier cannot start with a digit.
    /// </summary>
    public enum PaymentGatewayType
    {
        [EnumDescription("")]                           NotSet = 0,

        [EnumDescription("Blue Pay")]                   BluePay = 1,
        [EnumDescription("Authorize.Net")]              AuthorizeDotNet = 2,
        [EnumDescription("Network Merchants Inc.")]     NMI = 3,
        [EnumDescription("PlugnPay")]                   PlugnPay = 4,
        [EnumDescription("Cyber Source")]               CyberSource = 5,
        [EnumDescription("First Data")]                 FirstData = 6,
        [EnumDescription("Payeezy")]                    Payeezy = 7,
        [EnumDescription("DataTrans")]                  DataTrans = 8,
        [EnumDescription("PaySafe")]                    PaySafe = 9,
        [EnumDescription("Ingenico Travel Hub")]        IngenicoTravelHub = 10,
        [EnumDescription("World Pay")]                  WorldPay = 11,
        [EnumDescription("777 Partners")]               SevenSevenSevenPartners = 12,
        Braintree = 13,
        MercadoPago = 14,
        Nexi = 15,
        Wonderful = 16
    }

    /// <summary>
    /// GENDEC is 1 here but 31 in ReportType. The two enums are numbered on their own, so a cast
    /// between them does not carry GENDEC across.
    /// </summary>
    public enum PdfReportType
    {
        [EnumIgnore]                    NotSet = 0,

        [EnumDescription("GENDEC")]     GENDEC = 1
    }

    /// <summary>
    /// The values run from 0 to 6 in order and do not match the digits in the member names. ERR5 is
    /// 4 and ERR6 is 5, so casting the number 5 from a printer reply gives ERR6. The description
    /// text holds the printer's own code.
    /// </summary>
    public enum PectabErrorCodes
    {
        [EnumDescription("No Errors.")]                                     None = 0,
        [EnumDescription("Unknown Error.")]                                 UnknownError = 1,

        [EnumDescription("ERR2: Illogical command received.")]              ERR2 = 2,
        [EnumDescription("ERR3: Incorrect data field received.")]           ERR3 = 3,
        [EnumDescription("ERR5: Unsuccessful print/encode action or printer out of paper.")] ERR5 = 4,
        [EnumDescription("ERR6: Pectab not loaded.")]                       ERR6 = 5,
        [EnumDescription("CERR5: Document Jam.")]                           CERR5_10 = 6
    }

    /// <summary>
    /// NotSet is -1, so 0 is IP. An unassigned field or default(PeripheralConnectionType) therefore
    /// reads as an IP connection, not as NotSet.
    /// </summary>
    public enum PeripheralConnectionType
    {
        [EnumIgnore]                            NotSet = -1,

        [EnumDescription("IP Address Connection")]      IP = 0,
        [EnumDescription("COM Port Connection")]        COM = 1,
        [EnumDescription("Host Name Connection")]       HostName = 2,
        [EnumDescription("Windows Printer")]            Windows = 3
    }

    /// <summary>
    /// NotSet is -1 here too, so 0 is ATB and an unassigned field reads as a boarding pass printer.
    /// Each description gives the full label for the short member name.
    /// </summary>
    public enum PeripheralType
    {
        [EnumIgnore]                                NotSet = -1,

        [EnumDescription("Boarding Pass Printer")]      ATB = 0,
        [EnumDescription("Bag Tag Printer")]            BTP = 1,
        [EnumDescription("Report Printer")]             DCP = 2,
        [EnumDescription("Passport Reader")]            OCR = 3,
        [EnumDescription("Credit Card Scanner")]        MSR = 4,
        [EnumDescription("Barcode Scanner")]            LSR = 5,
        [EnumDescription("Boarding Gate Reader")]       BGR = 6,
        [EnumDescription("Full Page Reader")]           FullPage = 7
    }

    /// <summary>
    /// NotSet is 0, and the three owner levels take 1 to 3 in the order PNR, Reservation,
    /// Passenger.
    /// </summary>
    public enum SsrOwnerType
    {
        NotSet = 0,

        PNR = 1,
        Reservation = 2,
        Passenger = 3
    }

    /// <summary>
    /// GoShow has the description Go-Show, while Ticket has none.
    /// </summary>
    public enum TicketingType
    {
        [EnumDescription("")]               NotSet = 0,

        [EnumDescription("Go-Show")]        GoShow = 1,
        Ticket = 2
    }

    /// <summary>
    /// Each description is the same code as its member name, and NotSet has an empty description.
    /// </summary>
    public enum SoldTicketType
    {
        [EnumDescription("")]       NotSet = 0,
        [EnumDescription("SITI")]   SITI = 1,
        [EnumDescription("SITO")]   SITO = 2,
        [EnumDescription("SOTI")]   SOTI = 3,
        [EnumDescription("SOTO")]   SOTO = 4
    }

    /// <summary>
    /// Each lookup field is one bit, so a search by last name and date of birth is LastName | DOB =
    /// 0x04 | 0x10 = 0x14 (20). NotSet is 0 and has no bits, so ANDing with it never matches a
    /// field.
    /// </summary>
    [Flags]
    public enum RemoteCheckInLookupCriteria
    {
        NotSet              = 0x00000000,
        PNR                 = 0x00000001,
        BookingNumber       = 0x00000002,
        LastName            = 0x00000004,
        FirstName           = 0x00000008,
        DOB                 = 0x00000010,
        FlightDate          = 0x00000020,
        Origin              = 0x00000040,
        Destination         = 0x00000080,
        TicketNumer         = 0x00000100,
        FreqFlyerNumber     = 0x00000200
    }

    /// <summary>
    /// Only NotSet through Conditional (0 to 3) carry descriptions. Incomplete through
    /// SPECIAL_INSTRUCTION (4 to 8) have none.
    /// </summary>
    public enum SecurityBoardStatus
    {
        [EnumDescription("")]                           NotSet = 0,

        [EnumDescription("Cleared to Board")]           Cleared = 1,

        [EnumDescription("Boarding Denied")]            Denied = 2,

        [EnumDescription("Conditional Cleared to Board")] Conditional = 3,
        Incomplete = 4,
        Inhibited = 5,
        NoMatch = 6,
        NoResults = 7,
        SPECIAL_INSTRUCTION = 8
    }

    /// <summary>
    /// SenderFlight and TransitFlight (5 and 6) have no descriptions, unlike 0 to 4.
    /// </summary>
    public enum SecurityRuleType
    {
        [EnumDescription("")]                               NotSet = 0,

        [EnumDescription("Master Crew Member")]             MasterCrewMember = 1,

        [EnumDescription("Crew Member")]                    Crew = 2,

        [EnumDescription("Passenger")]                      Passenger = 3,

        [EnumDescription("Employee")]                       Employee = 4,
        SenderFlight = 5,
        TransitFlight = 6
    }

    /// <summary>
    /// There is no NotSet member. Code is 0, so an authentication type that was never assigned
    /// means a supervisor code.
    /// </summary>
    public enum SupervisorAuthenticationType
    {
        [EnumDescription("Supervisor Code")]                Code = 0,
        [EnumDescription("User Credentials")]               Credentials = 1
    }

    /// <summary>
    /// System is 0 and is the default, so an override action that was never assigned reads as
    /// System. Actions 1 to 13 carry descriptions, and Booking, added at 14, does not.
    /// </summary>
    public enum SupervisorOverrideAction
    {
        // ReSharper disable ArrangeBlankLineAfterEnumValue
        [EnumDescription("System")]                                     System = 0,
        [EnumDescription("Waive Ancillary Charge")]                     WaiveCharge = 1,
        [EnumDescription("Watchlist Clearance")]                        WatchlistClearance = 2,
        [EnumDescription("Reprint Bag Tag")]                            ReprintBagTag = 3,
        [EnumDescription("Override Flight Status Action")]              OverrideFlightStatusAction = 4,
        [EnumDescription("Override Print Issued Voucher")]              OverridePrintIssuedVoucher = 5,
        [EnumDescription("Override Add Bag")]                           OverrideAddBag = 6,
        [EnumDescription("Override Bag Weight")]                        OverrideBagWeight = 7,
        [EnumDescription("Override Delete Bag")]                        OverrideDeleteBag = 8,
        [EnumDescription("Unpaid Ancillaries Boarding")]                UnpaidAncillariesBoarding = 9,
        [EnumDescription("Override Health Check Verification Requirement")] OverrideHealthCheckVerificationRequirement = 10,
        [EnumDescription("Override Health Check Attestation Requirement")]  OverrideHealthCheckAttestationRequirement = 11,
        [EnumDescription("Override Contact Details Requirement")]           OverrideContactDetailsRequirement = 12,
        [EnumDescription("Gate Pass Allowance Requirement")]                OverrideGatePassAllowanceRequirement = 13,
        // ReSharper restore ArrangeBlankLineAfterEnumValue
        Booking = 14
    }

    /// <summary>
    /// NotSet is 0, and the four actions take 1 to 4.
    /// </summary>
    public enum ReportAction
    {
        NotSet = 0,

        View = 1,
        Save = 2,
        Print = 3,
        Email = 4
    }

    /// <summary>
    /// Three licence bits on a uint base. A set holding all three is 0x1 | 0x2 | 0x4 = 0x7.
    /// </summary>
    [Flags]
    public enum ReportLicenseFlags : uint
    {
        None = 0x00000000,

        Manifest = 0x00000001,
        Watchlist = 0x00000002,
        WeightDistribution = 0x00000004
    }

    /// <summary>
    /// Each recipient is one bit, so HQ | Crew | OriginAirport = 0x1 | 0x4 | 0x8 = 0xD (13).
    /// Carrier at 0x40 is bit 6, the highest used, and None is 0.
    /// </summary>
    [Flags]
    public enum ReportRecipientOption
    {
        None            = 0x00000000,

        HQ              = 0x00000001,               // (HQ)

        Customer        = 0x00000002,               // (Customer)

        Crew            = 0x00000004,               // (Crew)

        OriginAirport   = 0x00000008,               // (Origin)

        DestinationAirport = 0x00000010,            // (Destination)

        Custom          = 0x00000020,               // (Custom)
        Carrier = 0x00000040
    }

    /// <summary>
    /// Values fall in bands: 1 to 8 for printed documents, 20 to 55 for reports, 80 and 81 for
    /// dataset exports, 90 to 93 for validation reports, and 100 for Miscellaneous.
    /// </summary>
    public enum ReportType
    {
        [EnumIgnore]                                            NotSet = 0,

        /// <summary>
        /// NotSet and values 1 to 8 all carry EnumIgnore and have no descriptions.
        /// </summary>
        [EnumIgnore]                                            BoardingPass = 1,
        [EnumIgnore]                                            CrewBoardingPass = 2,
        [EnumIgnore]                                            BagTag = 3,
        [EnumIgnore]                                            MiscBagTag = 4,
        [EnumIgnore]                                            GatePass = 5,
        [EnumIgnore]                                            Voucher = 6,
        [EnumIgnore]                                            Receipt = 7,
        [EnumIgnore]                                            ReturnFlightReceipt = 8,

        [EnumDescription("Passenger Manifest")]                 PassengerManifest = 20,
        [EnumDescription("Crew Manifest")]                      CrewManifest = 21,
        [EnumDescription("Combined Manifest")]                  CombinedManifest = 22,
        [EnumDescription("Operations Load")]                    OperationsLoad = 23,
        [EnumDescription("Load Manifest")]                      LoadManifest = 24,
        [EnumDescription("Weight Distribution")]                WeightDistribution = 25,
        [EnumDescription("Baggage Summary")]                    BaggageSummary = 26,
        [EnumDescription("Transfer Passengers")]                TransferPassengers = 27,
        [EnumDescription("APIS Report")]                        ApisReport = 28,
        [EnumDescription("Watchlist Vetting")]                  WatchlistVetting = 29,
        /// <summary>
        /// WatchlistMatches carries both EnumIgnore and a description, as Miscellaneous does at
        /// 100.
        /// </summary>
        [EnumIgnore]    [EnumDescription("Watchlist Matches")]  WatchlistMatches = 30,
        [EnumDescription("GENDEC")]                             GENDEC = 31,
        [EnumDescription("Selectee Passengers")]                SelecteePassengers = 32,
        [EnumDescription("Special Service Requests")]           SpecialServiceRequests = 33,
        [EnumDescription("Go-Show Passengers")]                 GoShowPassengers = 34,
        [EnumDescription("No-Show Passengers")]                 NoShowPassengers = 35,
        [EnumDescription("Empty Seats")]                        EmptySeats = 36,
        [EnumDescription("Flight Vouchers")]                    FlightVouchers = 37,
        [EnumDescription("Ancillary Transactions")]             AncillaryTransactions = 38,
        [EnumDescription("Ancillary Refunded Transactions")]    AncillaryRefundedTransactions = 39,
        [EnumDescription("Unpaid Ancillary Charges")]           UnpaidAncillaryCharges = 40,
        [EnumDescription("Ancillary Agent Collections")]        AncillaryAgentCollections = 41,
        [EnumDescription("Ancillary Waived Charges")]           AncillaryWaivedCharges = 42,
        [EnumDescription("Gate Pass Manifest")]                 GatePassManifest = 43,
        [EnumDescription("Bag Container")]                      BagContainer = 44,
        [EnumDescription("Passenger Vouchers")]                 PassengerVouchers = 45,
        [EnumDescription("Announcements")]                      Announcements = 46,
        [EnumDescription("Sorted Baggage")]                     SortedBaggage = 47,
        [EnumDescription("Loaded Baggage")]                     LoadedBaggage = 48,
        [EnumDescription("Passenger Contact Details")]          PassengerContactDetails = 49,
        [EnumDescription("Passenger Health Check Requirements")] PassengerHealthCheckRequirements = 50,
        [EnumDescription("Seat Allocation")]                    SeatAllocation = 51,
        [EnumDescription("Seat Allocation (Graphical)")]        SeatAllocationUI = 52,
        /// <summary>
        /// AncillaryTaxes jumps to 55, leaving 53 and 54 unassigned. A stored 53 casts to an
        /// unnamed value, and Enum.IsDefined returns false for it.
        /// </summary>
        [EnumDescription("Ancillary Taxes")]                    AncillaryTaxes = 55,

        // ReSharper disable ArrangeBlankLineAfterEnumValue
        [EnumDescription("Passenger Manifest Dataset CSV")]     PassengerManifestDatasetCsv = 80,
        [EnumDescription("Passenger Manifest PNR.GOV XLS")]     PassengerManifestPnrGovXls = 81,
        /// <summary>
        /// The four validation reports take 90 to 93. Passenger and crew alternate, each with an
        /// API data report and a security report.
        /// </summary>
        [EnumDescription("Passenger API Data Validation")]      PassengerApiDataValidation = 90,
        [EnumDescription("Passenger Security Validation")]      PassengerSecurityValidation = 91,
        [EnumDescription("Crew API Data Validation")]           CrewApiDataValidation = 92,
        [EnumDescription("Crew Security Validation")]           CrewSecurityValidation = 93,
        // ReSharper restore ArrangeBlankLineAfterEnumValue

        [EnumIgnore][EnumDescription("Miscellaneous")]          Miscellaneous = 100,
    }

    /// <summary>
    /// Valid is 0 and is the default, so a status that was never assigned reads as Valid.
    /// </summary>
    public enum SeatAssignmentStatus
    {
        Valid = 0,
        EmptySeat = 1,
        DuplicateSeat = 2,
        NonExistent = 3
    }

    /// <summary>
    /// NotSet is 0, and the members from 1 to 41 follow alphabetical order. A new kind placed among
    /// them in alphabetical order must still take 42 so stored numbers keep their meaning.
    /// </summary>
    public enum ProgressType
    {
        NotSet = 0,

        BiometricEnrollment = 1,
        BiometricVerification = 2,
        BlacklistListExport = 3,
        CrewCopy = 4,
        DatabaseConnection = 5,
        DatabaseLoad = 6,
        DatabaseSave = 7,
        Email = 8,
        EmployeeListExport = 9,
        EmployeeListFiling = 10,
        FileDownload = 11,
        FileUpload = 12,
        FlightCloseOut = 13,
        FlightScheduleCreate = 14,
        FlightScheduleMaintenance = 15,
        IataMessageExport = 16,
        InitializeCache = 17,
        InitializePCM = 18,
        InitializePrinters = 19,
        KnownTravelerExport = 20,
        Maintenance = 21,
        ManifestExport = 22,
        ManifestImport = 23,
        MasterCrewListExport = 24,
        MasterCrewListFiling = 25,
        MasterListExport = 26,
        MasterListImport = 27,
        MessagingInterface = 28,
        PassengerCopy = 29,
        PassengerTransfer = 30,
        PaymentProcessing = 31,
        Printing = 32,
        TimaticAutoCheck = 33,
        TravelDocImagesExport = 34,
        Validation = 35,
        VetInteractive = 36,
        VetNonInteractive = 37,
        WatchlistImport = 38,
        WatchlistMatchesExport = 39,
        WorkflowAction = 40,
        WorkflowStep = 41
    }

    /// <summary>
    /// System is 0 and is the default, so a lock item type that was never assigned reads as System.
    /// AirlineProfile is last, at 8.
    /// </summary>
    public enum RecordLockItemType
    {
        System              = 0,
        Flight              = 1,
        Passenger           = 2,
        Crew                = 3,
        MCL                 = 4,
        GatePass            = 5,
        Employee            = 6,
        KnownTraveler       = 7,
        AirlineProfile = 8
    }

    /// <summary>
    /// The formats are in alphabetical order from 0 to 7. Csv is 0, so an unassigned export type
    /// reads as Csv.
    /// </summary>
    public enum ReportExportType
    {
        Csv = 0,
        Htm = 1,
        Image = 2,
        Pdf = 3,
        Rtf = 4,
        Txt = 5,
        Xls = 6,
        Xlsx = 7
    }

    /// <summary>
    /// The keys run in alphabetical order from 0 to 28. ApplicationSettings is 0 and is the
    /// default, so a key that was never assigned reads as ApplicationSettings, and a new key takes
    /// 29.
    /// </summary>
    public enum PropertyKey
    {
        ApplicationSettings = 0,
        ApplicationType = 1,
        ApplicationUsername = 2,
        BearerToken = 3,
        BrowserName = 4,
        CarrierCode = 5,
        Culture = 6,
        DatabaseCarrierCodes = 7,
        DatabaseCode = 8,
        DatabaseConnectionString = 9,
        DatabaseID = 10,
        DatabaseLicenseKey = 11,
        DatabaseName = 12,
        DatabaseSettings = 13,
        DeploymentEnvironment = 14,
        DeploymentType = 15,
        DeviceUsername = 16,
        EnableRegulaSDK = 17,
        EntityID = 18,
        GlobalSettings = 19,
        GroupTokens = 20,
        LogDatabaseConnectionString = 21,
        OSName = 22,
        RestAuthorization = 23,
        TimeZoneDisplayType = 24,
        Token = 25,
        TokenSettings = 26,
        TransactionID = 27,
        User = 28
    }

    /// <summary>
    /// XML is 0, so an unassigned messaging type reads as XML.
    /// </summary>
    public enum PcmMessagingType
    {
        [EnumDescription("XML")]  XML = 0,
        [EnumDescription("JSON")] JSON = 1
    }

    /// <summary>
    /// VcCOM is 0, so an unassigned communication type reads as VcCOM.
    /// </summary>
    public enum PcmCommunicationType
    {
        [EnumDescription("VcCOM")]      VcCOM = 0,
        [EnumDescription("SignalR")]    SignalR = 1
    }

    /// <summary>
    /// None is 0 and has an empty description. InkJet, at 6, is the only member without a
    /// description.
    /// </summary>
    public enum PrinterType
    {
        [EnumDescription("")]               None = 0,
        [EnumDescription("Boarding Pass")]  BoardingPass = 1,
        [EnumDescription("Bag Tag")]        BagTag = 2,
        [EnumDescription("Gate Pass")]      GatePass = 3,
        [EnumDescription("Reports")]        Reports = 4,
        [EnumDescription("Voucher")]        Voucher = 5,
        InkJet = 6
    }
}
