/*
 * Static wrappers for the health-check service endpoints. The smart health card check and the
 * attestation save send their DTO as a POST body. The two attestation lookups send their keys in a
 * GET query string instead. Each method awaits the GetDataAsync or PostDataAsync helper inherited
 * from BaseClient and returns that helper's typed result.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.PCM;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class HealthCheckClient : BaseClient
    {
        public static async Task<SmartHealthCard> VerifySmartHealthCard(SmartHealthCardRequest smartHealthCardRequest) =>
            await PostDataAsync<SmartHealthCard>("healthcheck/VerifySmartHealthCard", smartHealthCardRequest);

        /// <summary>
        /// Looks up an attestation by passenger ID. Values go into the query string unescaped, except
        /// the date, which is escaped and uses the invariant culture's default DateTime format.
        /// </summary>
        public static async Task<PassengerHealthCheckAttestation> GetPassengerHealthCheckAttestation(string attestationCountryCode, string flightNo, DateTime flightDate, Guid passengerID) =>
            await GetDataAsync<PassengerHealthCheckAttestation>($"healthcheck/GetPassengerHealthCheckAttestation?attestationCountryCode={attestationCountryCode}&flightNo={flightNo}&flightDate={Uri.EscapeDataString(flightDate.ToString(CultureInfo.InvariantCulture))}&passengerID={passengerID}");

        /// <summary>
        /// This overload finds the attestation by last name and date of birth instead of passenger
        /// ID. Both dates are formatted with the invariant culture and then escaped, so slashes,
        /// spaces and colons become %2F, %20 and %3A.
        /// </summary>
        public static async Task<PassengerHealthCheckAttestation> GetPassengerHealthCheckAttestation(string attestationCountryCode, string lastName, DateTime dob, string flightNo, DateTime flightDate) =>
            await GetDataAsync<PassengerHealthCheckAttestation>($"healthcheck/GetPassengerHealthCheckAttestation?attestationCountryCode={attestationCountryCode}&flightNo={flightNo}&flightDate={Uri.EscapeDataString(flightDate.ToString(CultureInfo.InvariantCulture))}&lastName={EscapeQueryValue(lastName)}&dob={Uri.EscapeDataString(dob.ToString(CultureInfo.InvariantCulture))}");

        /// <summary>
        /// Posts the whole attestation and returns the attestation object that the service sends
        /// back.
        /// </summary>
        public static async Task<PassengerHealthCheckAttestation> SavePassengerHealthCheckAttestation(PassengerHealthCheckAttestation passengerHealthCheckAttestation) =>
            await PostDataAsync<PassengerHealthCheckAttestation>("healthcheck/SavePassengerHealthCheckAttestation", passengerHealthCheckAttestation);
    }
}
