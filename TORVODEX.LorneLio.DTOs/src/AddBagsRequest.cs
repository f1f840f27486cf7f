/*
 * Pairs a CheckInType value with a Passengers collection in one request.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs
{
    public class AddBagsRequest
    {
        public CheckInType CheckInType { get; set; }
        public Passengers Passengers { get; set; }
    }
}
