/*
 * Holds optional criteria, a vaccination-exemption identifier and a country entity, for selecting
 * health-check vaccination exemptions as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.HealthCheckVaccinationExemptionFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "HealthCheckVaccinationExemptionFilter")]
    public class HealthCheckVaccinationExemptionFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? HealthCheckVaccinationExemptionID { get; set; }

        [DataMember]
        public String? CountryEntity { get; set; }
        #endregion

    }

}
