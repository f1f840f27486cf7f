/*
 * Names a flight by carrier code, flight number, date and origin, and carries one manifest file as
 * raw bytes with its file name and PassengerManifestImportType format.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerManifestInfo
    {
        public string CarrierCode { get; set; }
        public string FlightNo { get; set; }
        public DateTime FlightDate { get; set; }
        public string Origin { get; set; }
        public PassengerManifestImportType ManifestFormat { get; set; }
        public string ManifestFilename { get; set; }
        public byte[] ManifestFile { get; set; }
    }
}
