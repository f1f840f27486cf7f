/*
 * Declares three enums for a message box: button sets, dialog outcomes and button captions, each
 * numbered implicitly from zero.
 */
using Android.Content;
using Android.Graphics;
using TORVODEX.BaggageReconciliation.ViewModels;
using static Android.Graphics.Typeface;

namespace BaggageReconciliation.Droid.Controls {
    public enum MessageBoxButton {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel,
        RetryExit
    }

    public enum MessageBoxResult {
        /// <summary>
        /// Being zero, None is the value an unassigned MessageBoxResult holds.
        /// </summary>
        None,
        OK,
        Cancel,
        Yes,
        No,
        Retry,
        Exit,
        Positive,
        Negative
    }

    public enum MessageBoxButtonText {
        Ok,
        Cancel,
        Yes,
        No
    }
}
