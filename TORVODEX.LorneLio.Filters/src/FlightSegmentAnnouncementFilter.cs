/*
 * Holds optional criteria that link a flight segment to an announcement type, each given by ID,
 * plus the link's own ID.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "FlightSegmentAnnouncementFilter")]
    public class FlightSegmentAnnouncementFilter
{
        [DataMember]
        public Guid? FlightSegmentAnnouncementID { get; set; }
        [DataMember]
        public Guid? FlightSegmentID { get; set; }
        [DataMember]
        public Guid? AnnouncementTypeID { get; set; }
    }

}
