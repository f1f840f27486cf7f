/*
 * Holds a flight's route, schedule, aircraft and weight unit. IsContainerized and WeightUnits are
 * read elsewhere for captions and unit text.
 */
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Flight
    {
        public Guid ID { get; set; }
        public string OriginIATA { get; set; }
        public string DestinationIATA { get; set; }
        public DateTime? ScheduledDepartureTime { get; set; }
        public DateTime? ScheduledArrivalTime { get; set; }
        public string TailNo { get; set; }
        public bool IsContainerized { get; set; }
        public string FlightNo { get; set; }
        public string CarrierCode { get; set; }
        public string CarrierCodeAndFlightNo
        {
            get
            {
                // Joined with one space, e.g. carrier XY and flight 123 give "XY 123"; Flights
                // searches this text.
                return this.CarrierCode + " " + this.FlightNo;
            }
        }
        public string Status { get; set; }
        public Shared.Enums.WeightUnit WeightUnits { get; set; }
    }
}
