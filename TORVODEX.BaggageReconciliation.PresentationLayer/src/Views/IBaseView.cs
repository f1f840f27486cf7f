using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.Views
{
    /// <summary>
    /// What every screen offers its presenter: a progress indicator and message dialogs.
    /// </summary>
    public interface IBaseView
    {
        void ShowProgress(string message);
        void HideProgress();
        void ShowDialog(string title, string message);

        /// <summary>
        /// Shows a dialog with the given buttons and returns the number of the button pressed, 1 for the first.
        /// </summary>
        Task<int> ShowDialog(string title, string message, params string[] buttons);
    }
}
