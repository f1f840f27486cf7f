/*
 * Airport code, bar code string and a session Guid sent as one request.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class AuthenticatePassengerRequest
    {
        public string AirportCode { get; set; }
        public string BarCode { get; set; }
        public Guid SessionToken { get; set; }
    }
}
