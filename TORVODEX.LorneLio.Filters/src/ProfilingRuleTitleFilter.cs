/*
 * Holds optional profiling rule title criteria as a data contract: ID, rule name and caption, each
 * nullable.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "ProfilingRuleTitleFilter")]
    public class ProfilingRuleTitleFilter
    {
        [DataMember]
        public Guid? ProfilingRuleTitleID { get; set; }

        [DataMember]
        public string RuleName { get; set; }

        [DataMember]
        public string Caption { get; set; }
    }
}
