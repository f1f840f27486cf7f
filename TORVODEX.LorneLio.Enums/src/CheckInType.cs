/*
 * Check-in channels with lowercase descriptions (agent, web, mobile, kiosk). NotSet at 0 is the
 * default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum CheckInType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("agent")]
        Agent = 1,
        [EnumDescription("web")]
        Web = 2,
        [EnumDescription("mobile")]
        Mobile = 3,
        [EnumDescription("kiosk")]
        Kiosk = 4
    }
}
