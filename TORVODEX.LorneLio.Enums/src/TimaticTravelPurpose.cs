/*
 * Purpose of the journey given to a Timatic check: vacation, business or duty, each with a
 * matching description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticTravelPurpose
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Vacation")]
        Vacation = 1,

        [EnumDescription("Business")]
        Business = 2,

        [EnumDescription("Duty")]
        Duty = 3
    }
}
