/*
 * Selects which time zone a time is shown in. UTC is the zero value, so a field left unassigned
 * reads as UTC.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimeZoneType
    {
        [EnumDescription("UTC")]
        UTC = 0,

        [EnumDescription("User")]
        User = 1,

        [EnumDescription("Origin Airport")]
        OriginAirport = 2,

        [EnumDescription("Destination Airport")]
        DestinationAirport = 3,
        /// <summary>
        /// Default carries no description attribute, unlike the four members above it.
        /// </summary>
        Default = 4
    }
}
