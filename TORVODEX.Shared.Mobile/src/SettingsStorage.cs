/*
 * Reads and writes the app's persisted settings through the Plugin.Settings store, one static
 * property per setting. Each property pairs a fixed storage key with a default that is returned
 * while nothing has been stored. The mobile password is the one value not stored as given: it is
 * AES-encrypted with the stored EncryptionPassword and saved as Base64, then decrypted on each
 * read. Every access goes back to the store, so this class keeps no state of its own.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace TORVODEX.Shared.Mobile
{
    public static class SettingsStorage
    {
        /// <summary>
        /// Each key string is the name under which the store persists that value. Renaming one
        /// makes values already saved under the old name unreachable, and reads then fall back to
        /// the default.
        /// </summary>
        const string ENCRYPTION_PASSWORD_KEY = "encryptionpassword_key";
        /// <summary>
        /// Equals the default password in Security, so before any password is stored,
        /// MobilePassword encrypts with the same key the Security defaults would use.
        /// </summary>
        static readonly string ENCRYPTION_PASSWORD_DEFAULT = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        const string APPLICATION_VERSION_KEY = "applicationversion_key";
        static readonly string APPLICATION_VERSION_DEFAULT = string.Empty;

        const string MOBILE_USER_KEY = "mobileusername_key";
        static readonly string MOBILE_USER_DEFAULT = string.Empty;

        const string MOBILE_PASSWORD_KEY = "mobilepassword_key";
        static readonly string MOBILE_PASSWORD_DEFAULT = string.Empty;

        const string USE_CCSCANNER_KEY = "usercreditcardscanner_key";
        static readonly bool USE_CCSCANNER_DEFAULT = false;

        const string AUTO_REQUEST_CCSWIPE_KEY = "autorequestcreditcardswipe_key";
        static readonly bool AUTO_REQUEST_CCSWIPE_DEFAULT = false;

        const string GRABBA_ENABLED_KEY = "grabbaenabled_key";
        static readonly bool GRABBA_ENABLED_DEFAULT = false;

        const string BOARDING_PASS_BT_KEY = "boardingpassbp_key";
        static readonly bool BOARDING_PASS_BT_DEFAULT = false;

        const string BOARDING_PASS_IP_KEY = "boardingpassip_key";
        static readonly string BOARDING_PASS_IP_DEFAULT = string.Empty;

        const string BOARDING_PASS_PORT_KEY = "boardingpassport_key";
        static readonly string BOARDING_PASS_PORT_DEFAULT = "0";

        const string BAGTAG_BLUETOOTH_KEY = "bagtagbp_key";
        static readonly bool BAGTAG_BLUETOOTH_DEFAULT = false;

        const string BAGTAG_IP_KEY = "bagtagip_key";
        static readonly string BAGTAG_IP_DEFAULT = string.Empty;

        const string BAGTAG_PORT_KEY = "bagtagport_key";
        static readonly string BAGTAG_PORT_DEFAULT = "0";

        const string DATABASE_ID_KEY = "databaseid_key";
        static readonly Guid DATABASE_ID_DEFAULT = Guid.Empty;

        const string BIOMETRIC_USER_KEY = "biometricusername_key";
        static readonly string BIOMETRIC_USER_DEFAULT = string.Empty;

        const string BIOMETRIC_PASSWORD_KEY = "biometricpassword_key";
        static readonly string BIOMETRIC_PASSWORD_DEFAULT = string.Empty;

        const string QUICK_ACTION_KEY = "quickaction_key";
        static readonly string QUICK_ACTION_DEFAULT = string.Empty;

        const string BRS_AIRPORT_IATA_KEY = "brsairportiata_key";
        static readonly string BRS_AIRPORT_IATA_DEFAULT = string.Empty;

        const string CULTURE_KEY = "culture_key";
        static readonly string CULTURE_DEFAULT = "en-us";

        /// <summary>
        /// An expression-bodied property, so CrossSettings.Current is fetched again on every
        /// access.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;

        public static string EncryptionPassword
        {
            // GetValueOrDefault returns the given default when the key is absent; nothing is
            // written on read.
            get => AppSettings.GetValueOrDefault(ENCRYPTION_PASSWORD_KEY, ENCRYPTION_PASSWORD_DEFAULT);
            set => AppSettings.AddOrUpdateValue(ENCRYPTION_PASSWORD_KEY, value);
        }

        public static string ApplicationVersion
        {
            get => AppSettings.GetValueOrDefault(APPLICATION_VERSION_KEY, APPLICATION_VERSION_DEFAULT);
            set => AppSettings.AddOrUpdateValue(APPLICATION_VERSION_KEY, value);
        }

        public static string MobileUsername
        {
            get => AppSettings.GetValueOrDefault(MOBILE_USER_KEY, MOBILE_USER_DEFAULT);
            set => AppSettings.AddOrUpdateValue(MOBILE_USER_KEY, value);
        }

        /// <summary>
        /// Raw stored Base64 ciphertext with no setter. Writes go through MobilePassword, and an
        /// empty value means no password was ever saved.
        /// </summary>
        public static string MobilePasswordEncrypted
        {
            get => AppSettings.GetValueOrDefault(MOBILE_PASSWORD_KEY, MOBILE_PASSWORD_DEFAULT);
        }

        public static string MobilePassword
        {
            // Decodes the Base64 and decrypts with whatever EncryptionPassword holds now. If
            // EncryptionPassword changes after the password was saved, the key no longer matches
            // and decryption fails or yields wrong text.
            get => string.IsNullOrEmpty(MobilePasswordEncrypted) ? string.Empty : Security.DecryptAes(Convert.FromBase64String(MobilePasswordEncrypted), password: EncryptionPassword);
            // Set EncryptionPassword before this. An empty string still encrypts to one 16-byte
            // block, a 24-character Base64 value, so the getter later decrypts it back to ""
            // rather than taking the empty branch.
            set => AppSettings.AddOrUpdateValue(MOBILE_PASSWORD_KEY, Convert.ToBase64String(Security.EncryptAes(value, password: EncryptionPassword)));
        }

        public static bool UseCreditCardScanner
        {
            get => AppSettings.GetValueOrDefault(USE_CCSCANNER_KEY, USE_CCSCANNER_DEFAULT);
            set => AppSettings.AddOrUpdateValue(USE_CCSCANNER_KEY, value);
        }

        public static bool AutoRequestCreditCardSwipe
        {
            get => AppSettings.GetValueOrDefault(AUTO_REQUEST_CCSWIPE_KEY, AUTO_REQUEST_CCSWIPE_DEFAULT);
            set => AppSettings.AddOrUpdateValue(AUTO_REQUEST_CCSWIPE_KEY, value);
        }

        public static bool GrabbaEnabled
        {
            get => AppSettings.GetValueOrDefault(GRABBA_ENABLED_KEY, GRABBA_ENABLED_DEFAULT);
            set => AppSettings.AddOrUpdateValue(GRABBA_ENABLED_KEY, value);
        }

        public static bool BoardingPassBluetooth
        {
            get => AppSettings.GetValueOrDefault(BOARDING_PASS_BT_KEY, BOARDING_PASS_BT_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BOARDING_PASS_BT_KEY, value);
        }

        public static string BoardingPassIP
        {
            get => AppSettings.GetValueOrDefault(BOARDING_PASS_IP_KEY, BOARDING_PASS_IP_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BOARDING_PASS_IP_KEY, value);
        }

        /// <summary>
        /// Ports are kept as strings, with "0" as the unset value; callers must parse them.
        /// </summary>
        public static string BoardingPassPort
        {
            get => AppSettings.GetValueOrDefault(BOARDING_PASS_PORT_KEY, BOARDING_PASS_PORT_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BOARDING_PASS_PORT_KEY, value);
        }

        public static bool BagTagBluetooth
        {
            get => AppSettings.GetValueOrDefault(BAGTAG_BLUETOOTH_KEY, BAGTAG_BLUETOOTH_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BAGTAG_BLUETOOTH_KEY, value);
        }

        public static string BagTagIP
        {
            get => AppSettings.GetValueOrDefault(BAGTAG_IP_KEY, BAGTAG_IP_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BAGTAG_IP_KEY, value);
        }

        public static string BagTagPort
        {
            get => AppSettings.GetValueOrDefault(BAGTAG_PORT_KEY, BAGTAG_PORT_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BAGTAG_PORT_KEY, value);
        }

        /// <summary>
        /// Guid.Empty is returned until an ID has been stored.
        /// </summary>
        public static Guid DatabaseID
        {
            get => AppSettings.GetValueOrDefault(DATABASE_ID_KEY, DATABASE_ID_DEFAULT);
            set => AppSettings.AddOrUpdateValue(DATABASE_ID_KEY, value);
        }

        public static string BiometricUsersMap
        {
            // Stored as a single string under the biometric user key; any structure inside it is
            // up to callers.
            get => AppSettings.GetValueOrDefault(BIOMETRIC_USER_KEY, BIOMETRIC_USER_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BIOMETRIC_USER_KEY, value);
        }

        public static string TemporaryQuickActionsStorage
        {
            get => AppSettings.GetValueOrDefault(QUICK_ACTION_KEY, QUICK_ACTION_DEFAULT);
            set => AppSettings.AddOrUpdateValue(QUICK_ACTION_KEY, value); //used to remember whether an action was launched as cold launch
        }

        public static string BrsAirportIATA
        {
            get => AppSettings.GetValueOrDefault(BRS_AIRPORT_IATA_KEY, BRS_AIRPORT_IATA_DEFAULT);
            set => AppSettings.AddOrUpdateValue(BRS_AIRPORT_IATA_KEY, value);
        }

        public static string Culture
        {
            // Returns "en-us" until a culture has been saved.
            get => AppSettings.GetValueOrDefault(CULTURE_KEY, CULTURE_DEFAULT);
            set => AppSettings.AddOrUpdateValue(CULTURE_KEY, value);
        }

    }
}
