/*
 * Where a currency is taken from: the carrier, the flight origin or destination, or the passenger.
 * NotSet at 0 is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum CurrencyLocationType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Carrier")]
        Carrier = 1,
        [EnumDescription("Flight Origin")]
        FlightOrigin = 2,
        [EnumDescription("Flight Destination")]
        FlightDestination = 3,
        [EnumDescription("Passenger")]
        Passenger = 4,
    }
}
