/*
 * Holds optional state criteria as a data contract: country code, two-letter code and state name,
 * each nullable.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "StateFilter")]
    public class StateFilter
    {
        [DataMember]
        public string CountryCode { get; set; }

		[DataMember]
		public string TwoLetterCode { get; set; }

		[DataMember]
		public string StateName { get; set; }
    }
}
