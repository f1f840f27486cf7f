/*
 * Reads each command-line argument, or three built-in samples when there are none, with one of
 * three readers picked by the start of the text, and prints the fields each reader yields. Main
 * sends "shc:/" text to ReadHealthCard, which it awaits, text starting M1 to M4 to
 * ReadBoardingPass, and everything else to ReadTravelDocument. Each reader returns 0 or 1, and
 * Main ORs these into the exit code. The health card sample is not stored as QR text: ToQrCode and
 * Base64Url build it from a JSON payload when Main starts, so it carries no real signature and is
 * decoded without checking one.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TORVODEX.Shared.PCM;

namespace PCM.Example
{
    /// <summary>
    /// Runs the passenger document readers (015) on the arguments, or on built-in samples: a
    /// boarding pass barcode ("M1..." to "M4..."), a SMART Health Card ("shc:/...") and anything
    /// else as a travel document MRZ (lines split by newline or ',').
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // The samples are used only when no argument is given, and any argument replaces all
            // three. The travel document sample holds two MRZ lines joined by a comma.
            string[] inputs = args.Length > 0 ? args : new[]
            {
                // two flights on one pass: YUL-FRA on AC834, then FRA-GVA on LH3664
                "M2DESMARAIS/LUC       EABC123 YULFRAAC 0834 326J001A0025 100ABC123 FRAGVALH 3664 327C012C0002 100",
                "P<UTOMARTIN<<CLAIRE<ANNE<<<<<<<<<<<<<<<<<<<<,X4K7Q2M914UTO8802141F3409305<<<<<<<<<<<<<<08",
                ToQrCode("{\"iss\":\"https://issuer.example/shc\",\"nbf\":1767225600,\"vc\":{\"type\":[\"https://smarthealth.cards#health-card\"],\"credentialSubject\":{\"fhirVersion\":\"4.0.1\",\"fhirBundle\":{\"resourceType\":\"Bundle\",\"type\":\"collection\",\"entry\":["
                    + "{\"fullUrl\":\"resource:0\",\"resource\":{\"resourceType\":\"Patient\",\"name\":[{\"family\":\"Martin\",\"given\":[\"Claire\",\"Anne\"]}],\"birthDate\":\"1988-02-14\"}},"
                    + "{\"fullUrl\":\"resource:1\",\"resource\":{\"resourceType\":\"Immunization\",\"status\":\"completed\",\"vaccineCode\":{\"coding\":[{\"system\":\"http://hl7.org/fhir/sid/cvx\",\"code\":\"208\"}]},\"occurrenceDateTime\":\"2021-06-21\",\"lotNumber\":\"FF0002\"}},"
                    + "{\"fullUrl\":\"resource:2\",\"resource\":{\"resourceType\":\"Immunization\",\"status\":\"completed\",\"vaccineCode\":{\"coding\":[{\"system\":\"http://hl7.org/fhir/sid/cvx\",\"code\":\"208\"}]},\"occurrenceDateTime\":\"2021-05-31\",\"lotNumber\":\"EW0001\"}}"
                    + "]}}}}")
            };

            // Once any input fails, the exit code stays 1 and later successes cannot clear it; for
            // example, readers returning 0, 1, 0 give 0|1|0 = 1.
            int result = 0;
            foreach (string input in inputs)
            {
                // The health card prefix is checked first and ignores case, while the boarding
                // pass pattern is anchored and case-sensitive, so "m1..." in lower case falls
                // through to the travel document reader.
                if (input.StartsWith("shc:/", StringComparison.OrdinalIgnoreCase))
                {
                    result |= await ReadHealthCard(input);
                }
                else if (Regex.IsMatch(input, "^M[1-4]"))
                {
                    result |= ReadBoardingPass(input);
                }
                else
                {
                    result |= ReadTravelDocument(input);
                }
                Console.WriteLine();
            }

            return result;
        }

        private static int ReadBoardingPass(string barcode)
        {
            BoardingPassScan scan = new BoardingPassScan(barcode);

            Console.WriteLine("Boarding pass {0}", barcode);
            Console.WriteLine("  passenger:          {0} (last {1}, first {2})", scan.Name.Trim(), scan.LastName, scan.FirstName.Trim());
            Console.WriteLine("  valid:              {0}", scan.IsValid);
            foreach (BoardingPassSegment segment in scan.Segments)
            {
                Console.WriteLine("  segment {0}:          {1}{2} {3:yyyy-MM-dd} {4}-{5} PNR {6} class {7} seat {8} seq {9}",
                    segment.SegmentNo, segment.OperatingCarrierCode, segment.FlightNo, segment.FlightDate, segment.Origin, segment.Destination,
                    segment.RecordLocator, segment.FareClass, segment.SeatNo, segment.SeqNo);
            }
            // Last() throws InvalidOperationException on an empty sequence, so the origin lookup
            // runs only when the scan has segments.
            if (scan.HasSegments)
            {
                // The origin of the final segment is passed back into the scan's own
                // GetOperatingCarrierByOrigin, so the printed carrier comes from that lookup and
                // not from the segment list above.
                string lastOrigin = scan.Segments.Last().Origin;
                Console.WriteLine("  carrier from {0}:   {1}", lastOrigin, scan.GetOperatingCarrierByOrigin(lastOrigin));
            }

            // An invalid scan still prints all of its fields above; only the return value reports
            // the failure.
            return scan.IsValid ? 0 : 1;
        }

        private static int ReadTravelDocument(string mrz)
        {
            TravelDocumentScan scan = new TravelDocumentScan(mrz);

            Console.WriteLine("Travel document {0}", mrz);
            Console.WriteLine("  document:           {0} no {1} issued by {2}, expires {3:yyyy-MM-dd}{4}",
                scan.DocumentCode, scan.DocumentNo, scan.DocumentIssue, scan.DocumentExpiry, scan.IsExpired ? " (EXPIRED)" : string.Empty);
            Console.WriteLine("  holder:             {0}, {1} {2}", scan.LastName, scan.FirstName, scan.MiddleName);
            Console.WriteLine("  born:               {0:yyyy-MM-dd} (age {1}), {2}, nationality {3}", scan.DOB, scan.Age, scan.Gender, scan.Nationality);
            // The check digit is computed from the parsed document number alone, apart from the
            // scan's own checksum result on the next line.
            Console.WriteLine("  check digit of the number: {0}", TravelDocumentScan.CalculateMrzChecksum(scan.DocumentNo));
            // The OCR errors are listed, joined by "; ", only when HasOcrErrors is set; otherwise
            // nothing follows the flag.
            Console.WriteLine("  checksums failed:   {0}{1}", scan.IsFailedChecksum, scan.HasOcrErrors ? " (" + string.Join("; ", scan.OcrErrors) + ")" : string.Empty);
            Console.WriteLine("  valid:              {0}", scan.IsValid);

            return scan.IsValid ? 0 : 1;
        }

        private static async Task<int> ReadHealthCard(string qrCode)
        {
            SmartHealthCard card = new SmartHealthCard();

            // Math.Min keeps Substring in range for QR text shorter than 60 characters, which
            // would otherwise throw ArgumentOutOfRangeException.
            Console.WriteLine("SMART Health Card {0}...", qrCode.Substring(0, Math.Min(qrCode.Length, 60)));
            try
            {
                // the issuer's keys are not fetched: no verification
                await card.DecodeSmartHealthCard(qrCode, false);
            }
            catch (Exception ex)
            {
                // Any exception from decoding, whatever its type, ends this input with code 1, and
                // no card fields are printed.
                Console.WriteLine("  error:              {0}", ex.Message);
                return 1;
            }

            Console.WriteLine("  issuer:             {0} (verified {1})", card.SmartHealthCardFull.Iss, card.IsSmartHealthCardIssuerVerified);
            Console.WriteLine("  patient:            {0}, {1} {2}, born {3:yyyy-MM-dd}", card.LastName, card.FirstName, card.MiddelName, card.DOB);
            // A null Immunizations list is treated as empty, so the loop runs zero times.
            foreach (Immunization immunization in card.Immunizations ?? Enumerable.Empty<Immunization>())
            {
                Console.WriteLine("  immunization:       {0:yyyy-MM-dd} vaccine {1} lot {2} {3}", immunization.OccurrenceDateTime, immunization.VaccineCode, immunization.LotNumber, immunization.Status);
            }

            // Success here means only that decoding finished; an unverified issuer does not change
            // the result.
            return 0;
        }

        /// <summary>
        /// Makes the QR text of a card as an issuer does: the payload JSON raw-DEFLATEd, a base64url
        /// JWS (the signature left empty, as it is not verified here), then "shc:/" and each
        /// character as two digits of its code minus 45.
        /// </summary>
        private static string ToQrCode(string payload)
        {
            byte[] deflated;
            using (MemoryStream output = new MemoryStream())
            {
                // The DeflateStream must be disposed before ToArray so that its last compressed
                // block is written. Disposing it also closes the MemoryStream, but ToArray still
                // works on a closed MemoryStream.
                using (DeflateStream deflate = new DeflateStream(output, CompressionLevel.Optimal))
                {
                    deflate.Write(Encoding.UTF8.GetBytes(payload));
                }
                deflated = output.ToArray();
            }

            // The third part is 64 bytes, the length of an ES256 signature, so the token has the
            // usual three dot-separated parts even without a real signature.
            string token = Base64Url(Encoding.UTF8.GetBytes("{\"zip\":\"DEF\",\"alg\":\"ES256\",\"kid\":\"example\"}")) + "." + Base64Url(deflated) + "." + Base64Url(new byte[64]);

            // Base64url characters and the dot all lie between '-' (45) and 'z' (122), so each
            // code minus 45 is 0 to 77 and fits in two digits. For example, the token starts with
            // "ey": 'e' (101) gives 56 and 'y' (121) gives 76.
            return "shc:/" + string.Concat(token.Select(c => ((int)c - 45).ToString("00")));
        }

        private static string Base64Url(byte[] data)
        {
            // Base64url drops the padding, turns '+' into '-' and turns '/' into '_'; for example,
            // bytes FB FF give "+/8=" and then "-_8".
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
