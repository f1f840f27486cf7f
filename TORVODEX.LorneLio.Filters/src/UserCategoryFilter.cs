/*
 * A serializable contract of three optional values, where null on each member keeps an unset value
 * distinct from an empty name, zero or false.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "UserCategoryFilter")]
    public class UserCategoryFilter
    {
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public byte? Rank { get; set; }
        [DataMember]
        public Boolean? IsAdmin { get; set; }
    }
}
