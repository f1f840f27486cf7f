/*
 * Holds optional aircraft load criteria: a load ID, the tail as either an ID or a number string,
 * load type, direction, and hold, compartment and position strings.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftLoadFilter")]
    public class AircraftLoadFilter
    {
        [DataMember]
        public Guid? AircraftLoadID { get; set; }
        [DataMember]
        public Guid? AircraftTailID { get; set; }
        /// <summary>
        /// The tail can be given by ID, by this number string, or by both, since neither property
        /// excludes the other.
        /// </summary>
        [DataMember]
        public string AircraftTailNo { get; set; }
        [DataMember]
        public AircraftLoadType? AircraftLoadType { get; set; }
        [DataMember]
        public AircraftDirection? Direction { get; set; }
        [DataMember]
        public string Hold { get; set; }
        [DataMember]
        public string Compartment { get; set; }
        [DataMember]
        public string Position { get; set; }
    }

}
