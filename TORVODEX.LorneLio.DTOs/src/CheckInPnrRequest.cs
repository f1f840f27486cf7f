/*
 * Asks to check in one PNR on the given Flights, naming the check-in type and the device.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs
{
    public class CheckInPnrRequest
    {
        public CheckInType CheckInType { get; set; }
        public string DeviceName { get; set; }
        public Flights Flights { get; set; }
        public string PNR { get; set; }
    }
}
