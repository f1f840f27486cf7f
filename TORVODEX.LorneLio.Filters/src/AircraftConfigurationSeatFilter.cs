/*
 * Holds optional seat criteria within an aircraft configuration, keyed by configuration and seat
 * type IDs plus seat number, caption, location and cabin class strings.
 */
using System;
using System.Runtime.Serialization;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftConfigurationSeatFilter")]
    public class AircraftConfigurationSeatFilter
    {
        [DataMember]
        public Guid? AircraftConfigurationSeatID { get; set; }
        [DataMember]
        public Guid? AircraftConfigurationID { get; set; }
        [DataMember]
        public Guid? AircraftSeatTypeID { get; set; }
        [DataMember]
        public string SeatNo { get; set; }
        [DataMember]
        public string SeatCaption { get; set; }
        [DataMember]
        public string SeatLocation { get; set; }
        /// <summary>
        /// This is a plain code string, the same kind of value carried alone by
        /// AircraftCabinClassFilter.ClassCode.
        /// </summary>
        [DataMember]
        public string CabinClassCode { get; set; }
    }

}
