/*
 * Holds optional criteria for passenger travel categories as a data contract, matching on ID,
 * origin and destination country codes, category code and active flag, and any member may be null.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "PassengerTravelCategoryFilter")]
    public class PassengerTravelCategoryFilter
    {
        [DataMember]
        public Guid? PassengerTravelCategoryID { get; set; }

        [DataMember]
        public string OriginCountryCode { get; set; }

        [DataMember]
        public string DestinationCountryCode { get; set; }

        [DataMember]
        public string PassengerTravelCategoryCode { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }
    }
}
