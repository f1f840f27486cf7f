/*
 * Search criteria for a check-in PNR lookup by route, PNR and name; DepartureDate and DOB are
 * nullable, so either can be left out.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class GetCheckInPnrRequest
    {
        public DateTime? DepartureDate { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string PNR { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public DateTime? DOB { get; set; }
    }
}
