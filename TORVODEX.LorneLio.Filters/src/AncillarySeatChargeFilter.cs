/*
 * Holds optional seat charge criteria: the shared ancillary charge fields plus a fare class and a
 * seat type ID.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AncillarySeatChargeFilter")]
    public class AncillarySeatChargeFilter
{
        [DataMember]
        public Guid? AncillarySeatChargeID { get; set; }
        [DataMember]
        public Guid? TemplateID { get; set; }
        [DataMember]
        public Guid? CategoryID { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public string ChargeName { get; set; }
        [DataMember]
        public string CategoryCode { get; set; }
        /// <summary>
        /// A single fare class string, unlike the include and exclude strings in
        /// AncillaryBagChargeFilter.
        /// </summary>
        [DataMember]
        public string FareClass { get; set; }
        /// <summary>
        /// A seat type ID, the same kind of ID as AircraftSeatTypeFilter.AircraftSeatTypeID.
        /// </summary>
        [DataMember]
        public Guid? SeatTypeID { get; set; }
        [DataMember]
        public decimal? Amount { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        /// <summary>
        /// As in the other charge filters, a single ActiveDate sits next to a start and end range,
        /// and all three are nullable.
        /// </summary>
        [DataMember]
        public DateTime? ActiveDate { get; set; }
        [DataMember]
        public DateTime? ActiveStartDate { get; set; }
        [DataMember]
        public DateTime? ActiveEndDate { get; set; }
    }

}
