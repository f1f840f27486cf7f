/*
 * Holds optional criteria for security travel document responses as a data contract: country
 * entity, response and display codes, and four nullable flags. It has no ID member, unlike
 * TravelDocumentSecurityResponseFilter.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "SecurityTravelDocResponseFilter")]
    public class SecurityTravelDocResponseFilter
    {
        [DataMember]
        public string CountryEntity { get; set; }

        [DataMember]
        public string ResponseCode { get; set; }
        
        [DataMember]
        public string DisplayCode { get; set; }
        
        [DataMember]
        public bool? IsClearToBoard { get; set; }
        
        [DataMember]
        public bool? IsWarning { get; set; }
        
        [DataMember]
        public bool? IsOutageResponse { get; set; }
        
        [DataMember]
        public bool? IsActive { get; set; }
    }
}
