/*
 * Airport code format. IATA is 0 and so is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AirportCodeFormat
    {
        [EnumDescription("IATA")]
        IATA = 0,
        [EnumDescription("ICAO")]
        ICAO = 1
    }
}
