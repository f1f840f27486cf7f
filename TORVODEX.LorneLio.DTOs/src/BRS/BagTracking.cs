/*
 * Records one tracking event for a bag on a flight segment: the bag and flight, the flight's date
 * and route, the activity, and the airport, location and sublocation. It also records when the
 * event happened in UTC, who entered it and any remarks.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class BagTracking
    {
        public Guid ID { get; set; }
        public Guid BagID { get; set; }
        /// <summary>
        /// BagNo sits beside BagID, and FlightNo beside FlightID, so a record names its bag and
        /// flight both by ID and by number.
        /// </summary>
        public string BagNo { get; set; }
        public Guid FlightID { get; set; }
        public string FlightNo { get; set; }
        public DateTime? FlightDate { get; set; }
        public string FlightOriginIATA { get; set; }
        public string FlightDestinationIATA { get; set; }
        /// <summary>
        /// FlightSegmentNo is a byte, so segment numbers range from 0 to 255.
        /// </summary>
        public byte FlightSegmentNo { get; set; }
        public BagTrackingActivity Activity { get; set; }
        public string Airport { get; set; }
        public string Location { get; set; }
        public string SubLocation { get; set; }
        /// <summary>
        /// Nullable, so an event may carry no timestamp.
        /// </summary>
        public DateTime? TimestampUTC { get; set; }
        public string EnteredBy { get; set; }
        public string Remarks { get; set; }
    }
}
