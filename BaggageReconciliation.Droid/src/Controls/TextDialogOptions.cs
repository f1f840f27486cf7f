using Android.Text;

namespace BaggageReconciliation.Droid.Controls
{
    /// <summary>
    /// Input settings for the text field of the text dialog.
    /// </summary>
    public class TextDialogOptions
    {
        public InputTypes InputType { get; set; }

        public int MaximumLength { get; set; }
    }
}
