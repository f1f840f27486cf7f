/*
 * Holds optional criteria for bag charges within an ancillary template: IDs, category and charge
 * names, fare class and SSR include and exclude strings, a bag type, charging mode flags, an
 * amount, and activity dates.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AncillaryBagChargeFilter")]
    public class AncillaryBagChargeFilter
    {
        [DataMember]
        public Guid? AncillaryBagChargeID { get; set; }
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
        /// Fare classes and SSRs are held here as single strings, not lists, unlike
        /// AncillaryTicketChargeFilter.SsrCodes. Their format is not set by this class.
        /// </summary>
        [DataMember]
        public string ApplicableFareClasses { get; set; }
        [DataMember]
        public string ExcludedFareClasses { get; set; }
        [DataMember]
        public string ApplicableSSRs { get; set; }
        [DataMember]
        public string ExcludedSSRs { get; set; }
        [DataMember]
        public Guid? BagTypeID { get; set; }
        /// <summary>
        /// The three charging flags are independent nullable bools, so any combination, including
        /// all null, can be sent.
        /// </summary>
        [DataMember]
        public bool? IsPieceChargeEnabled { get; set; }
        [DataMember]
        public bool? IsWeightChargeEnabled { get; set; }
        [DataMember]
        public bool? IsPerWeightUnitRate { get; set; }
        /// <summary>
        /// A nullable decimal keeps an unset amount (null) distinct from a zero amount.
        /// </summary>
        [DataMember]
        public decimal? Amount { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        /// <summary>
        /// ActiveDate is a single date, while ActiveStartDate and ActiveEndDate form a separate
        /// range; all three are nullable and independent.
        /// </summary>
        [DataMember]
        public DateTime? ActiveDate { get; set; }
        [DataMember]
        public DateTime? ActiveStartDate { get; set; }
        [DataMember]
        public DateTime? ActiveEndDate { get; set; }
    }
}
