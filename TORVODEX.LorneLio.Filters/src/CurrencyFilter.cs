/*
 * Holds optional currency criteria as a serializable data contract. IsBase is a nullable flag, so
 * null stays distinct from false.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CurrencyFilter")]
    public class CurrencyFilter
    {
        [DataMember] public string Code { get; set; }
        [DataMember] public string CurrencyName { get; set; }
        [DataMember] public string Symbol { get; set; }
        [DataMember] public string CountryCode { get; set; }
        [DataMember] public bool? IsBase { get; set; }
    }
}
