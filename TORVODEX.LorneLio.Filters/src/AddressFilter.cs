/*
 * Holds optional address lookup criteria for data contract serialization; every member is
 * nullable, so any criterion can be left unset.
 */
using System;
using System.Runtime.Serialization;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AddressFilter")]
    public class AddressFilter
    {
        [DataMember]
        public Guid? AddressID { get; set; }
        [DataMember]
        public string Location { get; set; }
        [DataMember]
        public bool? IsCommonAddress { get; set; }
    }

}
