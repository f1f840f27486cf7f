/*
 * Holds optional airport lookup criteria: IATA codes as one value or a list, an ICAO code, name,
 * country and time zone strings, and terminal data by ID or name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AirportFilter")]
    public class AirportFilter
    {
        [DataMember]
        public string IATA { get; set; }
        /// <summary>
        /// This list is null until assigned and is kept separate from the single IATA string.
        /// </summary>
        [DataMember]
        public List<string> IataCodes { get; set; }
        [DataMember]
        public string ICAO { get; set; }
        [DataMember]
        public string AirportName { get; set; }
        [DataMember]
        public string CountryCode { get; set; }
        [DataMember]
        public string TimeZoneID { get; set; }
        /// <summary>
        /// A terminal can be given by this ID, by TerminalName, or by both.
        /// </summary>
        [DataMember]
        public Guid? TerminalID { get; set; }
        [DataMember]
        public string TerminalName { get; set; }
    }

}
