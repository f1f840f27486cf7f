/*
 * Holds optional aircraft type criteria: one ID or a list of IDs, make, model and type strings,
 * and a body type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftTypeFilter")]
    public class AircraftTypeFilter
{
        [DataMember]
        public Guid? AircraftTypeID { get; set; }
        [DataMember]
        public List<Guid> AircraftTypeIDs { get; set; }
        [DataMember]
        public string Make { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string Type { get; set; }
        /// <summary>
        /// This shares the AircraftBodyType enum with AircraftBodyTemplateFilter.BodyType.
        /// </summary>
        [DataMember]
        public AircraftBodyType? BodyType { get; set; }
    }

}
