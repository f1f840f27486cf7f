/*
 * A data contract of optional watchlist-vetting values covering flight, segment, owner, passenger
 * name, date of birth and import source, with no logic of its own.
 */
using TORVODEX.LorneLio.Enums;
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "WatchlistVettingTransactionFilter")]
    public class WatchlistVettingTransactionFilter
    {
        [DataMember]
        public Guid? WatchlistVettingTransactionID { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public Guid? FlightID { get; set; }
        /// <summary>
        /// Being a byte, a segment number can only range from 0 to 255.
        /// </summary>
        [DataMember]
        public byte? FlightSegmentNo { get; set; }
        [DataMember]
        public WatchlistVetTransactionOwnerType? OwnerType { get; set; }
        [DataMember]
        public Guid? OwnerID { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string MiddleName { get; set; }
        /// <summary>
        /// DataContractSerializer keeps a DateTime's Kind on the wire, so a Utc or Local value
        /// arrives with its zone marking intact.
        /// </summary>
        [DataMember]
        public DateTime? DOB { get; set; }
        [DataMember]
        public string ImportedFrom { get; set; }
        [DataMember]
        public string Username { get; set; }

    }
}
