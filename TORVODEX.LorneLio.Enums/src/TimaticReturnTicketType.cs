/*
 * Records whether the traveller holds a return ticket. The descriptions map Ticket to Yes and
 * NoTicket to No.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticReturnTicketType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Yes")]
        Ticket = 1,

        [EnumDescription("No")]
        NoTicket = 2
    }
}
