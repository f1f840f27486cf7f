/*
 * Parameters a scan can set: airport, flight, scan type, cart and aircraft hold.
 */
namespace TORVODEX.BaggageReconciliation.ViewModels.Enums
{
    public enum ScanParameterType
    {
        Airport,
        Flight,
        ScanType,
        CurrentCart,
        AircraftHold
    }
}
