/*
 * Maps gate pass operations onto the GatePasses REST routes as static methods. Queries and
 * processing calls post a GatePassFilter, a gate pass entity or a kiosk request directly as the
 * body, not wrapped in an ApiMessageRequest. Report generation and emailing use GetDataAsync with
 * the gate pass ID in the query. Each method returns the deserialized reply unchanged.
 */
using System;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.DTOs;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class GatePassClient : BaseClient
    {
        public static async Task<GatePasses> GetGatePasses(GatePassFilter filter)
        {
            // The filter is the whole body, so unlike the filter calls in FlightClient there is no
            // separate includes or paging part.
            var gatePasses = await PostDataAsync<GatePasses>("GatePasses/GetGatePassesByFilter", filter);
            return gatePasses;
        }

        public static async Task<GetGatePassResponse> GetKioskGatePass(GatePassFilter filter)
        {
            // The kiosk lookup takes the same GatePassFilter type but returns a
            // GetGatePassResponse wrapper rather than a GatePasses collection.
            var response = await PostDataAsync<GetGatePassResponse>("GatePasses/GetKioskGatePass", filter);
            return response;
        }

        public static async Task<GatePass> ProcessGatePass(GatePass gatePass)
        {
            var result = await PostDataAsync<GatePass>("GatePasses/ProcessGatePass", gatePass);
            return result;
        }

        public static async Task<GatePasses> ProcessGatePasses(GatePasses gatePasses)
        {
            var result = await PostDataAsync<GatePasses>("GatePasses/ProcessGatePasses", gatePasses);
            return result;
        }

        public static async Task<GatePassResponse> ProcessKioskGatePass(GatePassRequest gatePassRequest)
        {
            // The kiosk path posts a GatePassRequest and returns a GatePassResponse, while
            // ProcessGatePass above posts and returns a GatePass entity.
            var result = await PostDataAsync<GatePassResponse>("GatePasses/ProcessKioskGatePass", gatePassRequest);
            return result;
        }

        public static async Task<ImportStatistics> ImportGatePasses(GatePasses gatePasses)
        {
            var result = await PostDataAsync<ImportStatistics>("GatePasses/ImportGatePasses", gatePasses);
            return result;
        }

        public static async Task<ReportResponse> GenerateGatePassReport(Guid gatePassID)
        {
            // The report is requested by ID alone and comes back as a ReportResponse.
            var reply = await GetDataAsync<ReportResponse>($"GatePasses/GenerateGatePassReport?gatePassID={gatePassID}");
            return reply;
        }

        public static async Task<bool> EmailGatePassReport(Guid gatePassID, string emails)
        {
            // The recipient list is a single string passed through EscapeQueryValue before it is
            // placed in the query. The gate pass ID is interpolated in its default Guid form.
            var success = await GetDataAsync<bool>($"GatePasses/EmailGatePassReport?gatePassID={gatePassID}&emailRecipients={EscapeQueryValue(emails)}");
            return success;
        }

        public static async Task<TerminalGatePassAllotments> GetTerminalGatePassAllotments(GatePassFilter filter)
        {
            // The allotment query reuses GatePassFilter as its body.
            var response = await PostDataAsync<TerminalGatePassAllotments>("GatePasses/GetTerminalGatePassAllotments", filter);
            return response;
        }
    }
}
