/*
 * Holds optional criteria for supervisor override audit entries: a date range, an action, and the
 * agent and supervisor usernames.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "SupervisorOverrideAuditTrailFilter")]
    public class SupervisorOverrideAuditTrailFilter
    {
        /// <summary>
        /// Unlike AuditTrailFilter, every member here is nullable and has no initializer, so an
        /// unset value is always null.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        [DataMember]
        public SupervisorOverrideAction? Action { get; set; }
        [DataMember]
        public string AgentUsername { get; set; }
        [DataMember]
        public string SupervisorUsername { get; set; }
    }

}
