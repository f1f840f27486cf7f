/*
 * Carries optional health-check vaccine criteria, covering vaccine ID, CVX code and activity, as
 * the HealthCheckVaccineFilter data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.HealthCheckVaccineFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "HealthCheckVaccineFilter")]
    public class HealthCheckVaccineFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? HealthCheckVaccineID { get; set; }

        /// <summary>
        /// CvxCode is int?, so codes travel as numbers and a leading zero in a textual code is not
        /// kept (07 becomes 7).
        /// </summary>
        [DataMember]
        public int? CvxCode { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }
        #endregion

    }

}
