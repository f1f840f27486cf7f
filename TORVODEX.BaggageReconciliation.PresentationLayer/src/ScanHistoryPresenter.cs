using System.Collections.Generic;
using System.Linq;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    /// <summary>
    /// Scan history presenter.
    /// </summary>
    public class ScanHistoryPresenter : BasePresenter
    {
        private List<HistoricalScanEntry> scans;
        private IScanHistoryView view;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:FenroDor.BaggageReconciliation.PresentationLayer.ScanHistoryPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="scans">Scans.</param>
        public ScanHistoryPresenter(IScanHistoryView view, List<HistoricalScanEntry> scans)
        {
            // The list is kept as given and re-sorted on attach, so searches run over the
            // newest-first copy.
            this.scans = scans;
            this.view = view;
        }

        /// <summary>
        /// Override method.
        /// </summary>
        public override void ViewAttached()
        {
            // Newest scans come first, for example 10:05 before 09:58.
            scans = scans.OrderByDescending(s => s.TimestampUTC).ToList();
            view.SetupList(scans);
        }

      
        public void SearchTextChanged(string searchText)
        {
            // A null or empty search shows the whole list again.
            if (string.IsNullOrEmpty(searchText))
            {
                view.UpdateScans(scans);
                return;
            }

            // Matching is case-insensitive and a substring match on scan string or sub-location,
            // so "abc" matches "XABC1"; ScanString is trimmed but the search text is not. An
            // unreadable tag is logged with no ScanString, which matches as empty.
            List<HistoricalScanEntry> result = scans.Where(s => (s.ScanString ?? string.Empty).ToUpper().Trim().Contains(searchText.ToUpper()) || s.SubLocation.ToUpper().Contains(searchText.ToUpper())).ToList();
            view.UpdateScans(result);
        }
    }
}
