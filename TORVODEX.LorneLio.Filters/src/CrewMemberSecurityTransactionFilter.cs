/*
 * Holds optional criteria for crew security transactions, a crew member ID and a country entity
 * string, as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CrewMemberSecurityTransactionFilter")]
    public class CrewMemberSecurityTransactionFilter
    {
        [DataMember] public Guid? CrewMemberID { get; set; }
        [DataMember] public string CountryEntity { get; set; }
    }
}
