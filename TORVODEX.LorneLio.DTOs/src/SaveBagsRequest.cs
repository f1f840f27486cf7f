/*
 * Bags to save, tied to one flight segment by its Guid.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class SaveBagsRequest
    {
        public Bags Bags { get; set; }
        public Guid FlightSegmentID { get; set; }
    }
}
