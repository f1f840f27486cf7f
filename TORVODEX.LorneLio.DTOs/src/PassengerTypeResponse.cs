/*
 * Wraps a single PassengerType enum value as a response.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerTypeResponse
    {
        public PassengerType PassengerType { get; set; }
    }
}
