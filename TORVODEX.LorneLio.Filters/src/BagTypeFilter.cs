/*
 * Holds optional bag type criteria as a serializable data contract. Every property is nullable, so
 * an unset criterion serializes as null rather than as a default value.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "BagTypeFilter")]
    public class BagTypeFilter
    {
        [DataMember] public Guid? BagTypeID { get; set; }
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string Name { get; set; }

        [DataMember] public bool? IsCheckedBag { get; set; }
        [DataMember] public bool? HasBagTagNo { get; set; }
        [DataMember] public bool? AutoGenerateBagTagNo { get; set; }
        [DataMember] public bool? CanPrint { get; set; }
        /// <summary>
        /// This is a single nullable WeightUnit value, and its range is whatever the WeightUnit
        /// enum defines.
        /// </summary>
        [DataMember] public WeightUnit? WeightUnits { get; set; }
        [DataMember] public bool? HasMaximumWeightRestriction { get; set; }
        [DataMember] public bool? IsOversized { get; set; }
        [DataMember] public bool? IsDefault { get; set; }
        [DataMember] public bool? IsSystem { get; set; }
        [DataMember] public bool? IsActive { get; set; }
    }
}
