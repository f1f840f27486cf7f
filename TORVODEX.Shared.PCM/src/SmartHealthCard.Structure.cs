/*
 * Mirrors the JSON payload of a SMART Health Card so Json.NET can deserialize it, with each
 * JsonProperty naming the payload key: issuer, not-before time and a verifiable credential whose
 * subject carries a FHIR bundle of entries. Missing keys leave their properties null, so readers
 * of this tree must check each level, as DecodeSmartHealthCard does.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TORVODEX.Shared.PCM
{
    public class SmartHealthCardFull
    {
        [JsonProperty("iss")]
        public string Iss { get; set; }

        /// <summary>
        /// The JWT not-before time in seconds since the Unix epoch, held as a double so fractional
        /// values also deserialize.
        /// </summary>
        [JsonProperty("nbf")]
        public double Nbf { get; set; }

        [JsonProperty("vc")]
        public Vc Vc { get; set; }
    }

    public class Name
    {
        [JsonProperty("family")]
        public string Family { get; set; }

        [JsonProperty("given")]
        public List<string> Given { get; set; }
    }

    public class Security
    {
        [JsonProperty("system")]
        public string System { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }

    public class Meta
    {
        [JsonProperty("security")]
        public List<Security> Security { get; set; }
    }

    public class Coding
    {
        [JsonProperty("system")]
        public string System { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }

    public class VaccineCode
    {
        [JsonProperty("coding")]
        public List<Coding> Coding { get; set; }
    }

    /// <summary>
    /// Holds an immunization's link to its patient; in FHIR bundles the reference usually matches
    /// the patient entry's fullUrl, but nothing here resolves it.
    /// </summary>
    public class Patient
    {
        [JsonProperty("reference")]
        public string Reference { get; set; }
    }

    public class Actor
    {
        [JsonProperty("display")]
        public string Display { get; set; }
    }

    public class Performer
    {
        [JsonProperty("actor")]
        public Actor Actor { get; set; }
    }

    public class Identifier
    {
        [JsonProperty("system")]
        public string System { get; set; }
        [JsonProperty("value")]
        public string Value { get; set; }
    }

    public class Manufacturer
    {
        [JsonProperty("identifier")]
        public Identifier Identifier { get; set; }
    }

    /// <summary>
    /// One class covers every resource kind: Patient entries fill name and birthDate, Immunization
    /// entries fill status, vaccineCode, occurrenceDateTime and the rest, and ResourceType tells
    /// which set is present. Fields of the other kind stay null.
    /// </summary>
    public class Resource
    {
        [JsonProperty("resourceType")]
        public string ResourceType { get; set; }

        [JsonProperty("name")]
        public List<Name> Name { get; set; }

        /// <summary>
        /// Dates are kept as the raw strings from the payload and parsed later by the decoder, so a
        /// partial date such as a year alone still deserializes.
        /// </summary>
        [JsonProperty("birthDate")]
        public string BirthDate { get; set; }

        [JsonProperty("meta")]
        public Meta Meta { get; set; }
        
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("vaccineCode")]
        public VaccineCode VaccineCode { get; set; }

        [JsonProperty("patient")]
        public Patient Patient { get; set; }

        [JsonProperty("occurrenceDateTime")]
        public string OccurrenceDateTime { get; set; }

        [JsonProperty("performer")]
        public List<Performer> Performer { get; set; }

        [JsonProperty("lotNumber")]
        public string LotNumber { get; set; }

        [JsonProperty("manufacturer")]
        public Manufacturer Manufacturer { get; set; }
    }

    public class Entry
    {
        [JsonProperty("fullUrl")]
        public string FullUrl { get; set; }

        [JsonProperty("resource")]
        public Resource Resource { get; set; }
    }

    public class Entries : List<Entry>
    {

    }

    public class FhirBundle
    {
        [JsonProperty("resourceType")]
        public string ResourceType { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("entry")]
        public List<Entry> Entry { get; set; }
    }

    public class CredentialSubject
    {
        [JsonProperty("fhirVersion")]
        public string FhirVersion { get; set; }

        [JsonProperty("fhirBundle")]
        public FhirBundle FhirBundle { get; set; }
    }

    public class Vc
    {
        [JsonProperty("type")]
        public List<string> Type { get; set; }

        [JsonProperty("credentialSubject")]
        public CredentialSubject CredentialSubject { get; set; }
    }
}
