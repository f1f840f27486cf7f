/*
 * Holds optional carrier search criteria as a serializable data contract, with no logic of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CarrierFilter")]
    public class CarrierFilter
    {
        /// <summary>
        /// A single ID and a list of IDs both exist, and the list is null until assigned. The same
        /// holds for the code pair below, and this class does not merge or check either pair
        /// against each other.
        /// </summary>
        [DataMember] public Guid? CarrierID { get; set; }
        [DataMember] public List<Guid> CarrierIDs { get; set; }
        [DataMember] public Guid? CompanyID { get; set; }
        [DataMember] public Guid? DatabaseID { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public List<string> CarrierCodes { get; set; }
        [DataMember] public string CarrierName { get; set; }
        [DataMember] public string IATA { get; set; }
        [DataMember] public string ICAO { get; set; }
        [DataMember] public string AccountingCode { get; set; }
        [DataMember] public string ApisCarrierCode { get; set; }
        [DataMember] public string ApisSenderID { get; set; }
    }
}
