/*
 * Names thirteen report kinds, valued zero to twelve in declaration order, so inserting a member
 * shifts the values of all later ones.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum Reports
    {
        PassengerManifest,
        WatchilstVetting,
        SpecialServiceRequests,
        GoShowPassengers,
        NoShowPassengers,
        SelecteePassengers,
        EmptySeats,
        LoadManifest,
        WeightDistribution,
        BaggageSummary,
        VoucherSummary,
        AncillarySummary,
        UnpaidAncillaries
    }
}
