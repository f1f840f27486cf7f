/*
 * Holds optional ticket charge criteria: the shared ancillary charge fields plus a fare class, a
 * list of SSR codes, a ticketing type and a ticketing option ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AncillaryTicketChargeFilter")]
    public class AncillaryTicketChargeFilter
{
        [DataMember]
        public Guid? AncillaryTicketChargeID { get; set; }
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
        [DataMember]
        public string FareClass { get; set; }
        /// <summary>
        /// SSR codes come as a list here, unlike the string fields in AncillaryBagChargeFilter. The
        /// list is null until assigned.
        /// </summary>
        [DataMember]
        public List<string> SsrCodes { get; set; }
        /// <summary>
        /// A ticketing type enum and a ticketing option ID can each be given on its own.
        /// </summary>
        [DataMember]
        public TicketingType? TicketType { get; set; }
        [DataMember]
        public Guid? TicketingOptionID { get; set; }
        [DataMember]
        public decimal? Amount { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        /// <summary>
        /// A single ActiveDate sits beside a separate start and end range, and all three are
        /// nullable.
        /// </summary>
        [DataMember]
        public DateTime? ActiveDate { get; set; }
        [DataMember]
        public DateTime? ActiveStartDate { get; set; }
        [DataMember]
        public DateTime? ActiveEndDate { get; set; }
}
}
