/*
 * Turns the text of a SMART Health Card QR code into the holder's names, birth date and a
 * date-sorted list of immunizations. The QR text is reduced to a token, the token is decoded to
 * JSON with optional signature verification, and that JSON is deserialized into the
 * SmartHealthCardFull tree and walked for Patient and Immunization entries. Results land in the
 * object's properties; library failures are logged and rethrown as plain exceptions carrying only
 * a fixed message.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Serialization;
using Newtonsoft.Json;
using SmartHealthCard.QRCode;
using SmartHealthCard.Token;
using SmartHealthCard.Token.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TORVODEX.Shared.PCM
{
    public class SmartHealthCard
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddelName { get; set; }
        public DateTime? DOB { get; set; }

        public List<Immunization> Immunizations { get; set; }

        public bool IsSmartHealthCardIssuerVerified { get; set; }

        public bool IsSmartHealthCardValid { get; set; }

        public SmartHealthCardValidationError SmartHealthCardValidationError { get; set; }

        public string JSON { get; set; }


        public SmartHealthCardFull SmartHealthCardFull { get; set; }

        public async Task DecodeSmartHealthCard(string qrCode, bool isVerify)
        {
            // The decoder takes a list of QR chunks, so a single scan is passed as a one-item
            // list.
            List<string> qrCodes = new List<string> { qrCode };

            global::SmartHealthCard.QRCode.SmartHealthCardQRCodeDecoder scHealthCardDecoder = new global::SmartHealthCard.QRCode.SmartHealthCardQRCodeDecoder();
            // This call sits outside the try, so a failure reading the QR text reaches the caller
            // as the library's own exception, unlogged and unwrapped.
            string decodedToken = scHealthCardDecoder.GetToken(qrCodes);

            global::SmartHealthCard.Token.SmartHealthCardDecoder smartHealthCardDecoder = new global::SmartHealthCard.Token.SmartHealthCardDecoder();

            try
            {
                // With isVerify true the decoder also checks the signature against the issuer's
                // published keys, which is what can raise the signature and key-retrieval
                // exceptions caught below.
                JSON = await smartHealthCardDecoder.DecodeToJsonAsync(decodedToken, isVerify);

                this.SmartHealthCardFull = JsonSerialization.Deserialize<SmartHealthCardFull>(JSON, DateFormatHandling.IsoDateFormat, DateParseHandling.DateTime, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore);

                if (SmartHealthCardFull != null)
                {
                    if (SmartHealthCardFull.Vc != null)
                    {
                        if (SmartHealthCardFull.Vc.CredentialSubject != null)
                        {
                            if (SmartHealthCardFull.Vc.CredentialSubject.FhirBundle != null)
                            {
                                if (SmartHealthCardFull.Vc.CredentialSubject.FhirBundle.Entry != null)
                                {
                                    // Records only what was requested: with isVerify true,
                                    // reaching here means decoding returned without a verification
                                    // exception. It is set only when the bundle has an entry list.
                                    IsSmartHealthCardIssuerVerified = isVerify;
                                    // Only the first Patient entry and its first name element are
                                    // read; an entry whose resource is null makes the lambda
                                    // throw, which surfaces through the final catch.
                                    var patient = SmartHealthCardFull.Vc.CredentialSubject.FhirBundle.Entry.FirstOrDefault(x => x.Resource.ResourceType == "Patient");
                                    if (patient != null)
                                    {
                                        if (patient.Resource != null)
                                        {
                                            if (patient.Resource.Name != null)
                                            {
                                                if (patient.Resource.Name.Count > 0)
                                                {
                                                    LastName = patient.Resource.Name[0].Family;
                                                    // A null or empty Given list leaves the first and
                                                    // middle names empty.
                                                    FirstName = patient.Resource.Name[0].Given?.Count > 0 ? patient.Resource.Name[0].Given[0] : string.Empty;
                                                    // Example: given names Ann, Marie, Lee give first
                                                    // name Ann and middle name Marie, and the third is
                                                    // ignored; a single given name leaves the middle
                                                    // name empty.
                                                    MiddelName = patient.Resource.Name[0].Given?.Count > 1 ? patient.Resource.Name[0].Given[1] : string.Empty;
                                                    DOB = Helpers.Formatting.ParseDate(patient.Resource.BirthDate);
                                                }
                                            }
                                        }
                                    }

                                    // Immunization entries are collected in bundle order; if none
                                    // exist, the Immunizations property keeps whatever value it
                                    // had before this call.
                                    List<Entry> immunizationRecords = SmartHealthCardFull.Vc.CredentialSubject.FhirBundle.Entry.Where(x => x.Resource.ResourceType == "Immunization").ToList();
                                    if (immunizationRecords != null)
                                    {
                                        if (immunizationRecords.Count > 0)
                                        {
                                            Immunizations = new Immunizations();
                                            foreach (Entry entry in immunizationRecords)
                                            {
                                                // Each record takes the first coding of its vaccine
                                                // code, so a record without a vaccineCode or with an
                                                // empty coding list throws and ends the whole decode
                                                // with the unexpected-error exception; a missing lot
                                                // number becomes empty.
                                                Immunizations.Add(new Immunization
                                                {
                                                    Status = entry.Resource.Status,
                                                    VaccineCode = entry.Resource.VaccineCode.Coding[0].Code,
                                                    OccurrenceDateTime = Helpers.Formatting.ParseDate(entry.Resource.OccurrenceDateTime),
                                                    LotNumber = entry.Resource.LotNumber != null ? entry.Resource.LotNumber : string.Empty
                                                });
                                            }
                                            // Sorting ascends by date with undated records first,
                                            // and equal dates keep bundle order because OrderBy is
                                            // stable; the result replaces the property with a
                                            // plain List rather than an Immunizations instance.
                                            Immunizations = Immunizations.OrderBy(x => x.OccurrenceDateTime).ToList();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (SmartHealthCardSignatureInvalidException smartHealthCardSignatureInvalidException)
            {
                // Each catch logs the original exception and throws a new one with the same
                // message; since it is thrown from a catch block, the later catches of this try do
                // not see it.
                Logger.Log(LoggerLevel.Error, "The SMART Health Card's signing signature is invalid!", smartHealthCardSignatureInvalidException);
                throw new Exception("The SMART Health Card's signing signature is invalid!");
            }
            catch (SmartHealthCardJwksRequestException smartHealthCardJwksRequestException)
            {
                Logger.Log(LoggerLevel.Error, "The SMART Health Card's public key can not be retrieved!", smartHealthCardJwksRequestException);
                throw new Exception("The SMART Health Card's public key can not be retrieved!");
            }
            catch (SmartHealthCardDecoderException smartHealthCardDecoderException)
            {
                Logger.Log(LoggerLevel.Error, "The SMART Health Card Decoder has encountered an error!", smartHealthCardDecoderException);
                throw new Exception("The SMART Health Card Decoder has encountered an error!");
            }
            catch (Exception exception)
            {
                Logger.Log(LoggerLevel.Error, "The SMART Health Card has encountered an unexpected error!", exception);
                throw new Exception("The SMART Health Card has encountered an unexpected error!");
            }
        }
    }
}
