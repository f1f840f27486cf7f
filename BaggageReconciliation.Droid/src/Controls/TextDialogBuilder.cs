/*
 * Builds an alert dialog with a text field and an optional subtitle, but does not show it. Both
 * public overloads go through one private builder, and the overload that takes options also sets
 * the field's input type and maximum length. OK passes the trimmed text to the callback; Cancel
 * closes the dialog without calling it.
 */
using System;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using BaggageReconciliation.Droid.Activities;

namespace BaggageReconciliation.Droid.Controls
{
    public class TextDialogBuilder
    {
        public AlertDialog BuildTextDialog(Activity activity, String title, String detail, Action<String> returnMethod) => BuildDialog(activity, title, detail, returnMethod);

        public AlertDialog BuildTextDialog(Activity activity, string title, string detail, Action<string> returnMethod, TextDialogOptions options)
            => BuildDialog(activity, title, detail, returnMethod, options);

        private AlertDialog BuildDialog(Activity activity, string title, string detail, Action<string> returnMethod, TextDialogOptions options = null)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            LayoutInflater inflater = activity.LayoutInflater;

            builder.SetTitle(title);
            // The layout is inflated with a null root because the dialog supplies the parent once
            // SetView is applied.
            View dialogLayout = inflater.Inflate(Resource.Layout.text_dialog, null);

            EditText textfield = dialogLayout.FindViewById<EditText>(Resource.Id.txtTextDialogTextField);
            TextView detailText = dialogLayout.FindViewById<TextView>(Resource.Id.txtTextDialogSubtitle);

            detailText.Text = detail;
            detailText.Visibility = ViewStates.Visible;
            // A null or empty detail hides the subtitle completely, so it takes up no space.
            if (string.IsNullOrEmpty(detail))
            {
                detailText.Visibility = ViewStates.Gone;
            }

            SetDialogOptions(textfield, options);

            builder.SetView(dialogLayout);
            // Trim removes surrounding whitespace, so "  ab " is returned as "ab", and an entry of
            // only spaces is returned as an empty string.
            builder.SetPositiveButton("OK", (s, args) => { returnMethod(textfield.Text.Trim()); });
            builder.SetNegativeButton("Cancel", (s, args) => { });

            return builder.Create();
        }

        private void SetDialogOptions(EditText textfield, TextDialogOptions options)
        {
            // With null options, the field keeps the layout's own input type and gets no length
            // filter.
            if (options != null)
            {
                textfield.InputType = options.InputType;
                textfield.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(options.MaximumLength) });
                textfield.Enabled = true;
            }
        }
    }
}
