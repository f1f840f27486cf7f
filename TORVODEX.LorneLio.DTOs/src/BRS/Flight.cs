/*
 * Describes one flight for bag reconciliation: carrier and flight number, origin and destination
 * IATA codes, and scheduled times. It also carries the tail number, whether bags travel in
 * containers, a free-text status and the weight unit.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class Flight
    {
        public Guid ID { get; set; }
        public string CarrierCode { get; set; }
        public string FlightNo { get; set; }
        public string OriginIATA { get; set; }
        public string DestinationIATA { get; set; }
        /// <summary>
        /// Both scheduled times are nullable DateTime values and may be absent.
        /// </summary>
        public DateTime? ScheduledDepartureTime { get; set; }
        public DateTime? ScheduledArrivalTime { get; set; }
        public string TailNo { get; set; }
        public bool IsContainerized { get; set; }
        /// <summary>
        /// Status is plain text, not an enum, so no set of allowed values is enforced here.
        /// </summary>
        public string Status { get; set; }
        public WeightUnit WeightUnits { get; set; }
    }
}
