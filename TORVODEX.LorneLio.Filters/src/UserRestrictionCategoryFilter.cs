/*
 * A serializable contract holding an optional ID and name, each null when unset, with a fixed
 * contract Name for the wire.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "UserRestrictionCategoryFilter")]
    public class UserRestrictionCategoryFilter
    {
        [DataMember]
        public Guid? UserRestrictionCategoryID { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}
