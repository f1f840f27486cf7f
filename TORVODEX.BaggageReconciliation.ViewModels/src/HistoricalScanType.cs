/*
 * Status categories that an entry in the scan history can carry, from success to unresolved.
 */
namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public enum HistoricalScanType
    {
        Success,
        Warning,
        Error,
        Syncing,
        ManualEntry,
        UnresolvedLpnScan
    }
}
