/*
 * Holds aircraft configuration lookup criteria, with configurations and tails each selectable by a
 * single ID, a list of IDs, or a tail number or name string; every member can stay unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftConfigurationFilter")]
    public class AircraftConfigurationFilter
    {
        [DataMember]
        public Guid? AircraftConfigurationID { get; set; }
        /// <summary>
        /// With no initializer, this list is null rather than empty until a caller assigns it, so
        /// code reading it must handle null.
        /// </summary>
        [DataMember]
        public List<Guid> AircraftConfigurationIDs { get; set; }
        [DataMember]
        public Guid? AircraftTypeID { get; set; }
        [DataMember]
        public Guid? AircraftTailID { get; set; }
        /// <summary>
        /// This is null by default, like AircraftConfigurationIDs, and it sits alongside the single
        /// AircraftTailID and the TailNo string.
        /// </summary>
        [DataMember]
        public List<Guid> AircraftTailIDs { get; set; }
        [DataMember]
        public string TailNo { get; set; }
        [DataMember]
        public string AircraftConfigurationName { get; set; }
        [DataMember]
        public Guid? AircraftBodyTemplateID { get; set; }
        [DataMember]
        public bool? IsDefault { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
    }

}
