/*
 * A DocumentIDInfo, the PassengerInfo it belongs to and a session Guid in one request.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class RegisterPassengerIDRequest
    {
        public DocumentIDInfo DocumentID { get; set; }
        public PassengerInfo Passenger { get; set; }
        public Guid SessionToken { get; set; }
    }
}
