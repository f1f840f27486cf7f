/*
 * Carries optional criteria for health-check attestation responses as the
 * HealthCheckAttestationResponseFilter data contract. Apart from the ID and CountryEntity, every
 * criterion is a tri-state flag.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.HealthCheckAttestationResponseFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "HealthCheckAttestationResponseFilter")]
    public class HealthCheckAttestationResponseFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? HealthCheckAttestationResponseID { get; set; }

        [DataMember]
        public String? CountryEntity { get; set; }

        /// <summary>
        /// Eight bool? criteria follow, and null and false serialize differently for each. The
        /// class does not relate one flag to another, so IsExempt and IsVaccinated can both be
        /// true.
        /// </summary>
        [DataMember]
        public bool? IsManualAttestation { get; set; }

        [DataMember]
        public bool? IsExempt { get; set; }

        [DataMember]
        public bool? IsVaccinated { get; set; }

        [DataMember]
        public bool? IsNegativeTest { get; set; }

        [DataMember]
        public bool? IsRecovered { get; set; }

        [DataMember]
        public bool? IsMinor { get; set; }

        [DataMember]
        public bool? IsClearToBoard { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }
        #endregion

    }

}
