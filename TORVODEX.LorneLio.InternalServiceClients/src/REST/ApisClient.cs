/*
 * Triggers and reads APIS processing on the service, all through GET requests whose flight
 * identity travels in the query string as a Guid and a segment number. Results come back as a bool
 * or as requirement objects.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class ApisClient : BaseClient
    {
        public static async Task<bool> ProcessFlightBatchPreVetApisMessages()
        {
            return await GetDataAsync<bool>("apis/ProcessFlightBatchPreVetApisMessages");
        }

        /// <summary>
        /// flightSegmentNo is a byte, so segment numbers range from 0 to 255.
        /// </summary>
        public static async Task<bool> BatchPreVetFlight(Guid flightID, byte flightSegmentNo)
        {
            return await GetDataAsync<bool>(string.Format("apis/batchprevet?flightID={0}&flightSegmentNo={1}", flightID, flightSegmentNo));
        }

        public static async Task<bool> SendFlightCloseOut(Guid flightID, byte flightSegmentNo, bool isPreDeparture, bool isInboundRouting)
        {
            // The route puts routing before timing, e.g. inbound with pre-departure gives
            // apis/flightcloseout/inboundpredeparture?flightID=...&flightSegmentNo=..., and
            // outbound with post-departure gives outboundpostdeparture.
            string nextAPIS = (isPreDeparture) ? "predeparture" : "postdeparture";
            string routing = (isInboundRouting) ? "inbound" : "outbound";

            return await GetDataAsync<bool>(string.Format("apis/flightcloseout/{0}{1}?flightID={2}&flightSegmentNo={3}", 
                routing, nextAPIS, flightID, flightSegmentNo));
        }

        /// <summary>
        /// Unlike the other lookups, this one also names a database in the query string, sent as
        /// given.
        /// </summary>
        public static async Task<FlightApisComplianceRequirement> GetFlightApisComplianceRequirement(string dbName, Guid flightID, byte flightSegmentNo)
        {
            var uriSuffix = string.Format("apis/GetFlightApisComplianceRequirement?dbName={0}&flightID={1}&flightSegmentNo={2}",
                dbName, flightID, flightSegmentNo);

            var flightApisComplianceRequirement = await GetDataAsync<FlightApisComplianceRequirement>(uriSuffix);

            return flightApisComplianceRequirement;
        }

        public static async Task<PassengerCheckInRequirements> GetPassengerCheckInRequirements(Guid flightID)
        {
            // The segment number is always sent as 1 here, since the method takes no segment
            // argument.
            var uriSuffix = string.Format("apis/getpassengercheckinrequirements?flightID={0}&flightSegmentNo={1}",
                flightID, 1);

            var checkInRequirements = await GetDataAsync<PassengerCheckInRequirements>(uriSuffix);

            return checkInRequirements;
        }

        public static async Task<CrewMemberCheckInRequirements> GetCrewMemberCheckInRequirements(Guid flightID, byte flightSegmentNo)
        {
            var uriSuffix = string.Format("apis/getcrewcheckinrequirements?flightID={0}&flightSegmentNo={1}",
                flightID, flightSegmentNo);

            var checkInRequirements = await GetDataAsync<CrewMemberCheckInRequirements>(uriSuffix);

            return checkInRequirements;
        }
    }
}
