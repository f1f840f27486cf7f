/*
 * A data contract of nullable travel-document, carrier, route and status values, with no logic of
 * its own, so callers set and read every value. No DataMember sets Order, so
 * DataContractSerializer writes the members in alphabetical order. The fixed contract Name keeps
 * the wire name stable even if the class is renamed.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "BlacklistTravelDocumentFilter")]
    public class BlacklistTravelDocumentFilter
    {
        [DataMember]
        public Guid? BlacklistTravelDocumentID { get; set; }
        [DataMember]
        public string TravelDocCode { get; set; }
        [DataMember]
        public string TravelDocIssue { get; set; }
        [DataMember]
        public Boolean? IsTravelDocRange { get; set; }
        [DataMember]
        public string TravelDocNo { get; set; }
        [DataMember]
        public string TravelDocNoPrefix { get; set; }
        /// <summary>
        /// The sequence bounds are strings rather than numbers, so leading zeros and non-digit
        /// characters are kept exactly as sent.
        /// </summary>
        [DataMember]
        public string TravelDocSeqNoStart { get; set; }
        [DataMember]
        public string TravelDocSeqNoEnd { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public string OriginCountryEntity { get; set; }
        [DataMember]
        public string DestinationCountryEntity { get; set; }
        [DataMember]
        public string OriginAirport { get; set; }
        [DataMember]
        public string DestinationAirport { get; set; }
        [DataMember]
        public Boolean? IsActive { get; set; }
    }
}
