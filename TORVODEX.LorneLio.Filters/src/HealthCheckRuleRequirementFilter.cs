/*
 * Carries two optional identifiers for selecting health-check rule requirements, either directly
 * or by their parent rule.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.HealthCheckRuleRequirementFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "HealthCheckRuleRequirementFilter")]
    public class HealthCheckRuleRequirementFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? HealthCheckRuleRequirementID { get; set; }

        /// <summary>
        /// HealthCheckRuleID refers to a rule by identifier only; the rule itself is not embedded.
        /// </summary>
        [DataMember]
        public Guid? HealthCheckRuleID { get; set; }
        #endregion

    }

}
