using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using System;
using System.Threading.Tasks;
namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class ReportClient : BaseClient
    {
        /// <summary>
        /// The report type enum is formatted into the query by name, so the server must accept enum
        /// names.
        /// </summary>
        public static async Task<ReportResponse> GenerateReport(Guid flightID, byte flightSegmentNo, ReportType reportType) =>
            await GetDataAsync<ReportResponse>($"reports/GenerateReport?flightID={flightID}&flightSegmentNo={flightSegmentNo}&reportType={reportType}");

        /// <summary>
        /// Sends the report by email through a GET request; the recipients string is escaped into the
        /// query.
        /// </summary>
        public static async Task<bool> EmailReport(Guid flightID, byte flightSegmentNo, string emailRecipients, ReportType reportType) =>
            await GetDataAsync<bool>($"reports/EmailReport?flightID={flightID}&flightSegmentNo={flightSegmentNo}&emailRecipients={EscapeQueryValue(emailRecipients)}&reportType={reportType}");
    }
}
