/*
 * Holds optional charge category criteria: an ID, a name and a code.
 */
using System;
using System.Runtime.Serialization;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AncillaryChargeCategoryFilter")]
    public class AncillaryChargeCategoryFilter
{
        [DataMember]
        public Guid? AncillaryChargeCategoryID { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public string CategoryCode { get; set; }
    }

}
