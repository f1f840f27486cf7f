using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class BagPresenter:BasePresenter
    {
        private IBagView _view;
        /// <summary>
        /// The view and bag are kept for the life of the presenter. This class has no other
        /// members.
        /// </summary>
        private Bag _bag;

	/// <summary>
	/// Initializes a new instance of the <see cref="BagPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
	/// <param name="bag">The bag.</param>
        public BagPresenter(IBagView view,Bag bag)
        {
            _view = view;
            _bag = bag;
        }
    }
}
