/*
 * Holds optional criteria for aircraft body templates: an ID, a layout string and a body type,
 * each nullable.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftBodyTemplateFilter")]
    public class AircraftBodyTemplateFilter
    {
        [DataMember]
        public Guid? AircraftBodyTemplateID { get; set; }
        [DataMember]
        public string Layout { get; set; }
        /// <summary>
        /// This uses the same nullable enum as AircraftTypeFilter.BodyType.
        /// </summary>
        [DataMember]
        public AircraftBodyType? BodyType { get; set; }
    }

}
