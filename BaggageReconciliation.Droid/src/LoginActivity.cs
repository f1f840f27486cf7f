/*
 * Shows the login screen and passes the typed username, password and database to a LoginPresenter,
 * which works the screen through the ILoginView methods. OnCreate inflates the layout and attaches
 * the presenter. The control fields stay null until InitializeView runs InitializeComponent, so
 * InitializeView has to come before the other view methods.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.Views;
using System;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Login", MainLauncher = false, Theme = "@style/NoBarTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginActivity : BaseActivity, ILoginView
    {
        private EditText txtUsername;
        private EditText txtPassword;
        private EditText txtDatabase;
        private RelativeLayout btnLogin;
        private TextView txtLoginMessage;
        private ProgressBar pgrLogin;
        private TextView txtVersion;

        private LoginPresenter _presenter;

        private void InitializeComponent()
        {
            txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            txtDatabase = FindViewById<EditText>(Resource.Id.txtDatabase);
            btnLogin = FindViewById<RelativeLayout>(Resource.Id.btnLogin);
            txtLoginMessage = FindViewById<TextView>(Resource.Id.txtLoginMessage);
            pgrLogin = FindViewById<ProgressBar>(Resource.Id.pgrLogin);
            txtVersion = FindViewById<TextView>(Resource.Id.txtVersion);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, false);

            // Android requires window features to be requested before SetContentView, so these two
            // lines cannot be swapped.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.Login);

            _presenter = new LoginPresenter(this);
            _presenter.ViewAttached();
        }

        /// <summary>
        /// Passes the field text exactly as typed, with no trimming or checks here.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string username = txtUsername.Text;
            string password = txtPassword.Text;
            string database = txtDatabase.Text;

            _presenter.LogInClicked(username, password, database);
        }

        public void InitializeView()
        {
            PackageInfo packageInfo = PackageManager.GetPackageInfo(PackageName, 0);
            var versionName = packageInfo.VersionName;
            var versionCode = packageInfo.VersionCode;

            InitializeComponent();

            pgrLogin.Visibility = Android.Views.ViewStates.Invisible;

            btnLogin.Click += btnLogin_Click;

            Android.Text.InputFilterAllCaps allCapsFilter = new Android.Text.InputFilterAllCaps();
            // SetFilters replaces the field's whole filter list, so any filter declared on it in
            // the layout is dropped. The all-caps filter turns typed letters to upper case.
            txtDatabase.SetFilters(new Android.Text.IInputFilter[] { allCapsFilter });

            // Name and code are joined by a dot: a VersionName of 2.4 and a VersionCode of 17
            // shows "Version: 2.4.17".
            txtVersion.Text = $"Version: {versionName}.{versionCode}";
        }
        public void GoBackToStartScreen()
        {
            Finish();
        }

        public void UpdateLoginMessage(string message, bool showProgress = false)
        {
            txtLoginMessage.Text = message;

            // The progress bar is visible only while a message is shown with showProgress true;
            // any other message hides it.
            if (showProgress) { pgrLogin.Visibility = Android.Views.ViewStates.Visible; }
            else { pgrLogin.Visibility = Android.Views.ViewStates.Invisible; }
        }
    }
}
