/*
 * Holds optional criteria for miscellaneous charges, using the same template, category, name,
 * amount, active flag and date fields as the other ancillary charge filters, with no type-specific
 * fields.
 */
using System;
using System.Runtime.Serialization;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AncillaryMiscellaneousChargeFilter")]
    public class AncillaryMiscellaneousChargeFilter
{
        [DataMember]
        public Guid? AncillaryMiscellaneousChargeID { get; set; }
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
        /// Null here means no amount was given, which differs from an amount of zero.
        /// </summary>
        [DataMember]
        public decimal? Amount { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        /// <summary>
        /// This single date is separate from the ActiveStartDate to ActiveEndDate range that
        /// follows.
        /// </summary>
        [DataMember]
        public DateTime? ActiveDate { get; set; }
        [DataMember]
        public DateTime? ActiveStartDate { get; set; }
        [DataMember]
        public DateTime? ActiveEndDate { get; set; }
    }

}
