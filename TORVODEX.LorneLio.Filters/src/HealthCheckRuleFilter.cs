/*
 * Holds optional health-check rule criteria, covering rule, carrier or carriers, country entity,
 * flight routing and activity, as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.HealthCheckRuleFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "HealthCheckRuleFilter")]
    public class HealthCheckRuleFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? HealthCheckRuleID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        /// <summary>
        /// CarrierCodes is null until assigned. It is serialized separately from the single
        /// CarrierCode.
        /// </summary>
        [DataMember]
        public List<String> CarrierCodes { get; set; }

        [DataMember]
        public String? CountryEntity { get; set; }

        [DataMember]
        public FlightRouting? FlightRouting { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }
        #endregion

    }

}
