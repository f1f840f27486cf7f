/*
 * Holds a country code and a postal code as a data contract, and either of them may be null.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "PostalCodeLocationFilter")]
    public class PostalCodeLocationFilter
    {
        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string PostalCode { get; set; }
    }
}
