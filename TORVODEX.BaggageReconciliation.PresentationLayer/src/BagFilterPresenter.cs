using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    /// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class BagFilterPresenter:BasePresenter
    {

        private IBagFilterView _view;
        private BagFilter _bagFilter;

        /// <summary>
        /// Initializes a new instance of the <see cref="BagFilterPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="bagFilter">The bag filter.</param>
        public BagFilterPresenter(IBagFilterView view,BagFilter bagFilter)
        {
            _view = view;
            _bagFilter = bagFilter;
        }

        /// <summary>
        /// Views the attached.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();

            _view.InitializeView(_bagFilter);
        }

        /// <summary>
        /// Applies the filter.
        /// </summary>
        /// <param name="bagNo">The bag no.</param>
        /// <param name="bagTrackingStatus">The bag tracking status.</param>
        public void ApplyFilter(string bagNo, LorneLio.Enums.BagTrackingStatus? bagTrackingStatus)
        {
            // An empty bag number is stored as null, so both null and "" mean no bag number
            // filter.
            _bagFilter.BagNo = !string.IsNullOrEmpty(bagNo) ? bagNo : null;

            // The Any status is stored as null, so "any status" and "no status given" are treated
            // the same way.
            _bagFilter.TrackingStatus = bagTrackingStatus == LorneLio.Enums.BagTrackingStatus.NotSet ? null : bagTrackingStatus;

            // The same filter instance passed to the constructor is changed in place and then
            // handed back to the view.
            _view.ApplyFilter(_bagFilter);
        }
    }
}
