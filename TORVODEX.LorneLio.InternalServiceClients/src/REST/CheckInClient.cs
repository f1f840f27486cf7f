/*
 * Looks up passenger bookings and checks them in through the check-in service. The lookup builds a
 * GET query string from whichever search fields are supplied. Check-in posts a request object
 * instead. The second CheckInPNR overload packs its separate arguments into that request object
 * and passes it to the posting overload.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class CheckInClient : BaseClient
    {
        public async static Task<GetCheckInPnrReply> GetCheckInPNR(CheckInType checkInType, String pnr = "", String bookingNo = "", String ticketNo = "", String lastName = "", String firstName = "", DateTime? dob = null, String origin = "", String destination = "", DateTime? departureDate = null)
        {
            String url = String.Empty;

            // The check-in type is the one parameter that is always sent. It therefore opens the
            // query string, and each later field is appended after an ampersand.
            url = $"checkin/getcheckin?checkInType={checkInType}";
            // Null or empty strings are skipped. For example, a call with only a pnr produces the
            // check-in type followed by a single pnr parameter.
            if (!String.IsNullOrEmpty(pnr))
            {
                url = $"{url}&pnr={pnr}";
            }
            if (!String.IsNullOrEmpty(bookingNo))
            {
                url = $"{url}&bookingNo={bookingNo}";
            }
            if (!String.IsNullOrEmpty(ticketNo))
            {
                url = $"{url}&ticketNo={ticketNo}";
            }
            if (!String.IsNullOrEmpty(lastName))
            {
                url = $"{url}&lastName={lastName}";
            }
            if (!String.IsNullOrEmpty(firstName))
            {
                url = $"{url}&firstName={firstName}";
            }
            // Dates are added only when they have a value, and they are formatted by the
            // ISO-format extension.
            if (dob.HasValue)
            {
                url = $"{url}&dob={dob.ToIsoFormatString()}";
            }
            if (!String.IsNullOrEmpty(origin))
            {
                url = $"{url}&origin={origin}";
            }
            if (!String.IsNullOrEmpty(destination))
            {
                url = $"{url}&destination={destination}";
            }
            if (departureDate.HasValue)
            {
                url = $"{url}&departureDate={departureDate.ToIsoFormatString()}";
            }

            return await GetDataAsync<GetCheckInPnrReply>(url);
        }

        public async static Task<CheckInPnrReply> CheckInPNR(CheckInPnrRequest request)
        {
            return await PostDataAsync<CheckInPnrReply>("checkin/checkin", request);
        }

        /// <summary>
        /// Builds the request from individual values, so callers do not have to construct a
        /// CheckInPnrRequest themselves.
        /// </summary>
        public async static Task<CheckInPnrReply> CheckInPNR(String pnr, String deviceName, Flights flights, CheckInType checkinType)
        {
            return await CheckInPNR(new CheckInPnrRequest { PNR = pnr, Flights = flights, DeviceName = deviceName, CheckInType = checkinType });
        }
    }
}
