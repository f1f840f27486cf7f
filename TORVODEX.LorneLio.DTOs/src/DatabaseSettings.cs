using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.DTOs
{
    /// <summary>
    /// Settings of the signed-in database, kept in the context as ContextHelper.DatabaseSettings.
    /// </summary>
    public class DatabaseSettings
    {
        public string ApplicationModules { get; set; }
        public int RecordLockTimeoutMinutes { get; set; }
        public string EmailTypeBMessagingDomain { get; set; }
        public string EmailTypeBMessagingSender { get; set; }
        public decimal FacialRecognitionIrToIrVerificationThreshold { get; set; }
        public byte FingerprintBiometricsVerificationCaptures { get; set; }

        /// <summary>
        /// Country entities whose interactive vetting comms are currently out.
        /// </summary>
        public List<string> InteractiveCommsOutageCountries { get; set; } = new List<string>();

        public bool HasInteractiveCommsOutageForCountry(string countryEntity)
        {
            return InteractiveCommsOutageCountries != null && InteractiveCommsOutageCountries.Any(x => string.Equals(x, countryEntity, StringComparison.OrdinalIgnoreCase));
        }
    }
}
