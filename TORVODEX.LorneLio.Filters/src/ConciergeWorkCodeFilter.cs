/*
 * Holds optional work code criteria as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "ConciergeWorkCodeFilter")]
    public class ConciergeWorkCodeFilter
    {
        [DataMember] public Guid? WorkCodeID { get; set; }
        [DataMember] public string Code { get; set; }

        /// <summary>
        /// Each flag is a nullable bool, so null, true and false stay three distinct values when
        /// serialized.
        /// </summary>
        [DataMember] public bool? IsWeekend { get; set; }
        [DataMember] public bool? IsNight { get; set; }
        [DataMember] public bool? IsHoliday { get; set; }
        [DataMember] public bool? IsAdditionalCharge { get; set; }
    }
}
