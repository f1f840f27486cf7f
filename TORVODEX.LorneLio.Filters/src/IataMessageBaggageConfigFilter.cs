/*
 * Holds optional criteria for IATA message baggage configurations, covering origin, destination
 * and transit airports, carrier, and three message flags, as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.IataMessageBaggageConfigFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "IataMessageBaggageConfigFilter")]
    public class IataMessageBaggageConfigFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? IataMessageBaggageConfigID { get; set; }

        [DataMember]
        public String? OriginAirport { get; set; }

        [DataMember]
        public String? DestinationAirport { get; set; }

        [DataMember]
        public String? TransitAirport { get; set; }

        [DataMember]
        public String? Carrier { get; set; }

        /// <summary>
        /// The three Has flags are bool?, each tri-state and independent, and the class allows any
        /// combination of them.
        /// </summary>
        [DataMember]
        public bool? HasOriginatingBSM { get; set; }

        [DataMember]
        public bool? HasTerminatingBSM { get; set; }

        [DataMember]
        public bool? HasBTM { get; set; }
        #endregion

    }

}
