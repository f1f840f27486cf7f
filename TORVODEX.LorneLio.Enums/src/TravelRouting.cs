/*
 * Marks a route as domestic or international. NotSet is the zero value, so it is what an
 * unassigned field holds.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TravelRouting
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Domestic")]
        Domestic = 1,

        [EnumDescription("International")]
        International = 2
    }
}
