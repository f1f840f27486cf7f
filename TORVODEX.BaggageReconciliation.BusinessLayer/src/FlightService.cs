/*
 * Gets flights from the BRS client and converts them into flight view models through two private
 * ConvertDTOtoBO overloads. The list overload calls the single-flight overload for each element,
 * so the field copying is written in one place. Active flights are looked up by an airport IATA
 * code that matches the origin or the destination, and a single flight is looked up by its ID.
 */
using System;
using System.Threading.Tasks;
using vm = TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.LorneLio.InternalServiceClients.REST.BRS;
using StaticFlight = TORVODEX.LorneLio.DTOs.BRS;

namespace TORVODEX.BaggageReconciliation.BusinessLayer
{
    public class FlightService
    {
        public static async Task<vm.Flights> GetActiveFlightsWithOriginOrDestinationMatching(string airportIATA)
        {
            // The client method's name is used exactly as it is declared.
            StaticFlight.Flights flightsStatic = await BrsClient.GetActiveFlightsWithOriginOrDesintationMatching(airportIATA);
         
            return ConvertDTOtoBO(flightsStatic);
        }

        /// <summary>
        /// The output keeps the order of the source list. An empty source gives an empty Flights
        /// collection.
        /// </summary>
        private static vm.Flights ConvertDTOtoBO(StaticFlight.Flights flightsDTO)
        {
            vm.Flights flightsBO = new vm.Flights();
            
            foreach(var flightStatic in flightsDTO)
            {
                // Calls the single-flight overload, which the compiler picks from the element
                // type.
                flightsBO.Add(ConvertDTOtoBO(flightStatic));
            }
            return flightsBO;
        }

        public static async Task<vm.Flight> GetFlight(Guid flightID)
        {
            var flightStatic = await BrsClient.GetFlightByID(flightID);

            return ConvertDTOtoBO(flightStatic);

        }

        /// <summary>
        /// Copies eleven fields one for one with no conversion, so the weight units and status keep
        /// the client's values. A null flight would throw on the first property read.
        /// </summary>
        private static vm.Flight ConvertDTOtoBO(StaticFlight.Flight flightDTO)
        {
            return new vm.Flight
            {
                CarrierCode = flightDTO.CarrierCode,
                DestinationIATA = flightDTO.DestinationIATA,
                ID = flightDTO.ID,
                FlightNo= flightDTO.FlightNo,
                OriginIATA = flightDTO.OriginIATA,
                ScheduledDepartureTime = flightDTO.ScheduledDepartureTime,
                ScheduledArrivalTime = flightDTO.ScheduledArrivalTime,
                TailNo = flightDTO.TailNo,
                IsContainerized = flightDTO.IsContainerized,
                Status = flightDTO.Status,
                WeightUnits = flightDTO.WeightUnits
            };
        }

    }
}
