/*
 * Fare classes numbered 1 to 9 in the order first, business, premium economy and economy, each
 * with a one-letter description. The letters do not follow the names' initials
 * (FirstClassDiscounted is "A"), so map through the attribute and not the name.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftFareClass
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("P")]
        FirstClassPremuim = 1,
        [EnumDescription("F")]
        FirstClass = 2,
        [EnumDescription("A")]
        FirstClassDiscounted = 3,
        [EnumDescription("J")]
        BusinessClassPremium = 4,
        [EnumDescription("C")]
        BusinessClass = 5,
        [EnumDescription("D")]
        BusinessClassDiscounted = 6,
        [EnumDescription("W")]
        PremiumEconomy = 7,
        [EnumDescription("E")]
        PremiumEconomyDiscounted = 8,
        [EnumDescription("Y")]
        Economy = 9

    }
}
