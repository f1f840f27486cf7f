/*
 * Seat actions, with None at 0 as the default.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum AircraftSeatAction
    {
        None = 0,

        Block = 1,
        BlockOrigin = 2,
        BlockDestination = 3,
        Unblock = 4,
        Release = 5
    }
}
