/*
 * Backs the scan menu screen: it initializes the view when attached and runs the exit flow.
 * ExitApplication asks for confirmation with localized texts. When the dialog returns 1, it clears
 * the signed-in user and database code and then tells the view to exit.
 */
using System.Collections.Generic;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    /// <summary>
    /// Scan menu presenter.
    /// </summary>
    public class ScanMenuPresenter : BasePresenter
    {
        private IScanMenuView _view;
        private List<MenuSelectionViewModel> selections;

        #region [Constructors]
        public ScanMenuPresenter(IScanMenuView view)
        {
            _view = view;
        }
        #endregion

        #region [Presenter Event]
        /// <summary>
        /// Views the attached.
        /// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();
            _view.InitializeView();
        }

        /// <summary>
        /// Exits the application.
        /// </summary>
        public async void ExitApplication()
        {
            var exitText = await L("Exit");
            var exitConfirmation = exitText + "?";
            var exitMessage = await L("Are you sure you want to exit the application?");
            var exitYesText = await L("Yes");
            var exitNoText = await L("No");
            string[] options = { exitYesText, exitNoText };
            int result = await _view.ShowDialog(exitConfirmation, exitMessage, options);
            // Only a dialog result of 1 clears the session and exits; any other result leaves the
            // user and database code as they were.
            if (result == 1)
            {
                // The user and database code are cleared before the view is told to exit.
                ContextHelper.User = null;
                ContextHelper.DatabaseCode = string.Empty;
                _view.ExitApplication();
            }
        }

        #endregion
    }
}
