/*
 * Bundles optional delay-code lookup criteria into the DelayCodeFilter data contract. Nullable
 * members let null stand apart from an empty string or a default value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#nullable enable

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.DelayCodeFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "DelayCodeFilter")]
    public class DelayCodeFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? DelayCodeID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        /// <summary>
        /// CarrierCodes has no initializer, so it stays null unless assigned. It is serialized
        /// separately from the single CarrierCode, and nothing here relates the two.
        /// </summary>
        [DataMember]
        public List<String> CarrierCodes { get; set; }

        [DataMember]
        public String? Code { get; set; }

        [DataMember]
        public String? NumericCode { get; set; }

        [DataMember]
        public String? Name { get; set; }
        #endregion

    }

}
