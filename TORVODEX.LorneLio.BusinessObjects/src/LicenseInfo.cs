/*
 * Keeps the application's license state as process-wide static flags, one per licensed feature,
 * and decodes them from a '|'-separated key of unsigned numbers. InitializeApplicationLicense
 * clears the flags through ResetApplicationLicense, then passes segments 0, 2 and 3 to
 * SetActiveModules. SetActiveModules walks the members of the matching flags enum, tests their
 * bits against the number, and hands each match to SetModuleLicense, SetManifestLicense or
 * SetReportLicense, which raise one field. IsActiveModule checks one feature straight from a key
 * string and leaves the static state untouched. Most properties also have public setters, so other
 * code can change flags after initialization.
 */
using System;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Every member is static although the class is not, so creating an instance gives no separate
    /// license; all readers and writers in the process share one set of flags.
    /// </summary>
    public class LicenseInfo
    {
        #region Fields

        // Key License Fields
        private static bool _isInitialized = false;
        /// <summary>
        /// Starts true, and only the IsEvaluationMode setter changes it; neither
        /// InitializeApplicationLicense nor ResetApplicationLicense touches it, so a valid key on
        /// its own does not turn evaluation mode off.
        /// </summary>
        private static bool _isEvaluationMode = true; // Sets the default value
        /// <summary>
        /// The install flags and the test database flag are decoded from segment 0 of the key by
        /// SetModuleLicense, the same as the module flags below; StandAloneOrMasterInstall combines
        /// the master and hosted values.
        /// </summary>
        private static bool _masterInstall = false;
        private static bool _hostedInstall = false;
        private static bool _conciergeInstall = false;

        // Database License Fields
        private static bool _testDatabase = false;

        // Module License Fields
        private static bool _apisModule = false;
        /// <summary>
        /// This field and the others in the module group become true only through the matching
        /// ModuleLicenseFlags case in SetModuleLicense or through their property setters, and
        /// ResetApplicationLicense lowers them again.
        /// </summary>
        private static bool _watchlistVetting = false;
        private static bool _interactiveVetting = false;
        private static bool _identiFlyModule = false;
        private static bool _biometricsModule = false;
        private static bool _blacklistsModule = false;
        private static bool _profilingModule = false;
        private static bool _dcsModule = false;
        private static bool _seatingChart = false;
        private static bool _boardingModule = false;
        private static bool _crewModule = false;
        private static bool _knownTravelersModule = false;
        private static bool _healthCheckModule = false;
        private static bool _ancillaryModule = false;
        private static bool _bagTrackingModule = false;
        private static bool _operationsModule = false;
        private static bool _tripBuilderModule = false;
        private static bool _employeeModule = false;
        private static bool _dashboardModule = false;

        // Passenger Manifest Import License Fields
        private static bool _ftpManifestImport = false;
        /// <summary>
        /// Along with _ftpManifestImport, the manifest import fields are filled from segment 2 of
        /// the key through PassengerManifestLicenseFlags and SetManifestLicense.
        /// </summary>
        private static bool _lorneLioManifestImport = false;
        private static bool _akalSecurityDeporteesManifestImport = false;
        private static bool _akalSecurityGuardsManifestImport = false;
        private static bool _appleVacationsManifestImport = false;
        private static bool _checkTsaManifestImport = false;
        private static bool _directAirManifestImport = false;
        private static bool _funjetManifestImport = false;
        private static bool _globalEliteManifestImport = false;
        private static bool _havanaAirManifestImport = false;
        private static bool _iataManifestImport = false;
        private static bool _ecasaManifestImport = false;
        private static bool _radixxManifestImport = false;
        private static bool _secureDataTransferManifestImport = false;
        private static bool _sharonToursManifestImport = false;
        private static bool _softvoyageManifestImport = false;
        private static bool _sunwingVacationsManifestImport = false;
        private static bool _swiftAirManifestImport = false;
        private static bool _tamsManifestImport = false;
        private static bool _travelLeadersManifestImport = false;
        private static bool _turaserManifestImport = false;
        private static bool _ukeBordersManifestImport = false;
        private static bool _vacationExpressManifestImport = false;
        private static bool _vacationHawaiiManifestImport = false;
        private static bool _xaelManifestImport = false;

        // Report Export License Fields
        private static bool _manifestReportExport = false;
        /// <summary>
        /// Along with _manifestReportExport, the report export fields are filled from segment 3 of
        /// the key through ReportLicenseFlags and SetReportLicense.
        /// </summary>
        private static bool _watchlistReportExport = false;
        private static bool _weightDistributionReportExport = false;

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the static flags from a stored key and must run before the feature properties
        /// mean anything, because the feature fields start false. Example: for key "5|0|2|1" it
        /// clears every flag, raises module flags whose enum value shares a bit with 5, manifest
        /// flags sharing a bit with 2 and report flags sharing a bit with 1, and then marks the
        /// license initialized.
        /// </summary>
        public static void InitializeApplicationLicense(string databaseLicenseKey)
        {
            // Clearing first matters because the Set*License methods only ever write true; without
            // it, features from an earlier key or from property setters would survive a
            // re-initialization.
            ResetApplicationLicense();

            // For a null or empty key the flags stay cleared and _isInitialized keeps its old
            // value, so an empty key passed after a valid one leaves IsInitialized true while
            // every feature reads false.
            if (!string.IsNullOrEmpty(databaseLicenseKey))
            {
                // Segment 1 is produced by the split but not used; only indexes 0, 2 and 3 feed
                // the flags.
                string[] licenseFlags = databaseLicenseKey.Split('|');

                // With fewer than four segments no feature is enabled, but _isInitialized is still
                // set below. For example, "7|0|3" has three segments, so every feature stays false
                // and IsInitialized becomes true.
                if (licenseFlags.Length >= 4)
                {
                    // ulong.Parse throws when a segment is not a valid unsigned 64-bit number, for
                    // example "" or "abc". The parses run in order, so a bad segment 2 leaves the
                    // module flags from segment 0 already set, segment 3 unread and _isInitialized
                    // unchanged.
                    SetActiveModules(ulong.Parse(licenseFlags[0]), LicenseType.ApplicationModules);
                    SetActiveModules(ulong.Parse(licenseFlags[2]), LicenseType.Manifests);
                    SetActiveModules(ulong.Parse(licenseFlags[3]), LicenseType.Reports);
                }

                // Reached for any non-empty key, even one with too few segments to enable a
                // feature.
                _isInitialized = true;
            }
        }

        /// <summary>
        /// Answers one feature query straight from a key string, independent of the static flags
        /// and of whether InitializeApplicationLicense ran. licenseModule must belong to the enum
        /// that matches licenseType, because Enum.HasFlag throws ArgumentException when the two
        /// enum types differ.
        /// </summary>
        public static bool IsActiveModule(string databaseLicenseKey, LicenseType licenseType, Enum licenseModule)
        {
            bool hasLicense = false;

            if (string.IsNullOrEmpty(databaseLicenseKey))
            {
                return false;
            }

            string[] licenseFlags = databaseLicenseKey.Split('|');

            // Uses the same four-segment minimum as InitializeApplicationLicense, so a short key
            // reports no license for any feature.
            if (licenseFlags.Length < 4)
            {
                return false;
            }

            // A licenseType outside these three cases leaves hasLicense false.
            switch (licenseType)
            {
                case LicenseType.ApplicationModules:
                    // Unlike SetActiveModules, which accepts any shared bit, HasFlag needs every
                    // bit of licenseModule to be present. If ToEnum yields 6, a member valued 2
                    // passes, one valued 3 fails, and a member valued 0 passes for any segment.
                    hasLicense = licenseFlags[0].ToEnum<ModuleLicenseFlags>().HasFlag(licenseModule);
                    break;

                case LicenseType.Manifests:
                    hasLicense = licenseFlags[2].ToEnum<PassengerManifestLicenseFlags>().HasFlag(licenseModule);
                    break;

                case LicenseType.Reports:
                    hasLicense = licenseFlags[3].ToEnum<ReportLicenseFlags>().HasFlag(licenseModule);
                    break;
            }

            return hasLicense;
        }

        /// <summary>
        /// Lowers every per-feature field, including the install and test database flags, but
        /// leaves _isInitialized and _isEvaluationMode alone. It runs at the start of each
        /// InitializeApplicationLicense call.
        /// </summary>
        private static void ResetApplicationLicense()
        {
            _masterInstall = false;
            _hostedInstall = false;
            _conciergeInstall = false;
            _testDatabase = false;
            _apisModule = false;
            _watchlistVetting = false;
            _interactiveVetting = false;
            _identiFlyModule = false;
            _biometricsModule = false;
            _blacklistsModule = false;
            _profilingModule = false;
            _dcsModule = false;
            _seatingChart = false;
            _boardingModule = false;
            _crewModule = false;
            _knownTravelersModule = false;
            _healthCheckModule = false;
            _ancillaryModule = false;
            _bagTrackingModule = false;
            _operationsModule = false;
            _tripBuilderModule = false;
            _employeeModule = false;
            _dashboardModule = false;
            _ftpManifestImport = false;
            _lorneLioManifestImport = false;
            _akalSecurityDeporteesManifestImport = false;
            _akalSecurityGuardsManifestImport = false;
            _appleVacationsManifestImport = false;
            _checkTsaManifestImport = false;
            _directAirManifestImport = false;
            _funjetManifestImport = false;
            _globalEliteManifestImport = false;
            _havanaAirManifestImport = false;
            _iataManifestImport = false;
            _ecasaManifestImport = false;
            _radixxManifestImport = false;
            _secureDataTransferManifestImport = false;
            _sharonToursManifestImport = false;
            _softvoyageManifestImport = false;
            _sunwingVacationsManifestImport = false;
            _swiftAirManifestImport = false;
            _tamsManifestImport = false;
            _travelLeadersManifestImport = false;
            _turaserManifestImport = false;
            _ukeBordersManifestImport = false;
            _vacationExpressManifestImport = false;
            _vacationHawaiiManifestImport = false;
            _xaelManifestImport = false;
            _manifestReportExport = false;
            _watchlistReportExport = false;
            _weightDistributionReportExport = false;
        }

        /// <summary>
        /// Turns one segment number into field assignments by reflection. GetFields with Public |
        /// Static returns the enum's named members, while its underlying value__ field is an
        /// instance field and is skipped. Each member whose value shares at least one bit with key
        /// is passed to the setter for licenseType.
        /// </summary>
        private static void SetActiveModules(ulong key, LicenseType licenseType)
        {
            // Stays null for a licenseType outside the three cases, and the foreach below would
            // then throw. Callers must pass ApplicationModules, Manifests or Reports.
            System.Reflection.FieldInfo[] fields = null;

            switch (licenseType)
            {
                case LicenseType.ApplicationModules:
                    fields = typeof(ModuleLicenseFlags).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                    break;

                case LicenseType.Manifests:
                    fields = typeof(PassengerManifestLicenseFlags).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                    break;

                case LicenseType.Reports:
                    fields = typeof(ReportLicenseFlags).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                    break;
            }

            foreach (var field in fields)
            {
                // GetValue ignores its argument for static fields. Any overlap counts: with key 5
                // (binary 101), members valued 1 and 4 match, 2 does not, a combined member valued
                // 3 matches through bit 1, and a member valued 0 can never match.
                if ((key & Convert.ToUInt64(field.GetValue(0))) != 0)
                {
                    // The member value is read again and cast to its concrete enum type, so the
                    // type-specific switch can compare it against named cases.
                    switch (licenseType)
                    {
                        case LicenseType.ApplicationModules:
                            SetModuleLicense((ModuleLicenseFlags)field.GetValue(0));
                            break;

                        case LicenseType.Manifests:
                            SetManifestLicense((PassengerManifestLicenseFlags)field.GetValue(0));
                            break;

                        case LicenseType.Reports:
                            SetReportLicense((ReportLicenseFlags)field.GetValue(0));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps one ModuleLicenseFlags value to its field by exact equality. A value equal to none
        /// of the cases is ignored, so a combined value that SetActiveModules matched sets nothing
        /// unless it equals one of these members.
        /// </summary>
        private static void SetModuleLicense(ModuleLicenseFlags option)
        {
            switch (option)
            {
                case ModuleLicenseFlags.MasterInstall:
                    _masterInstall = true;
                    break;

                case ModuleLicenseFlags.HostedInstall:
                    _hostedInstall = true;
                    break;

                // The test database flag comes from the module segment, not from a segment of its
                // own.
                case ModuleLicenseFlags.TestDatabase:
                    _testDatabase = true;
                    break;

                case ModuleLicenseFlags.ApisModule:
                    _apisModule = true;
                    break;

                case ModuleLicenseFlags.WatchlistVetting:
                    _watchlistVetting = true;
                    break;

                case ModuleLicenseFlags.InteractiveVetting:
                    _interactiveVetting = true;
                    break;

                case ModuleLicenseFlags.IDentiFlyModule:
                    _identiFlyModule = true;
                    break;

                case ModuleLicenseFlags.ConciergeInstall:
                    _conciergeInstall = true;
                    break;

                case ModuleLicenseFlags.DcsModule:
                    _dcsModule = true;
                    break;

                case ModuleLicenseFlags.SeatingChart:
                    _seatingChart = true;
                    break;

                case ModuleLicenseFlags.BoardingModule:
                    _boardingModule = true;
                    break;

                case ModuleLicenseFlags.CrewModule:
                    _crewModule = true;
                    break;

                case ModuleLicenseFlags.KnownTravelersModule:
                    _knownTravelersModule = true;
                    break;

                case ModuleLicenseFlags.BiometricsModule:
                    _biometricsModule = true;
                    break;

                case ModuleLicenseFlags.HealthCheckModule:
                    _healthCheckModule = true;
                    break;

                case ModuleLicenseFlags.AncillaryModule:
                    _ancillaryModule = true;
                    break;

                case ModuleLicenseFlags.BlacklistsModule:
                    _blacklistsModule = true;
                    break;

                case ModuleLicenseFlags.ProfilingModule:
                    _profilingModule = true;
                    break;

                case ModuleLicenseFlags.BagTrackingModule:
                    _bagTrackingModule = true;
                    break;

                case ModuleLicenseFlags.OperationsModule:
                    _operationsModule = true;
                    break;

                case ModuleLicenseFlags.TripBuilderModule:
                    _tripBuilderModule = true;
                    break;

                case ModuleLicenseFlags.EmployeeModule:
                    _employeeModule = true;
                    break;

                case ModuleLicenseFlags.DashboardModule:
                    _dashboardModule = true;
                    break;
            }
        }

        /// <summary>
        /// Uses the same exact-match mapping for segment 2: each listed
        /// PassengerManifestLicenseFlags value raises one manifest import field, and any other
        /// value changes nothing.
        /// </summary>
        private static void SetManifestLicense(PassengerManifestLicenseFlags option)
        {
            switch (option)
            {
                case PassengerManifestLicenseFlags.FtpImport:
                    _ftpManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.LorneLio:
                    _lorneLioManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.AKALSecurityDeportees:
                    _akalSecurityDeporteesManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.AKALSecurityGuards:
                    _akalSecurityGuardsManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.AppleVacations:
                    _appleVacationsManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.CheckTSA:
                    _checkTsaManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.DirectAir:
                    _directAirManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.Funjet:
                    _funjetManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.GlobalElite:
                    _globalEliteManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.HavanaAir:
                    _havanaAirManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.IATA:
                    _iataManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.ECASA:
                    _ecasaManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.Radixx:
                    _radixxManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.SecureDataTransfer:
                    _secureDataTransferManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.SharonTours:
                    _sharonToursManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.Softvoyage:
                    _softvoyageManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.SunwingVacations:
                    _sunwingVacationsManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.SwiftAir:
                    _swiftAirManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.TAMS:
                    _tamsManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.TravelLeaders:
                    _travelLeadersManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.Turaser:
                    _turaserManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.UKeBorders:
                    _ukeBordersManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.VacationExpress:
                    _vacationExpressManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.VacationHawaii:
                    _vacationHawaiiManifestImport = true;
                    break;

                case PassengerManifestLicenseFlags.XAEL:
                    _xaelManifestImport = true;
                    break;
            }
        }

        /// <summary>
        /// Maps segment 3; only the three listed ReportLicenseFlags values have an effect.
        /// </summary>
        private static void SetReportLicense(ReportLicenseFlags option)
        {
            switch (option)
            {
                case ReportLicenseFlags.Manifest:
                    _manifestReportExport = true;
                    break;

                case ReportLicenseFlags.Watchlist:
                    _watchlistReportExport = true;
                    break;

                case ReportLicenseFlags.WeightDistribution:
                    _weightDistributionReportExport = true;
                    break;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only. It becomes true on the first InitializeApplicationLicense call with a
        /// non-empty key, and nothing here sets it back to false.
        /// </summary>
        public static bool IsInitialized => _isInitialized;
        /// <summary>
        /// Its setter is the only way this flag changes, since key decoding neither reads nor
        /// writes it.
        /// </summary>
        public static bool IsEvaluationMode { get { return _isEvaluationMode; } set { _isEvaluationMode = value; } }
        /// <summary>
        /// These setters write the same static fields that the key decoder fills, so a value set
        /// here lasts until the next InitializeApplicationLicense call clears it.
        /// </summary>
        public static bool MasterInstall { get { return _masterInstall; } set { _masterInstall = value; } }
        public static bool HostedInstall { get { return _hostedInstall; } set { _hostedInstall = value; } }
        public static bool ConciergeInstall { get { return _conciergeInstall; } set { _conciergeInstall = value; } }

        /// <summary>
        /// True unless the install is hosted and not master. Hosted false gives true whatever
        /// master is, hosted and master both true gives true, and hosted true with master false
        /// gives false.
        /// </summary>
        public static bool StandAloneOrMasterInstall
        {
            get
            {
                return !_hostedInstall || _masterInstall;
            }
        }

        /// <summary>
        /// Each per-feature property below reads false after InitializeApplicationLicense unless
        /// its bit was in the key or its setter was used afterwards.
        /// </summary>
        public static bool TestDatabase { get { return _testDatabase; } set { _testDatabase = value; } }
        public static bool ApisModule { get { return _apisModule; } set { _apisModule = value; } }
        public static bool WatchlistVetting { get { return _watchlistVetting; } set { _watchlistVetting = value; } }
        public static bool InteractiveVetting { get { return _interactiveVetting; } set { _interactiveVetting = value; } }
        public static bool IDentiFlyModule { get { return _identiFlyModule; } set { _identiFlyModule = value; } }
        public static bool BiometricsModule { get { return _biometricsModule; } set { _biometricsModule = value; } }
        public static bool BlacklistsModule { get { return _blacklistsModule; } set { _blacklistsModule = value; } }
        public static bool ProfilingModule { get { return _profilingModule; } set { _profilingModule = value; } }
        public static bool DcsModule { get { return _dcsModule; } set { _dcsModule = value; } }
        public static bool SeatingChart { get { return _seatingChart; } set { _seatingChart = value; } }
        public static bool BoardingModule { get { return _boardingModule; } set { _boardingModule = value; } }
        public static bool CrewModule { get { return _crewModule; } set { _crewModule = value; } }
        public static bool KnownTravelersModule { get { return _knownTravelersModule; } set { _knownTravelersModule = value; } }
        public static bool HealthCheckModule { get { return _healthCheckModule; } set { _healthCheckModule = value; } }
        public static bool AncillaryModule { get { return _ancillaryModule; } set { _ancillaryModule = value; } }
        public static bool BagTrackingModule { get { return _bagTrackingModule; } set { _bagTrackingModule = value; } }
        public static bool OperationsModule { get { return _operationsModule; } set { _operationsModule = value; } }
        public static bool TripBuilderModule { get { return _tripBuilderModule; } set { _tripBuilderModule = value; } }
        public static bool EmployeeModule { get { return _employeeModule; } set { _employeeModule = value; } }
        public static bool DashboardModule { get { return _dashboardModule; } set { _dashboardModule = value; } }
        /// <summary>
        /// The manifest import properties from here down reflect segment 2 of the key.
        /// </summary>
        public static bool FtpManifestImport { get { return _ftpManifestImport; } set { _ftpManifestImport = value; } }
        public static bool LorneLioManifestImport { get { return _lorneLioManifestImport; } set { _lorneLioManifestImport = value; } }
        public static bool AKALSecurityDeporteesManifestImport { get { return _akalSecurityDeporteesManifestImport; } set { _akalSecurityDeporteesManifestImport = value; } }
        public static bool AKALSecurityGuardsManifestImport { get { return _akalSecurityGuardsManifestImport; } set { _akalSecurityGuardsManifestImport = value; } }
        public static bool AppleVacationsManifestImport { get { return _appleVacationsManifestImport; } set { _appleVacationsManifestImport = value; } }
        public static bool CheckTsaManifestImport { get { return _checkTsaManifestImport; } set { _checkTsaManifestImport = value; } }
        public static bool DirectAirManifestImport { get { return _directAirManifestImport; } set { _directAirManifestImport = value; } }
        public static bool FunjetManifestImport { get { return _funjetManifestImport; } set { _funjetManifestImport = value; } }
        public static bool GlobalEliteManifestImport { get { return _globalEliteManifestImport; } set { _globalEliteManifestImport = value; } }
        public static bool HavanaAirManifestImport { get { return _havanaAirManifestImport; } set { _havanaAirManifestImport = value; } }
        public static bool IataManifestImport { get { return _iataManifestImport; } set { _iataManifestImport = value; } }
        public static bool EcasaManifestImport { get { return _ecasaManifestImport; } set { _ecasaManifestImport = value; } }
        public static bool RadixxManifestImport { get { return _radixxManifestImport; } set { _radixxManifestImport = value; } }
        public static bool SecureDataTransferManifestImport { get { return _secureDataTransferManifestImport; } set { _secureDataTransferManifestImport = value; } }
        public static bool SharonToursManifestImport { get { return _sharonToursManifestImport; } set { _sharonToursManifestImport = value; } }
        public static bool SoftvoyageManifestImport { get { return _softvoyageManifestImport; } set { _softvoyageManifestImport = value; } }
        public static bool SunwingVacationsManifestImport { get { return _sunwingVacationsManifestImport; } set { _sunwingVacationsManifestImport = value; } }
        public static bool SwiftAirManifestImport { get { return _swiftAirManifestImport; } set { _swiftAirManifestImport = value; } }
        public static bool TamsManifestImport { get { return _tamsManifestImport; } set { _tamsManifestImport = value; } }
        public static bool TravelLeadersManifestImport { get { return _travelLeadersManifestImport; } set { _travelLeadersManifestImport = value; } }
        public static bool TuraserManifestImport { get { return _turaserManifestImport; } set { _turaserManifestImport = value; } }
        public static bool UKeBordersManifestImport { get { return _ukeBordersManifestImport; } set { _ukeBordersManifestImport = value; } }
        public static bool VacationExpressManifestImport { get { return _vacationExpressManifestImport; } set { _vacationExpressManifestImport = value; } }
        public static bool VacationHawaiiManifestImport { get { return _vacationHawaiiManifestImport; } set { _vacationHawaiiManifestImport = value; } }
        public static bool XaelManifestImport { get { return _xaelManifestImport; } set { _xaelManifestImport = value; } }
        /// <summary>
        /// The report export properties reflect segment 3 of the key.
        /// </summary>
        public static bool ManifestReportExport { get { return _manifestReportExport; } set { _manifestReportExport = value; } }
        public static bool WatchlistReportExport { get { return _watchlistReportExport; } set { _watchlistReportExport = value; } }
        public static bool WeightDistributionReportExport { get { return _weightDistributionReportExport; } set { _weightDistributionReportExport = value; } }

        #endregion
    }
}
