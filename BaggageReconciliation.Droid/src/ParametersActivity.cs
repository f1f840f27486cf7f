/*
 * Main screen where the user sets the scan parameters (scan type, flight, cart or container,
 * aircraft hold, claim number) before starting scanning. Row taps go to ParametersPresenter. The
 * Open* view methods start the matching picker screen, and those screens write their choice into
 * the static Parameters object. Because the pickers are opened with StartActivity, a changed value
 * reaches the screen through OnResume. OnResume calls ParametersUpdated, and UpdateParametersView
 * then redraws texts, row visibility and the Start button from Parameters. Parameter changes that
 * come from a scan go through ParametersChangedByScanActivity as a for-result launch that
 * OnActivityResult handles. A side drawer offers logout, airport change and language.
 */
using System;
using System.ComponentModel;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using BaggageReconciliation.Droid.Controls;
using BaggageReconciliation.Droid.Helpers;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.BaggageReconciliation.Views.Parameters;
using Newtonsoft.Json;
using AndroidActivity = Android.App.Activity;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "ScanParametersActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/NoBarTheme")]
    public class ParametersActivity
        : BaseActivity, IParametersView
    {
        private ParametersPresenter _presenter;
        /// <summary>
        /// Request code for the ParametersChangedByScanActivity launch; OnActivityResult compares
        /// against it so only that result triggers ParametersUpdatedByScan.
        /// </summary>
        private readonly int PARAMETERS_CHANGE_BY_SCAN_REQUEST = 1;

        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        private ImageView imgSideMenuIcon;
        private IMenu menu;
        private IMenuItem mnuChangeAirport;
        private IMenuItem mnuLanguage;
        private IMenuItem mnuLogout;
        private View navigationHeaderView;
        private TextView txtNavigationHeaderUsername;
        private TextView txtNavigationHeaderDatabase;
        private TextView txtNavigationHeaderAirport;
        private TextView txtNavigationHeaderVersion;
        private TextView txtNavigationHeaderLanguage;

        private TextView txtAirportIATA;
        private TextView txtTitle;

        private RelativeLayout btnScanTypeParameter;
        private TextView txtScanActivityType;
        private ImageView imgScanActivityStatus;

        private RelativeLayout btnFlightParameter;
        private TextView txtFlightTitle;
        private TextView txtFlightNumber;
        private ImageView imgFlightStatus;

        private TextView txtScanActivityTitle;

        private RelativeLayout btnBagCartParameter;
        private TextView lblContainerTitle;

        private TextView txtBagCartNumber;
        private ImageView imgBagCartStatus;

        private RelativeLayout btnAircraftCompartmentParameter;
        private TextView txtAircraftHoldTitle;
        private TextView txtAircraftCompartment;
        private ImageView imgAircraftCompartmentStatus;

        private RelativeLayout btnClaimNumberParameter;
        private TextView txtClaimNumberTitle;
        private TextView txtClaimNumber;
        private ImageView imgClaimNumberStatus;

        private RelativeLayout btnSetParameters;
        private TextView lblStart;

        private FailureNotification pnlFailureNotification;

        /// <summary>
        /// Looks up every view field by resource id; it must run before any handler wiring or text
        /// update, because those dereference these fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.drawerLayout = this.FindViewById<DrawerLayout>(Resource.Id.drawerLayout1);
            this.navigationView = this.FindViewById<NavigationView>(Resource.Id.navigationView1);
            this.imgSideMenuIcon = this.FindViewById<ImageView>(Resource.Id.imgSideMenuIcon);

            this.navigationHeaderView = this.navigationView.InflateHeaderView(Resource.Layout.ViewNavigationHeader);
            this.menu = this.navigationView.Menu;
            this.mnuChangeAirport = this.menu.FindItem(Resource.Id.mnuChangeAirport);
            this.mnuLanguage = this.menu.FindItem(Resource.Id.mnuLanguage);
            this.mnuLogout = this.menu.FindItem(Resource.Id.mnuLogout);

            this.txtNavigationHeaderUsername = this.navigationHeaderView.FindViewById<TextView>(Resource.Id.txtNavigationHeaderUsername);
            this.txtNavigationHeaderDatabase = this.navigationHeaderView.FindViewById<TextView>(Resource.Id.txtNavigationHeaderDatabase);
            this.txtNavigationHeaderAirport = this.navigationHeaderView.FindViewById<TextView>(Resource.Id.txtNavigationHeaderAirport);
            this.txtNavigationHeaderVersion = this.navigationHeaderView.FindViewById<TextView>(Resource.Id.txtNavigationHeaderVersion);
            this.txtNavigationHeaderLanguage = this.navigationHeaderView.FindViewById<TextView>(Resource.Id.txtNavigationHeaderLanguage);


            this.txtTitle = this.FindViewById<TextView>(Resource.Id.txtTitle);
            this.txtAirportIATA = this.FindViewById<TextView>(Resource.Id.txtAirportIATA);

            this.btnScanTypeParameter = this.FindViewById<RelativeLayout>(Resource.Id.btnScanTypeParameter);
            this.txtScanActivityTitle = this.FindViewById<TextView>(Resource.Id.txtScanActivityTitle);
            this.txtScanActivityType = this.FindViewById<TextView>(Resource.Id.txtScanActivityType);
            this.imgScanActivityStatus = this.FindViewById<ImageView>(Resource.Id.imgScanActivityStatus);

            this.btnFlightParameter = this.FindViewById<RelativeLayout>(Resource.Id.btnFlightParameter);
            this.txtFlightTitle = this.FindViewById<TextView>(Resource.Id.txtFlightTitle);
            this.txtFlightNumber = this.FindViewById<TextView>(Resource.Id.txtFlightNumber);
            this.imgFlightStatus = this.FindViewById<ImageView>(Resource.Id.imgFlightStatus);


            this.btnBagCartParameter = this.FindViewById<RelativeLayout>(Resource.Id.btnBagCartParameter);
            this.lblContainerTitle = this.FindViewById<TextView>(Resource.Id.lblContainerTitle);
            this.txtBagCartNumber = this.FindViewById<TextView>(Resource.Id.txtBagCartNumber);
            this.imgBagCartStatus = this.FindViewById<ImageView>(Resource.Id.imgBagCartStatus);

            this.btnAircraftCompartmentParameter = this.FindViewById<RelativeLayout>(Resource.Id.btnAircraftCompartmentParameter);
            this.txtAircraftHoldTitle = this.FindViewById<TextView>(Resource.Id.txtAircraftHoldTitle);
            this.txtAircraftCompartment = this.FindViewById<TextView>(Resource.Id.txtAircraftCompartment);
            this.imgAircraftCompartmentStatus = this.FindViewById<ImageView>(Resource.Id.imgAircraftCompartmentStatus);

            this.btnClaimNumberParameter = this.FindViewById<RelativeLayout>(Resource.Id.btnClaimNumberParameter);
            this.txtClaimNumberTitle = this.FindViewById<TextView>(Resource.Id.txtClaimNumberTitle);
            this.txtClaimNumber = this.FindViewById<TextView>(Resource.Id.txtClaimNumber);
            this.imgClaimNumberStatus = this.FindViewById<ImageView>(Resource.Id.imgClaimNumberStatus);


            this.btnSetParameters = this.FindViewById<RelativeLayout>(Resource.Id.btnSetParameters);
            this.lblStart = this.FindViewById<TextView>(Resource.Id.lblStart);

            this.pnlFailureNotification = this.FindViewById<FailureNotification>(Resource.Id.pnlFailureNotification);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, false);
            this.RequestWindowFeature(WindowFeatures.NoTitle);
            this.SetContentView(Resource.Layout.ViewParameters);

            // The presenter receives the view and an AndroidScanReceiver bound to this activity.
            this._presenter = new ParametersPresenter(this, new AndroidScanReceiver(this));
            // The layout is set above before the presenter is attached, so the FindViewById
            // lookups in InitializeView can resolve the views.
            this._presenter.ViewAttached();
            this.InvalidateOptionsMenu();

            this.InitializeHub();
        }

        protected override void OnResume()
        {
            // Runs again each time a picker screen closes. ParametersUpdated here is what brings a
            // value written by that picker onto this screen.
            base.OnResume();
            this._presenter.ViewVisible();
            this._presenter.ParametersUpdated();
            // SetCulture runs after the refresh. It writes the "<Tap to Select>" placeholder only
            // for parameters that are still unset, so values just displayed are not overwritten.
            this.SetCulture();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Pairs with ViewVisible in OnResume, so the presenter knows when the screen is in the
            // background.
            this._presenter.ViewNotVisible();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Closes the "Updating parameters..." progress that SwitchScanParams opened, whether
            // the result succeeded or not.
            this.HideProgress();

            // Any non-OK result shows the error text carried under ERROR_KEY and skips the
            // parameter update.
            if (resultCode != Result.Ok)
            {
                this.ShowFailureNotification(data.GetStringExtra(ERROR_KEY));
                return;
            }

            if (requestCode == this.PARAMETERS_CHANGE_BY_SCAN_REQUEST)
            {
                this._presenter.ParametersUpdatedByScan();
            }
        }

        /// <summary>
        /// Empty override: the hardware Back button does nothing here, and the screen is left
        /// through Logout in the side menu.
        /// </summary>
        public override void OnBackPressed() { }

        public void InitializeView()
        {
            this.InitializeComponent();
            this.InitializeSideMenu();
            // Start stays hidden until UpdateParametersView finds Parameters.IsValidParameters()
            // true.
            this.btnSetParameters.Visibility = ViewStates.Invisible;

            this.btnFlightParameter.Click += this.btnFlightParameter_Click;
            this.btnScanTypeParameter.Click += this.btnScanTypeParameter_Click;
            this.btnBagCartParameter.Click += this.btnBagCartParameter_Click;
            this.btnAircraftCompartmentParameter.Click += this.btnAircraftCompartmentParameter_Click;
            this.btnClaimNumberParameter.Click += this.btnClaimNumberParameter_Click;
            this.btnSetParameters.Click += this.btnSetParameters_Click;
            this.pnlFailureNotification.DismissClicked += this.pnlFailureNotification_DismissClicked;
        }

        private async void InitializeHub()
        {
        }

        public void ShowMessage(string data)
        {
        }

        public void InitializeSideMenu()
        {
            this.navigationView.NavigationItemSelected += this.navigationView_NavigationItemSelected;
            this.imgSideMenuIcon.Click += this.imgSideMenuIcon_Click;

            this.UpdateSideMenuView();
        }

        /// <summary>
        /// Each label is awaited in turn through L, so the labels fill in one after another.
        /// Example: with ScanType NotSet the type text becomes "&lt;" + L("Tap to Select") +
        /// "&gt;"; once a type is set, this method leaves that text alone.
        /// </summary>
        public async void SetCulture()
        {
            this.mnuChangeAirport.SetTitle(await this.L("Change Airport"));
            this.mnuLanguage.SetTitle(await this.L("Language"));
            this.mnuLogout.SetTitle(await this.L("Logout"));

            this.txtTitle.Text = await this.L("SCAN CART CODE or CHANGE MANUALLY");
            this.txtFlightTitle.Text = await this.L("Flight");
            if (Parameters.Flight == null)
                this.txtFlightNumber.Text = "<" + await this.L("Tap to Select") + ">";

            this.txtScanActivityTitle.Text = await this.L("Scan Activity");
            if (Parameters.ScanType == ScanActivityType.NotSet)
                this.txtScanActivityType.Text = "<" + await this.L("Tap to Select") + ">";

            // A containerized flight gives "Container"; no flight, or a flight that is not
            // containerized, gives "Carts".
            this.lblContainerTitle.Text = Parameters.Flight != null && Parameters.Flight.IsContainerized ? await this.L("Container") : await this.L("Carts");
            if (Parameters.BagContainer == null)
                this.txtBagCartNumber.Text = "<" + await this.L("Tap to Select") + ">";

            this.txtAircraftHoldTitle.Text = await this.L("Aircraft Hold");
            if (Parameters.AircraftLoad == null)
                this.txtAircraftCompartment.Text = "<" + await this.L("Tap to Select") + ">";

            this.txtClaimNumberTitle.Text = await this.L("Claim Number");
            if (String.IsNullOrEmpty(Parameters.ClaimNumber))
                this.txtClaimNumber.Text = "<" + await this.L("Tap to Select") + ">";

            this.lblStart.Text = await this.L("Start");
        }

        private void imgScanner_Click(object sender, EventArgs e)
        {
        }

        private void imgSideMenuIcon_Click(object sender, EventArgs e)
        {
            this.drawerLayout.OpenDrawer(this.navigationView);
        }

        private void navigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            // Ids that match none of the three items do nothing, but the drawer still closes
            // below.
            var itemId = e.MenuItem.ItemId;
            if (itemId == Resource.Id.mnuLogout)
                this._presenter.Logout();
            else if (itemId == Resource.Id.mnuChangeAirport)
                this._presenter.OpenAirportParameters();
            else if (itemId == Resource.Id.mnuLanguage)
                this._presenter.OpenLanguageSelection();

            this.drawerLayout.CloseDrawers();
        }

        private void btnFlightParameter_Click(object sender, EventArgs e)
        {
            this._presenter.FlightParameterClicked();
        }

        private void btnScanTypeParameter_Click(object sender, EventArgs e)
        {
            this._presenter.ScanTypeParameterClicked();
        }

        private void btnBagCartParameter_Click(object sender, EventArgs e)
        {
            this._presenter.BagCartParameterClicked();
        }

        private void btnAircraftCompartmentParameter_Click(object sender, EventArgs e)
        {
            this._presenter.AircraftCompartmentParameterClicked();
        }

        private void btnClaimNumberParameter_Click(object sender, EventArgs e)
        {
            this._presenter.ClaimNumberParameterClicked();
        }

        private void btnSetParameters_Click(object sender, EventArgs e)
        {
            this._presenter.SetParametersClicked();
        }

        private void pnlFailureNotification_DismissClicked(object sender, EventArgs e)
        {
            this.pnlFailureNotification.Visibility = ViewStates.Invisible;
        }

        public void Logout()
        {
            this.Finish();
        }

        /// <summary>
        /// Airport change is allowed when no airport is set yet, or when the entered text equals
        /// the passcode literal below. Otherwise "Incorrect passcode!" is shown.
        /// </summary>
        public async void OpenAirportParameters()
        {
            bool isAirportChangeAllowed = false;

            if (Parameters.Airport == null)
            {
                isAirportChangeAllowed = true;
            }

            // The prompt appears even when no airport is set. In that case its answer cannot block
            // the change, because the flag is already true.
            string result = await this.ShowDialogWithTextBox("Override?", "Enter passcode to change airport:");
            if (result == "<override-passcode>")
            {
                isAirportChangeAllowed = true;
            }

            if (isAirportChangeAllowed)
            {
                Intent intent = new Intent(this, typeof(ParameterAirportsActivity));
                this.StartActivity(intent);
            }
            else
            {
                this.ShowDialog("Incorrect passcode!");
            }
        }

        public void OpenLanguageSelection()
        {
            Intent intent = new Intent(this, typeof(LanguageSelectionActivity));
            this.StartActivity(intent);
        }

        public void OpenFlightParameters()
        {
            Intent intent = new Intent(this, typeof(ParameterFlightsActivity));
            this.StartActivity(intent);
        }

        public void OpenScanTypeParameters()
        {
            Intent intent = new Intent(this, typeof(ParameterScanTypesActivity));
            this.StartActivity(intent);
        }

        public void OpenSettings()
        {
        }

        public void OpenBagCartParameters()
        {
            Intent intent = new Intent(this, typeof(ParameterBagContainersActivity));
            this.StartActivity(intent);
        }

        public void OpenAircraftHoldParameters()
        {
            Intent intent = new Intent(this, typeof(ParameterAircraftLoadsActivity));
            this.StartActivity(intent);
        }

        /// <summary>
        /// The dialog text is stored as entered. ParametersUpdated is then called directly, because
        /// no picker screen returns here to trigger OnResume.
        /// </summary>
        public async void OpenClaimNumberParameters()
        {
            Parameters.ClaimNumber = await this.ShowDialogWithTextBox("Claim Number", "Enter Claim Number:");
            this._presenter.ParametersUpdated();
        }

        public void OpenScanActivity()
        {
            Intent intent = new Intent(this, typeof(ScanActivity));
            this.StartActivity(intent);
        }

        public void ShowFailureNotification(string message)
        {
            // Posted to the UI thread so callers on other threads can use it. It shows the panel,
            // sets the message, then plays the negative sound and vibration.
            this.RunOnUiThread(() =>
            {
                this.pnlFailureNotification.Visibility = ViewStates.Visible;
                this.pnlFailureNotification.UpdateView(message);
                this.SoundNegativeNotification();
            });
        }

        public void SoundNegativeNotification()
        {
            // A new SoundPlayer and VibrationHelper are created on every call.
            SoundPlayer soundPlayer = new SoundPlayer(this);
            VibrationHelper vibrationHelper = new VibrationHelper(this);

            soundPlayer.PlayNegativeSound();
            vibrationHelper.Negative();
        }

        public void SwitchScanParams(SwitchParamsScanData newScanData)
        {
            // The progress opened here is closed in OnActivityResult.
            this.ShowProgress("Updating parameters...");
            Intent switchScanParamsIntent = new Intent(this, typeof(ParametersChangedByScanActivity));
            // The scan data crosses activities as a JSON string under SCAN_DATA_KEY, because an
            // Intent extra cannot carry the object itself.
            switchScanParamsIntent.PutExtra(ParametersChangedByScanActivity.SCAN_DATA_KEY, JsonConvert.SerializeObject(newScanData));

            this.StartActivityForResult(switchScanParamsIntent, this.PARAMETERS_CHANGE_BY_SCAN_REQUEST);
        }

        public async void UpdateParametersView()
        {
            // Refreshes the whole screen from Parameters; the bag container and aircraft load
            // texts are awaited before they are shown.
            this.txtAirportIATA.Text = Parameters.AirportIATA;

            this.txtScanActivityType.Text = Parameters.ScanTypeText;
            this.txtFlightNumber.Text = Parameters.FlightText;
            this.txtBagCartNumber.Text = await Parameters.BagContainerText();
            this.txtAircraftCompartment.Text = await Parameters.AircraftLoadText();
            this.btnFlightParameter.Enabled = Parameters.IsFlightEnabled;

            this.imgFlightStatus.Visibility = Parameters.Flight != null ? ViewStates.Visible : ViewStates.Invisible;
            // Rows whose parameter is not enabled use Gone, so they take no space. Status check
            // images use Invisible, which keeps the row layout fixed.
            this.btnScanTypeParameter.Visibility = Parameters.IsScanTypeEnabled ? ViewStates.Visible : ViewStates.Gone;
            this.imgScanActivityStatus.Visibility = Parameters.ScanType != ScanActivityType.NotSet ? ViewStates.Visible : ViewStates.Invisible;
            // The scan type row is tappable unless the selected flight is containerized. With no
            // flight it stays enabled; a containerized flight disables it.
            this.btnScanTypeParameter.Enabled = Parameters.Flight != null ? !Parameters.Flight.IsContainerized : true;

            this.btnBagCartParameter.Visibility = Parameters.IsBagContainerEnabled ? ViewStates.Visible : ViewStates.Gone;
            this.lblContainerTitle.Text = Parameters.Flight != null && Parameters.Flight.IsContainerized ? await this.L("Container") : await this.L("Carts");
            this.imgBagCartStatus.Visibility = Parameters.BagContainer != null ? ViewStates.Visible : ViewStates.Invisible;

            this.btnAircraftCompartmentParameter.Visibility = Parameters.IsAircraftLoadEnabled ? ViewStates.Visible : ViewStates.Gone;
            this.imgAircraftCompartmentStatus.Visibility = Parameters.AircraftLoad != null ? ViewStates.Visible : ViewStates.Invisible;

            this.btnClaimNumberParameter.Visibility = Parameters.IsClaimNumberEnabled ? ViewStates.Visible : ViewStates.Gone;
            this.txtClaimNumber.Text = Parameters.ClaimNumber;

            // The Start button is shown and its pop animation replays on every refresh while the
            // parameters are valid, for example after each OnResume.
            if (Parameters.IsValidParameters())
            {
                Animation animation = AnimationUtils.LoadAnimation(this, Resource.Animation.anim_pop);
                this.btnSetParameters.Visibility = ViewStates.Visible;
                this.btnSetParameters.StartAnimation(animation);
            }
            else
                this.btnSetParameters.Visibility = ViewStates.Invisible;
        }

        public void UpdateSideMenuView()
        {
            // Reads this app's package info. For VersionName "2.1" and VersionCode 45 the header
            // shows "Version: 2.1.45".
            var pack = this.PackageManager.GetPackageInfo(this.PackageName, 0);
            string versionName = pack.VersionName;
            int version = pack.VersionCode;

            this.txtNavigationHeaderUsername.Text = ContextHelper.User.Username;
            this.txtNavigationHeaderDatabase.Text = $"{ContextHelper.DatabaseCode} {ContextHelper.DatabaseName}";
            this.txtNavigationHeaderAirport.Text = $"{Parameters.AirportIATA} - {Parameters.AirportName}";
            this.txtNavigationHeaderVersion.Text = $"Version: {versionName}.{version}";
            this.txtNavigationHeaderLanguage.Text = ContextHelper.Culture;
        }
    }
}
