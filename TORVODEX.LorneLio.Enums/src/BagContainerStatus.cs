/*
 * Container states. Unprocessed at 3 has no description, unlike Active and Closed.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagContainerStatus
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Active")]
        Active = 1,
        [EnumDescription("Closed")]
        Closed = 2,
        Unprocessed = 3
    }
}
