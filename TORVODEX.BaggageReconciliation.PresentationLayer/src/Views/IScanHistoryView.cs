/*
 * Scan history screen, given its entries first through SetupList and later through UpdateScans.
 */
using System.Collections.Generic;
using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IScanHistoryView : IBaseView
    {
        void SetupList(List<HistoricalScanEntry> scans);
        void UpdateScans(List<HistoricalScanEntry> scans);
    }
}
