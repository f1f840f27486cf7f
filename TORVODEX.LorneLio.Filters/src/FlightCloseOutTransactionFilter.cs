/*
 * Holds optional criteria for flight close-out transactions, keyed by transaction, flight, country
 * entity, personnel type and timeline type, as a data contract.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.FlightCloseOutTransactionFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "FlightCloseOutTransactionFilter")]
    public class FlightCloseOutTransactionFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? FlightCloseOutTransactionID { get; set; }

        [DataMember]
        public Guid? FlightID { get; set; }

        [DataMember]
        public String? CountryEntity { get; set; }

        /// <summary>
        /// PersonnelType and TimelineType use enums from TORVODEX.LorneLio.Enums. As nullables,
        /// each defaults to null rather than the enum's zero member.
        /// </summary>
        [DataMember]
        public FlightPersonnelType? PersonnelType { get; set; }

        [DataMember]
        public FlightCloseOutTimeline? TimelineType { get; set; }
        #endregion

    }

}
