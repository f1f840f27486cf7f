/*
 * Scope of a bag tracking record. System at 0 is the default.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum BagTrackingType
    {
        System = 0,
        Flight = 1,
        Passenger = 2,
        Bag = 3,
    }
}
