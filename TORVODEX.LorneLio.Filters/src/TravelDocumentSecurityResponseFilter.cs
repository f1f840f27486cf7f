/*
 * Holds optional criteria for travel document security responses as a data contract: country
 * entity, response code, three flags and an ID.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TravelDocumentSecurityResponseFilter")]
    public class TravelDocumentSecurityResponseFilter
    {
        [DataMember]
        public string CountryEntity { get; set; }

        [DataMember]
        public string ResponseCode { get; set; }

        [DataMember]
        public bool? IsClearToBoard { get; set; }

        [DataMember]
        public bool? IsWarning { get; set; }

        [DataMember]
        public bool? IsOutageResponse { get; set; }

		/// <summary>
		/// A public field rather than a property, which DataMember serializes the same way.
		/// </summary>
		[DataMember]
		public System.Guid? TravelDocumentSecurityResponseID;
	}
}
