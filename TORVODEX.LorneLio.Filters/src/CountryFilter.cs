/*
 * Holds optional country criteria, the two code lengths, a name and a union string, as a
 * serializable data contract.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CountryFilter")]
    public class CountryFilter
    {
        [DataMember] public string ThreeLetterCode { get; set; }
        [DataMember] public string TwoLetterCode { get; set; }
        [DataMember] public string CountryName { get; set; }
        [DataMember] public string Union { get; set; }
    }
}
