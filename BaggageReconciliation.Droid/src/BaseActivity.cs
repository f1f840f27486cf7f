/*
 * Base for this app's activities, implementing the IBaseView services that presenters use. These
 * cover a progress dialog shown and hidden on the UI thread, message and button dialogs,
 * localization, opening screens, reading JSON objects passed in intent extras, and finishing with
 * JSON results. Subclasses call the two-argument OnCreate to create the progress dialog and to
 * choose whether OnResume adds an up button to the action bar. OnOptionsItemSelected turns a press
 * of that button into Finish.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Text;
using Android.Views;
using Android.Widget;

using Newtonsoft.Json;

using BaggageReconciliation.Droid.Controls;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

using TORVODEX.Shared.Managers;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Theme = "@style/RegularTheme")]
    public class BaseActivity : Android.Support.V7.App.AppCompatActivity, IBaseView
    {
        /// <summary>
        /// Any returned key equal to this value makes FinishActivityWithJsonReturnData report
        /// Result.Canceled.
        /// </summary>
        protected static readonly string ERROR_KEY = "error";

        ProgressDialogForm progressForm;

        bool _isBackButtonEnabled = false;

        public BaseActivity()
        {
        }

        /// <summary>
        /// This overload is not an override, so a subclass that calls base.OnCreate(bundle, true)
        /// skips the single-argument override below; that is why this overload must also create
        /// progressForm.
        /// </summary>
        protected void OnCreate(Android.OS.Bundle savedInstanceState, bool isBackButtonEnabled = false)
        {
            base.OnCreate(savedInstanceState);
            _isBackButtonEnabled = isBackButtonEnabled;

            progressForm = new ProgressDialogForm(this);
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            progressForm = new ProgressDialogForm(this);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, not just the first, so the up button is set again each time
            // the screen returns to the foreground.
            if (_isBackButtonEnabled)
            {
                AddBackButton();
            }
        }

        protected override void OnDestroy()
        {
            this.RunOnUiThread(() =>
            {
                progressForm.Dismiss();
            });
            base.OnDestroy();
        }

        #region IBaseView
        public void ShowProgress(string message)
        {
            // Every progress call goes through RunOnUiThread, so presenters can call these methods
            // from background threads without touching views directly.
            this.RunOnUiThread(() =>
            {
                progressForm.ShowDialog(string.Empty, message);
            });
        }

        public void ShowProgress(string title, string message, Drawable icon = null)
        {
            this.RunOnUiThread(() =>
            {
                progressForm.ShowDialog(title, message, icon);
            });
        }

        public void HideProgress()
        {
            this.RunOnUiThread(() =>
            {
                progressForm.Dismiss();
            });
        }

        #endregion

        #region Other methods.

        public void AddBackButton()
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }

            return base.OnOptionsItemSelected(item);
        }

        async protected Task<string> L(string text)
        {
            return await LocalizationManager.Localize(text);
        }

        public void ShowDialog( string message )
        {
            DialogForm.ShowDialog(this, string.Empty, message);
        }

        public void ShowDialog( string title, string message )
        {
            DialogForm.ShowDialog(this, title, message);
        }

        /// <summary>
        /// First occurance of buttons param is assigned to button1. Second occurance is assigned to button2.
        /// </summary>
        /// <returns>1 = Button 1 Pressed, 2 = Button2 Pressed</returns>
        public async Task<int> ShowDialog(string title, string message, params string[] buttons)
        {
            // Missing buttons fall back to defaults: with no button texts the first button reads
            // "OK" and the second is empty, while "Yes" and "No" are used as given, and any third
            // text is ignored. A call with only a title and a message binds to the void overload
            // above, not to this one.
            return await DialogForm.ShowDialog(this, title, message, (buttons != null && buttons.Length >= 1) ? buttons[0] : "OK", (buttons != null && buttons.Length >= 2) ? buttons[1] : "");
        }

        public async Task<string> ShowDialogWithTextBox( string title, string message )
        {
            return await DialogForm.ShowDialogWithTextBox(this, title, message);
        }

        public void OpenScreen<T>(bool shouldSlideUp = false)
        {
            var intent = new Intent(this, typeof(T));
            StartActivity(intent);

            if (shouldSlideUp)
            {
                OverridePendingTransition(Resource.Animation.slidedown, Resource.Animation.slideup);
            }
        }

        #region IBaseView

        public T GetPassedObject<T>(string key)
        {
            // Returns default(T), which is null for reference types, when there are no extras or
            // the key is absent; otherwise the extra string is parsed with Json.NET.
            if (Intent.Extras == null || !Intent.Extras.ContainsKey(key))
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(Intent.Extras.GetString(key));
        }

        public bool PassedObjectsContainsKey(string key)
        {
            return Intent.Extras != null && Intent.Extras.ContainsKey(key);
        }

        /// <summary>
        /// Closes the activity and returns a JSON String to the caller of this activity.
        /// </summary>
        /// <param name="jsonReturns">The keyed JSON values returned to the caller.</param>
        public void FinishActivityWithJsonReturnData(params JsonReturn[] jsonReturns)
        {
            var intent = new Intent();

            Result returnResult = Result.Ok;
            // Each value goes in as an extra under its key, and a later duplicate key overwrites
            // the earlier one. If any key is "error", the result becomes Canceled while all extras
            // are still returned. For example, ("error", msg) and ("bag", b) give Result.Canceled
            // with both extras set.
            foreach (var jsonReturn in jsonReturns)
            {
                intent.PutExtra(jsonReturn.Key, jsonReturn.Value);

                if (jsonReturn.Key == ERROR_KEY)
                {
                    returnResult = Result.Canceled;
                }
            }

            SetResult(returnResult, intent);
            Finish();
        }

        #endregion

        #endregion
    }
}
