using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    /// <summary>
    /// Shows one rush bag and saves it against the current flight.
    /// </summary>
    public class RushBagPresenter : BasePresenter
    {
        private IRushBagView _view;
        private Bag _rushBag;

        #region [CTOR]

        /// <summary>
        /// Initializes a new instance of the <see cref="TORVODEX.BaggageReconciliation.PresentationLayer.RushBagPresenter"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="rushBag">Rush bag.</param>
        public RushBagPresenter(IRushBagView view, Bag rushBag)
        {
            _view = view;
            _rushBag = rushBag;
        }

        #endregion

        #region [PUBLIC PROPERTIES]

        public Bag RushBag { get { return _rushBag; } }

        #endregion

        #region [VIEW EVENTS]

        /// <summary>
        /// Occurs when the [view attached] event is triggered.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();
            _view.InitializeView();
            _view.LoadRushBag(_rushBag);
        }

        /// <summary>
        /// Occurs when the a new rush bag parameters need to be saved.
        /// </summary>
        public async void SaveRushBag()
        {
            try
            {
                // Parameters.Flight must be set; a failed save shows the exception message, and
                // the view is not told about success.
                await BagService.SaveBag(_rushBag, Parameters.Flight.ID);
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Save Rush Bag", "Error saving rush bag!" + Environment.NewLine + "Reason: " + ex.Message);
            }
        }

        #endregion
    }
}
