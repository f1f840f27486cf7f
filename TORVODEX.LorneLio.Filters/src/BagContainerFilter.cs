/*
 * Holds optional bag container criteria: container and flight segment IDs, container type,
 * position count, number, priority flag and status.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "BagContainerFilter")]
    public class BagContainerFilter
    {
        [DataMember]
        public Guid? BagContainerID { get; set; }
        [DataMember]
        public Guid? FlightSegmentID { get; set; }
        [DataMember]
        public BagContainerType? BagContainerType { get; set; }
        /// <summary>
        /// A nullable byte, so any value given must fall between 0 and 255.
        /// </summary>
        [DataMember]
        public byte? BagContainerPositions { get; set; }
        [DataMember]
        public string Number { get; set; }
        [DataMember]
        public bool? IsPriority { get; set; }
        [DataMember]
        public BagContainerStatus? Status { get; set; }
    }

}
