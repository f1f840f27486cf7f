/*
 * Where a bag came from. Local at 0 is the default.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum BagSourceIndicator
    {
        Local = 0,
        Terminating = 1,
        Transfer = 2,
        Remote = 3,
        Checkin = 4,
        PassportControl = 5,
        Reclaim = 6
    }
}
