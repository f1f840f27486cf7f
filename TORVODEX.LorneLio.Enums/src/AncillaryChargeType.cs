/*
 * Ancillary charge kinds. NotSet carries EnumIgnore, and Seat is described as "Seat Upgrade"
 * rather than by its name.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AncillaryChargeType
    {
        [EnumIgnore()]
        NotSet = 0,

        [EnumDescription("Baggage")]
        Baggage = 1,
        [EnumDescription("Seat Upgrade")]
        Seat = 2,
        [EnumDescription("Miscellaneous")]
        Miscellaneous = 3,
        [EnumDescription("Ticket")]
        Ticket = 4
    }
}
