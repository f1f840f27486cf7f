/*
 * Exposes the flight service's REST routes as static methods. Each method builds a relative URI,
 * sends it through the inherited GetDataAsync, PostDataAsync or DeleteDataAsync helper, and
 * returns the deserialized reply as it comes back. Lookups, seat checks and deletes carry their
 * identifiers in the query string. Saves, imports and filter queries post an entity or an
 * ApiMessageRequest body instead. The class declares no fields of its own, so no method relies on
 * another having been called first.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Extensions;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class FlightClient : BaseClient
    {
        public static async Task<Flight> GetFlightByID(Guid flightID, byte flightSegmentNo)
        {
            // A Guid interpolates in its default hyphenated 36-character form and the byte segment
            // number as plain decimal, for example flightSegmentNo=1.
            var flight = await GetDataAsync<Flight>($"flights/GetFlightByID?flightID={flightID}&flightSegmentNo={flightSegmentNo}");
            return flight;
        }

        public static async Task<Flight> GetFlightByExternalID(string externalID, string originIATA)
        {
            // Both values are joined into the query exactly as given. A null argument becomes an
            // empty value such as originIATA=, because string concatenation treats null as empty.
            Flight flight = await GetDataAsync<Flight>("flights/GetFlightByExternalID?externalID=" + externalID + "&originIATA=" + originIATA);
            return flight;
        }

        public static async Task<int> GetFlightDurationInMinutes(Guid flightID, byte segmentNo)
        {
            // The segmentNo parameter is sent under the query name flightSegmentNo, as the other
            // segment lookups do. The reply is read directly as an int number of minutes.
            int durationInMinutes = await GetDataAsync<int>($"flights/GetFlightDurationInMinutes?flightID={flightID}&flightSegmentNo={segmentNo}");
            return durationInMinutes;
        }

        public static async Task<Flight> GetFlightByItinerary(string carrierCode, string flightNo, DateTime? departureDate, string origin)
        {
            // departureDate is nullable and is formatted by the ToIsoFormatString extension before
            // it is placed between flightNo and origin.
            Flight flight = await GetDataAsync<Flight>("flights/GetFlightByItinerary?carrierCode=" + carrierCode + "&flightNo=" + flightNo + "&departureDate=" + departureDate.ToIsoFormatString() + "&origin=" + origin);
            return flight;
        }

        public static async Task<FlightApisComplianceRequirement> GetFlightApisComplianceRequirement(Guid flightSegmentID)
        {
            // The compliance requirement is keyed by a single flight segment ID, not by flight ID
            // plus segment number.
            var result = await GetDataAsync<FlightApisComplianceRequirement>($"flights/GetFlightApisComplianceRequirement?flightSegmentID={flightSegmentID}");

            return result;
        }

        public static async Task<Flights> GetActiveFlights()
        {
            Flights flights = await GetDataAsync<Flights>("flights/GetActiveFlights");
            return flights;
        }

        public static async Task<Flight> GetFlight(FlightFilter filter, IncludeEntitiesFilter includes = null)
        {
            string uri = "flights/GetFlight";

            // The filter is wrapped in an ApiMessageRequest with Includes set from the argument,
            // so a call without includes sends a null Includes member.
            var result = await PostDataAsync<Flight>(uri, new ApiMessageRequest<FlightFilter>() { Filter = filter, Includes = includes });

            return result;
        }

        public static async Task<Flights> GetFlightsByFilter(FlightFilter filter, IncludeEntitiesFilter includes = null)
        {
            string uri = "flights/GetFlightsByFilter";

            // The request has the same shape as GetFlight but is deserialized as a Flights
            // collection.
            var result = await PostDataAsync<Flights>(uri, new ApiMessageRequest<FlightFilter>() { Filter = filter, Includes = includes });

            return result;
        }

        public static async Task<Flights> GetFlightsByFilterPaging(FlightFilter filter, Paging paging = null, IncludeEntitiesFilter includes = null)
        {
            string uri = "flights/GetFlightsByFilterPaging";

            // Paging travels in the same ApiMessageRequest as the filter and includes, and
            // defaults to null when the caller gives none.
            var result = await PostDataAsync<Flights>(uri, new ApiMessageRequest<FlightFilter>() { Filter = filter, Includes = includes, Paging = paging });

            return result;
        }

        public static async Task<Flights> GetActiveFlightsWithOriginOrDestinationMatching(string iataCode)
        {
            // Targets the bare flights route with only an iata parameter. GetFlights below uses
            // the same route with date-range parameters.
            Flights flights = await GetDataAsync<Flights>("flights?iata=" + iataCode);
            return flights;
        }

        public static async Task<Flights> GetFlights(DateTime? scheduledDepartureStartDate, DateTime? scheduledDepartureEndDate,
                                                     FlightType type = FlightType.OutboundAndInbound, FlightStatus status = FlightStatus.NotSet,
                                                     string carrierCode = null, string flightNo = null, string tailNo = null, string originIATA = null, string destinationIATA = null)
        {
            string queryString = string.Empty;

            // Start date, end date and type are sent on every call, and type interpolates as its
            // enum name. For example, GetFlights(start, end, carrierCode: "XY") yields
            // flights?scheduledDepartureStartDate=…&scheduledDepartureEndDate=…&type=OutboundAndInbound&carrierCode=XY.
            queryString = $"flights?scheduledDepartureStartDate={scheduledDepartureStartDate.ToIsoFormatString()}&scheduledDepartureEndDate={scheduledDepartureEndDate.ToIsoFormatString()}&type={type}";

            // FlightStatus.NotSet means no status filter, so that parameter is left out instead of
            // being sent as NotSet.
            if (status != FlightStatus.NotSet)
            {
                queryString += $"&status={status}";
            }

            // Each optional filter is skipped only when it is null. An empty string still appends
            // the key with no value, giving &carrierCode= with nothing after it.
            if (carrierCode != null)
            {
                queryString += "&carrierCode=" + carrierCode;
            }

            if (flightNo != null)
            {
                queryString += "&flightNo=" + flightNo;
            }

            if (tailNo != null)
            {
                queryString += "&tailNo=" + tailNo;
            }

            if (originIATA != null)
            {
                queryString += "&originIATA=" + originIATA;
            }

            if (destinationIATA != null)
            {
                queryString += "&destinationIATA=" + destinationIATA;
            }

            var flights = await GetDataAsync<Flights>(queryString);
            
            return flights;
        }

        public static async Task<Flight> SaveFlight(Flight flight)
        {
            // Reassigning the parameter only changes the local reference. The caller's variable
            // still points to the object it passed, and the returned Flight is the deserialized
            // reply.
            flight = await PostDataAsync<Flight>("flights/saveflight", flight);
            return flight;
        }

        public static async Task<Flight> SaveFlightExternalReservationID(Flight flight)
        {
            // As with SaveFlight, the method returns the server's reply object rather than the
            // instance that was posted.
            flight = await PostDataAsync<Flight>("flights/SaveFlightExternalReservationID", flight);

            return flight;
        }

        public static async Task<SaveFlightReply> ImportFlight(Flight flight)
        {
            // Posts a single flight and returns a SaveFlightReply rather than the flight itself.
            // ImportFlights below does the same for a whole Flights collection and returns an
            // ImportFlightScheduleReply.
            var result = await PostDataAsync<SaveFlightReply>("flights/importflight", flight);
            return result;
        }

        public static async Task<ImportFlightScheduleReply> ImportFlights(Flights flights)
        {
            var result = await PostDataAsync<ImportFlightScheduleReply>("flights/importflights", flights);
            return result;
        }

        public static async Task<bool> DeleteFlightByID(Guid flightID)
        {
            // The bool reply is passed straight back. This client adds no check of its own on
            // whether the delete happened.
            bool success = await DeleteDataAsync<bool>($"flights/DeleteFlightByID?flightID={flightID}");
            return success;
        }

        public static async Task<bool> DeleteFlightByExternalID(string externalID)
        {
            bool success = await DeleteDataAsync<bool>("flights/DeleteFlightByExternalID?externalID=" + externalID);
            return success;
        }

        public static async Task<AircraftConfigurationSeatCharges> GetAircraftConfigurationSeatCharges(string carrierCode)
        {
            // Seat charges are looked up by carrier code alone, with no flight identifier.
            AircraftConfigurationSeatCharges aircraftConfigurationSeatCharges = await GetDataAsync<AircraftConfigurationSeatCharges>("flights/GetAircraftConfigurationSeatCharges?carrierCode=" + carrierCode);

            return aircraftConfigurationSeatCharges;
        }

        public static async Task<FlightSegmentSeats> GetFlightSegmentSeats(Guid flightID, byte flightSegmentNo, Guid passengerID)
        {
            // The seat request carries the passenger ID as well as the flight and segment.
            FlightSegmentSeats flightsegmentSeats = await GetDataAsync<FlightSegmentSeats>($"flights/GetFlightSegmentSeats?flightID={flightID}&flightSegmentNo={flightSegmentNo}&passengerID={passengerID}");

            return flightsegmentSeats;
        }

        public static async Task<AircraftSeats> GetAvailableSeats(Guid flightID, byte flightSegmentNo, Guid passengerID)
        {
            AircraftSeats seats = new AircraftSeats();

            // The reply replaces the AircraftSeats instance created above, so the caller receives
            // whatever GetDataAsync yields.
            seats = await GetDataAsync<AircraftSeats>($"flights/availableseats?flightID={flightID}&flightSegmentNo={flightSegmentNo}&passengerID={passengerID}");
            return seats;
        }

        public static async Task<AircraftSeats> GetUnavailableSeats(Guid flightID, byte flightSegmentNo, Guid passengerID)
        {
            AircraftSeats seats = new AircraftSeats();

            seats = await GetDataAsync<AircraftSeats>($"flights/unavailableseats?flightID={flightID}&flightSegmentNo={flightSegmentNo}&passengerID={passengerID}");

            return seats;
        }

        public static async Task<AircraftSeats> GetOccupiedSeats(Guid flightID, byte flightSegmentNo)
        {
            AircraftSeats seats = new AircraftSeats();

            // The occupied and blocked seat lookups take no passenger ID, unlike the available and
            // unavailable lookups above.
            seats = await GetDataAsync<AircraftSeats>($"flights/occupiedseats?flightID={flightID}&flightSegmentNo={flightSegmentNo}");

            return seats;
        }

        public static async Task<AircraftSeats> GetBlockedSeats(Guid flightID, byte flightSegmentNo)
        {
            AircraftSeats seats = new AircraftSeats();

            seats = await GetDataAsync<AircraftSeats>($"flights/blockedseats?flightID={flightID}&flightSegmentNo={flightSegmentNo}");

            return seats;
        }

        public static async Task<bool> IsSeatAvailable(Guid flightID, byte flightSegmentNo, string seatNo, Guid passengerID)
        {
            // seatNo is inserted into the query as given, next to the flight, segment and
            // passenger identifiers.
            bool result = await GetDataAsync<bool>($"flights/isseatavailable?flightID={flightID}&flightSegmentNo={flightSegmentNo}&seatNo={seatNo}&passengerID={passengerID}");

            return result;
        }

        public static async Task<bool> BlockSeat(BlockedSeat blockedSeat)
        {
            // Blocking posts a BlockedSeat body. UnblockSeat below identifies the seat only by
            // flight, segment and seat number in a GetDataAsync query.
            bool success = await PostDataAsync<bool>("flights/blockseat", blockedSeat);

            return success;
        }

        public static async Task<bool> UnblockSeat(Guid flightID, byte flightSegmentNo, string seatNo)
        {
            bool success = await GetDataAsync<bool>($"flights/unblockseat?flightID={flightID}&flightSegmentNo={flightSegmentNo}&seatNo={seatNo}");

            return success;
        }

        public static async Task<bool> ProcessWorkflowStep(Guid flightID, byte flightSegmentNo, Guid workflowStepID)
        {
            // All three identifiers go in the query string and the body argument is null, so the
            // POST carries no payload of its own.
            bool success = await PostDataAsync<bool>($"flights/ProcessWorkflowStep?flightID={flightID}&flightSegmentNo={flightSegmentNo}&workflowStepID={workflowStepID}", null);

            return success;
        }

        public static async Task<FlightMilestones> GetFlightMilestones(Guid flightID, byte flightSegmentNo)
        {
            FlightMilestones milestones = await GetDataAsync<FlightMilestones>($"flights/flightmilestones?flightID={flightID}&flightSegmentNo={flightSegmentNo}");

            return milestones;
        }

        public static async Task<FlightRemarks> GetFlightRemarks(Guid flightSegmentID)
        {
            // Remarks are keyed by flight segment ID, while the milestone lookup above uses flight
            // ID plus segment number.
            FlightRemarks remarks = await GetDataAsync<FlightRemarks>($"flights/GetFlightRemarks?flightSegmentID={flightSegmentID}");

            return remarks;
        }

        public static async Task<FlightRemark> SaveFlightRemark(FlightRemark flightRemark)
        {
            flightRemark = await PostDataAsync<FlightRemark>("flights/SaveFlightRemark", flightRemark);
            return flightRemark;
        }

        public static async Task<bool> ProcessLdmMessages(LdmMessageRequest request)
        {
            // The LDM request is posted unchanged, and the caller gets back only a bool outcome.
            var success = await PostDataAsync<bool>("flights/ProcessLdmMessages", request);
            return success;
        }
    }
}
