/*
 * Connectivity sources stored in a byte, so values must stay within 0–255. Carrier-supplied
 * options are 1–3, two more options sit at 4–5, and the airport dataline is 6. Domestic at 7 has
 * no description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ConnectivityType : byte
    {
        [EnumDescription("Not Set")]
        NotSet = 0,

        [EnumDescription("Carrier Supplied Hotspot")]
        CarrierSuppliedHotspot = 1,
        [EnumDescription("Carrier Supplied Dataline")]
        CarrierSuppliedDataline = 2,
        [EnumDescription("Carrier Supplied Internet")]
        CarrierSuppliedInternet = 3,


        [EnumDescription("TORVODEX Supplied Hotspot")]
        TORVODEXSuppliedHotspot = 4,
        [EnumDescription("TORVODEX Supplied Dataline")]
        TORVODEXSuppliedDataline = 5,


        [EnumDescription("Airport Supplied Dataline")]
        AirportSuppliedDataline = 6,
        Domestic = 7
    }
}
