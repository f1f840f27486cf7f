using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views.Parameters;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class ParameterScanTypesPresenter : BasePresenter
    {
        private IParameterScanTypesView _view;

	/// <summary>
	/// Initializes a new instance of the <see cref="ParameterScanTypesPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public ParameterScanTypesPresenter(IParameterScanTypesView view)
        {
            _view = view;
        }
        /// <summary>
        /// Views the attached.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();

            _view.InitializeView();
            // Unlike the other parameter presenters, this one loads no data after setting up the
            // table.
            _view.InitializeTable();
        }
    }
}
