using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Mobile.Shared.Interfaces;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.Views;
using System;
using BaggageReconciliation.Droid.Helpers;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Managers;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace BaggageReconciliation.Droid.Activities {
    /// <summary>
    /// Start up activity loaded by the SplashActivity. 
    /// Shows some information about the app while the app is getting
    /// ready for a user to login.
    /// </summary>
    [Activity(Label = "BRS", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/NoBarTheme", Icon = "@drawable/ic_launcher")]
    public class StartActivity : BaseActivity, IStartView {
        private StartPresenter _presenter;

        /// <summary>
        /// Called after the activity is created.
        /// Loading of layout;
        /// Initialization of UI components
        /// Setting up event handlers and loading the data required
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState, false);

            RequestWindowFeature(WindowFeatures.NoTitle);

            // The context type, application type, token and deployment environment are set before
            // the presenter is created, so that StartPresenter starts with them in place.
            ContextManager.SetContextType(ContextManager.ContextType.Mobile);
            ContextHelper.ApplicationType = ApplicationType.Mobile;
            ContextHelper.Token = new Token();
            ContextHelper.DeploymentEnvironment = DeploymentEnvironment.Production;

            AppCenter.Start("APPCENTER_APP_SECRET",
                typeof(Analytics), typeof(Crashes));

            SetContentView(Resource.Layout.activity_start);

            _presenter = new StartPresenter(this, new AndroidInternetChecker());
            _presenter.ViewAttached();
        }

        /// <summary>
        /// Called after OnCreate.
        /// Called if the app is already open and is resumed from background.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();
            // ViewVisible runs on every resume, including a return from the background, not only
            // on first launch.
            _presenter.ViewVisible();
        }

        /// <summary>
        /// This opens the login screen straight away, without RunOnUiThread, so it relies on being
        /// called from the UI thread.
        /// </summary>
        public void OpenLoginActivity() {
            Intent intent = new Intent(this, typeof(LoginActivity));
            StartActivity(intent);
        }

        public void OpenParametersActivity() {
            RunOnUiThread(new Action(() => {
                Intent intent = new Intent(this, typeof(ParametersActivity));
                StartActivity(intent);
            }));
        }

        public void UpdateStatusMessage(string message) {
            RunOnUiThread(new Action(() => {
                ((TextView)FindViewById(Resource.Id.tv_status)).Text = message;
            }));
        }

        /// <summary>
        /// Start runs on a thread-pool task, so any view callbacks it makes may come off the UI
        /// thread. That is why the status and parameters methods marshal with RunOnUiThread.
        /// </summary>
        public void ReadyToStart() {
            _ = Task.Run(async () => {
                await _presenter.Start();
            });
        }
    }
}
