/*
 * Holds optional contact criteria, a group name and a contact name, as a serializable data
 * contract.
 */
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "ContactFilter")]
    public class ContactFilter
    {
        [DataMember] public string GroupName { get; set; }
        [DataMember] public string ContactName { get; set; }
    }
}
