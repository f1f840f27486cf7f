using Android.App;
using Android.Graphics.Drawables;

namespace BaggageReconciliation.Droid.Controls
{
    /// <summary>
    /// The screen's blocking "please wait" dialog. Callers run it on the UI thread.
    /// </summary>
    public class ProgressDialogForm
    {
        private readonly ProgressDialog _progressDialog;

        public ProgressDialogForm(Activity activity)
        {
            _progressDialog = new ProgressDialog(activity);
            _progressDialog.Indeterminate = true;
            _progressDialog.SetCancelable(false);
        }

        public void ShowDialog(string title, string message, Drawable icon = null)
        {
            _progressDialog.SetTitle(title);
            _progressDialog.SetMessage(message);
            if (icon != null)
            {
                _progressDialog.SetIcon(icon);
            }
            _progressDialog.Show();
        }

        /// <summary>
        /// Also called when nothing is shown, e.g. when the screen is destroyed.
        /// </summary>
        public void Dismiss()
        {
            _progressDialog.Dismiss();
        }
    }
}
