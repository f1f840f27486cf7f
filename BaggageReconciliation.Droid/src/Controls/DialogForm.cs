using System.Threading.Tasks;
using Android.App;

namespace BaggageReconciliation.Droid.Controls
{
    /// <summary>
    /// Message, two-button and text-box dialogs. Presenters call these from background threads too,
    /// so every dialog is built and shown on the UI thread and the answer comes back as a task.
    /// </summary>
    public static class DialogForm
    {
        /// <summary>
        /// A message with an OK button; nobody waits for the answer.
        /// </summary>
        public static void ShowDialog(Activity activity, string title, string message)
        {
            _ = ShowDialog(activity, title, message, "OK", "");
        }

        /// <summary>
        /// button1 is always shown; button2 only when it has text.
        /// </summary>
        /// <returns>1 = Button 1 Pressed, 2 = Button2 Pressed</returns>
        public static Task<int> ShowDialog(Activity activity, string title, string message, string button1, string button2)
        {
            var result = new TaskCompletionSource<int>();

            activity.RunOnUiThread(() =>
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(activity);
                builder.SetTitle(title);
                builder.SetMessage(message);
                builder.SetCancelable(false);
                builder.SetPositiveButton(button1, (s, args) => { result.TrySetResult(1); });
                if (!string.IsNullOrEmpty(button2))
                {
                    builder.SetNegativeButton(button2, (s, args) => { result.TrySetResult(2); });
                }
                builder.Show();
            });

            return result.Task;
        }

        /// <summary>
        /// Returns the trimmed text entered when OK is pressed. On Cancel the task never completes,
        /// so the caller simply does not go on.
        /// </summary>
        public static Task<string> ShowDialogWithTextBox(Activity activity, string title, string message)
        {
            var result = new TaskCompletionSource<string>();

            activity.RunOnUiThread(() =>
            {
                new TextDialogBuilder().BuildTextDialog(activity, title, message, text => { result.TrySetResult(text); }).Show();
            });

            return result.Task;
        }
    }
}
