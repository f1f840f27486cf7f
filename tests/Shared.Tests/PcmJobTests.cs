/*
 * Feeds sample input to three PCM decoders: a bar-coded boarding pass string, a two-line passport
 * machine-readable zone, and SMART Health Card QR text built by ToQrCode. The health card tests
 * await DecodeSmartHealthCard. With false, the payload is only decoded and its patient and
 * immunizations are read. With true and an issuer that cannot answer, the call throws with the
 * fixed message checked here.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using TORVODEX.Shared.PCM;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// One test per TORVODEX.Shared.PCM job: boarding pass barcode, travel document MRZ and SMART
    /// Health Card QR code.
    /// </summary>
    public class PcmJobTests
    {
        [Fact]
        public void BoardingPassBarcodeGivesPassengerAndSegment()
        {
            // The string holds fixed-width fields: record locator ABC123, YUL to FRA on AC, flight
            // 0834 read as 834, date 326, seat 001A read as 1A, and sequence 0025 read as 25.
            BoardingPassScan scan = new BoardingPassScan("M1DESMARAIS/LUC       EABC123 YULFRAAC 0834 326J001A0025 100");

            Assert.True(scan.IsValid);
            Assert.Equal("DESMARAIS", scan.LastName);
            BoardingPassSegment segment = Assert.Single(scan.Segments);
            Assert.Equal(("ABC123", "YUL", "FRA", "AC", "834", "1A", (short)25), (segment.RecordLocator, segment.Origin, segment.Destination, segment.OperatingCarrierCode, segment.FlightNo, segment.SeatNo, segment.SeqNo));
            // Only the day of the year is checked, since the barcode date field is day 326 with no
            // year.
            Assert.Equal(326, segment.FlightDate.Value.DayOfYear);
        }

        [Fact]
        public void PassportMrzGivesHolderDatesAndChecks()
        {
            // Line two holds birth date 740812 and expiry 120415; an expiry of 15 April 2012 lies
            // in the past, so IsExpired is true, and every check digit must pass.
            TravelDocumentScan scan = new TravelDocumentScan("P<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<<<<<<<<<\nL898902C36UTO7408122F1204159ZE184226B<<<<<10");

            Assert.Equal("ERIKSSON", scan.LastName);
            Assert.Equal("ANNA", scan.FirstName);
            Assert.Equal(new DateTime(1974, 8, 12), scan.DOB);
            Assert.Equal(new DateTime(2012, 4, 15), scan.DocumentExpiry);
            Assert.True(scan.IsExpired);
            Assert.False(scan.IsFailedChecksum);
        }

        [Fact]
        public async Task HealthCardQrCodeGivesPatientAndImmunizations()
        {
            SmartHealthCard card = new SmartHealthCard();

            await card.DecodeSmartHealthCard(ToQrCode("https://issuer.example/shc"), false);

            Assert.Equal(("Anyperson", "John", "B."), (card.LastName, card.FirstName, card.MiddelName));
            Assert.Equal(new DateTime(1951, 1, 20), card.DOB);
            // The bundle lists lot 0002 first, but both the dates and the resource numbers put
            // 0001 first, and that is the order expected.
            Assert.Equal(new[] { "0001", "0002" }, card.Immunizations.Select(x => x.LotNumber));
            Assert.Equal(new DateTime(2021, 1, 1), card.Immunizations[0].OccurrenceDateTime);
        }

        [Fact]
        public async Task HealthCardIssuerKeysThatCannotBeFetchedFailVerification()
        {
            // ThrowsAsync requires the exact type Exception, not a subclass.
            Exception error = await Assert.ThrowsAsync<Exception>(() => new SmartHealthCard().DecodeSmartHealthCard(ToQrCode("https://127.0.0.1:9"), true));

            Assert.Equal("The SMART Health Card's public key can not be retrieved!", error.Message);
        }

        /// <summary>
        /// Builds a card as an issuer does: payload JSON, raw DEFLATE, base64url JWS, then the
        /// numeric "shc:/" QR text (each character as two digits of its code minus 45).
        /// </summary>
        private static string ToQrCode(string issuer)
        {
            // The payload has iss and nbf, and a FHIR bundle with one Patient whose second given
            // name is read as the middle name. It also holds two Immunization entries, placed in
            // reverse order.
            string payload = "{\"iss\":\"" + issuer + "\",\"nbf\":1620000000,\"vc\":{\"type\":[\"https://smarthealth.cards#health-card\"],\"credentialSubject\":{\"fhirVersion\":\"4.0.1\",\"fhirBundle\":{\"resourceType\":\"Bundle\",\"type\":\"collection\",\"entry\":["
                + "{\"fullUrl\":\"resource:0\",\"resource\":{\"resourceType\":\"Patient\",\"name\":[{\"family\":\"Anyperson\",\"given\":[\"John\",\"B.\"]}],\"birthDate\":\"1951-01-20\"}},"
                + "{\"fullUrl\":\"resource:2\",\"resource\":{\"resourceType\":\"Immunization\",\"status\":\"completed\",\"vaccineCode\":{\"coding\":[{\"system\":\"http://hl7.org/fhir/sid/cvx\",\"code\":\"207\"}]},\"occurrenceDateTime\":\"2021-01-29\",\"lotNumber\":\"0002\"}},"
                + "{\"fullUrl\":\"resource:1\",\"resource\":{\"resourceType\":\"Immunization\",\"status\":\"completed\",\"vaccineCode\":{\"coding\":[{\"system\":\"http://hl7.org/fhir/sid/cvx\",\"code\":\"207\"}]},\"occurrenceDateTime\":\"2021-01-01\",\"lotNumber\":\"0001\"}}"
                + "]}}}}";

            byte[] deflated;
            using (MemoryStream output = new MemoryStream())
            {
                // The DeflateStream must be disposed before ToArray so that its last block is
                // flushed; it writes raw DEFLATE with no zlib header.
                using (DeflateStream deflate = new DeflateStream(output, CompressionLevel.Optimal))
                {
                    deflate.Write(Encoding.UTF8.GetBytes(payload));
                }
                deflated = output.ToArray();
            }

            // The header declares zip DEF so the decoder inflates the payload; header, payload and
            // signature are joined with dots as a compact JWS.
            string token = Base64Url(Encoding.UTF8.GetBytes("{\"zip\":\"DEF\",\"alg\":\"ES256\",\"kid\":\"key-1\"}")) + "." + Base64Url(deflated) + "." + Base64Url(new byte[64]);

            // For example, '-' (45) becomes 00 and 'e' (101) becomes 56; every base64url character
            // and the dot fall between 45 and 122, so each maps to exactly two digits.
            return "shc:/" + string.Concat(token.Select(c => ((int)c - 45).ToString("00")));
        }

        private static string Base64Url(byte[] data)
        {
            // Base64url encoding: padding is trimmed and + and / become - and _.
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
