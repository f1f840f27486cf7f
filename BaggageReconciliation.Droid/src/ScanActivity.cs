/*
 * Drives the bag scanning screen for one flight. It binds the layout's views, creates an
 * AndroidScanReceiver and a ScanPresenter, and implements IScanView so the presenter can call back
 * into it. Through those calls the presenter refreshes flight and bag figures, shows success or
 * failure notices, toggles the lock bar and opens other screens. Lifecycle calls report visibility
 * to the presenter and subscribe or unsubscribe battery updates. Reconciliation data is fetched
 * again on swipe, on return from the parameter change screen, and on every resume after the first.
 * A failure notice stores the scanned bag number, which the offload and move handlers send back to
 * the presenter and then clear.
 */
using Plugin.Battery;
using Plugin.Battery.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using BaggageReconciliation.Droid.Helpers;

using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;

using Newtonsoft.Json;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "BRS", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/NoTitleTheme")]
    public class ScanActivity : BaseActivity, IScanView
    {
        /// <summary>
        /// Request code given to StartActivityForResult in SwitchScanParams; OnActivityResult
        /// compares against it to decide whether to refetch.
        /// </summary>
        readonly int PARAMETERS_CHANGE_BY_SCAN_REQUEST = 1;
        
        private SwipeRefreshLayout swipeRefreshLayout;

        private RelativeLayout pnlMainLayout;

        private TextView txtBatteryPercent;
        private TextView txtPowerStatus;
        private TextView txtScanType;
        private TextView txtFlightTimeToDeparture;
        private TextView txtFlightNumber;
        private TextView txtOriginIATA;
        private TextView txtDestinationIATA;
        private TextView txtScheduledDepartureTime;
        private TextView txtScheduledArrivalTime;
        private ProgressBar pgrCheckedInPassengers;
        private TextView txtCheckedInPassengers;
        private ProgressBar pgrBoardedPassengers;
        private TextView txtBoardedPassengers;
        private TextView txtBagPieces;
        private TextView txtGateBagPieces;
        private ImageView imgBagTrackingsIcon;
        private ProgressBar pgrBagTrackings;
        private TextView txtBagTrackings;
        private Controls.BagTrackingDetails pnlBagTrackingDetails;
        private TextView txtBackButton;
        private TextView txtExceptionsButton;
        private TextView txtBreakdownButton;
        private TextView txtContainerButton;       
        private TextView txtMoreButton;
        private RelativeLayout btnParameters;
        private RelativeLayout btnBagTrackingExceptions;
        private ImageView imgBagTrackingExceptions;
        private RelativeLayout btnBreakdown;
        private RelativeLayout btnBagTrackingDetails;
        private ImageView imgBagTrackingDetailsButton;
        private TextView txtBagTrackingDetailsButton;
        private RelativeLayout btnMenu;
        private RelativeLayout pnlLockbar;
        private RelativeLayout pnlPositiveNotification;
        
        private ImageView imgPositiveCloseButton;
        private TextView txtPositiveNotificationMessage;
        private TextView txtPositiveNotificationPassenger;
        private Controls.FailureNotification pnlFailureNotification;

        /// <summary>
        /// Created in OnCreate. It receives this view's visibility, unlock and carts or holds
        /// events, and calls back through the IScanView methods.
        /// </summary>
        private ScanPresenter _presenter;
        private AndroidScanReceiver _scanReceiver;
        /// <summary>
        /// Stays false until the first OnResume, which only sets it; every later resume refetches
        /// the reconciliation.
        /// </summary>
        private bool _isViewLoaded;
        /// <summary>
        /// Set by ShowInvalidBagTracking and sent to the presenter by the move and offload
        /// handlers, which then reset it to empty.
        /// </summary>
        private string _lastScannedBagNo = string.Empty;

        #region initialize and event handlers

        /// <summary>
        /// Must run after SetContentView, because FindViewById searches the content view that call
        /// sets.
        /// </summary>
        void InitializeComponent()
        {
            swipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);

            pnlMainLayout = FindViewById<RelativeLayout>(Resource.Id.pnlMainLayout);
            
            txtBatteryPercent = this.FindViewById<TextView>(Resource.Id.txtBatteryPercent);
            txtPowerStatus = this.FindViewById<TextView>(Resource.Id.txtPowerStatus);
            txtScanType = this.FindViewById<TextView>(Resource.Id.txtScanType);
            txtFlightTimeToDeparture = this.FindViewById<TextView>(Resource.Id.txtFlightTimeToDeparture);
            txtFlightNumber = this.FindViewById<TextView>(Resource.Id.txtFlightNumber);
            txtOriginIATA = this.FindViewById<TextView>(Resource.Id.txtOriginIATA);
            txtDestinationIATA = this.FindViewById<TextView>(Resource.Id.txtDestinationIATA);
            txtScheduledDepartureTime = this.FindViewById<TextView>(Resource.Id.txtScheduledDepartureTime);
            txtScheduledArrivalTime = this.FindViewById<TextView>(Resource.Id.txtScheduledArrivalTime);
            pgrCheckedInPassengers = this.FindViewById<ProgressBar>(Resource.Id.pgrCheckedInPassengers);
            txtCheckedInPassengers = this.FindViewById<TextView>(Resource.Id.txtCheckedInPassengers);
            pgrBoardedPassengers = this.FindViewById<ProgressBar>(Resource.Id.pgrBoardedPassengers);
            txtBoardedPassengers = this.FindViewById<TextView>(Resource.Id.txtBoardedPassengers);
            txtBagPieces = this.FindViewById<TextView>(Resource.Id.txtBagPieces);
            txtGateBagPieces = this.FindViewById<TextView>(Resource.Id.txtGateBagPieces);
            imgBagTrackingsIcon = this.FindViewById<ImageView>(Resource.Id.imgBagTrackingsIcon);
            pgrBagTrackings = this.FindViewById<ProgressBar>(Resource.Id.pgrBagTrackings);
            txtBagTrackings = this.FindViewById<TextView>(Resource.Id.txtBagTrackings);
            pnlBagTrackingDetails = this.FindViewById<Controls.BagTrackingDetails>(Resource.Id.pnlBagTrackingDetails);
            txtBackButton = this.FindViewById<TextView>(Resource.Id.txtBackButton);
            txtExceptionsButton = this.FindViewById<TextView>(Resource.Id.txtExceptionsButton);
            txtBreakdownButton = this.FindViewById<TextView>(Resource.Id.txtBreakdownButton);
            txtBagTrackingDetailsButton = this.FindViewById<TextView>(Resource.Id.txtBagTrackingDetailsButton);
            txtMoreButton = this.FindViewById<TextView>(Resource.Id.txtMoreButton);
            btnParameters = this.FindViewById<RelativeLayout>(Resource.Id.btnParameters);
            btnBagTrackingExceptions = this.FindViewById<RelativeLayout>(Resource.Id.btnBagTrackingExceptions);
            imgBagTrackingExceptions = this.FindViewById<ImageView>(Resource.Id.imgBagTrackingExceptions);
            btnBreakdown = this.FindViewById<RelativeLayout>(Resource.Id.btnBreakdown);
            btnBagTrackingDetails = this.FindViewById<RelativeLayout>(Resource.Id.btnBagTrackingDetails);
            imgBagTrackingDetailsButton = this.FindViewById<ImageView>(Resource.Id.imgBagTrackingDetailsButton);
            btnMenu = this.FindViewById<RelativeLayout>(Resource.Id.btnMenu);
            pnlLockbar = this.FindViewById<RelativeLayout>(Resource.Id.pnlLockbar);

            pnlPositiveNotification = this.FindViewById<RelativeLayout>(Resource.Id.pnlPositiveNotification);            
            imgPositiveCloseButton = this.FindViewById<ImageView>(Resource.Id.imgPositiveCloseButton);
            txtPositiveNotificationMessage = this.FindViewById<TextView>(Resource.Id.txtPositiveNotificationMessage);
            txtPositiveNotificationPassenger = this.FindViewById<TextView>(Resource.Id.txtPositiveNotificationPassenger);

            pnlFailureNotification = this.FindViewById<Controls.FailureNotification>(Resource.Id.pnlFailureNotification);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, false);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.ScanView);

            InitializeComponent();

            // Kept hidden until InitializeView has fetched data and slides the layout in.
            pnlMainLayout.Visibility = ViewStates.Invisible;

            // The receiver is created first because the presenter takes it in its constructor.
            // ViewAttached comes last, once every view field is bound.
            _scanReceiver = new AndroidScanReceiver(this);
            _presenter = new ScanPresenter(this, _scanReceiver);
            _presenter.ViewAttached();
        }

        protected async override void OnResume()
        {
            base.OnResume();
            // Subscribed here and removed in OnPause, so there is one subscription per resume and
            // pause pair.
            CrossBattery.Current.BatteryChanged += BatteryStatusChanged;
            // Shows the current level at once rather than waiting for the next battery event.
            SetCurrentBatteryLevel();
            _presenter.ViewVisible();
            pnlPositiveNotification.Visibility = ViewStates.Invisible;
            
            // The first resume skips the fetch; later resumes reload the flight data.
            if (_isViewLoaded)
            {
                await GetFlightBaggageReconciliation();
            }
            else
            {
                _isViewLoaded = true;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            _presenter.ViewNotVisible();
            CrossBattery.Current.BatteryChanged -= BatteryStatusChanged;
        }

        protected override async void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Refetches after the parameter change screen returns, whatever the result code. Any
            // other request only hides the progress indicator.
            if (requestCode == this.PARAMETERS_CHANGE_BY_SCAN_REQUEST)
            {
                await this.GetFlightBaggageReconciliation();
            }
            else
            {
                HideProgress();
            }
        }

        /// <summary>
        /// The empty body makes the back key do nothing. The parameters button, which calls Finish,
        /// is the way out of this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            
        }

        /// <summary>
        /// The slide animation is loaded first. The main layout becomes visible only after the
        /// reconciliation fetch completes, then slides in from the left.
        /// </summary>
        public async void InitializeView()
        {
            var slideAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_in_left);

            swipeRefreshLayout.Refresh += SwipeRefreshLayout_Refresh;
            await GetFlightBaggageReconciliation();

            pnlMainLayout.Visibility = ViewStates.Visible;
            pnlMainLayout.StartAnimation(slideAnimation);
        }

        public async void SetupButtons()
        {
            // The label and icon depend on the scan type chosen before this screen opened: carts
            // for Sortation, holds for every other type.
            txtBagTrackingDetailsButton.Text = Parameters.ScanType == ScanActivityType.Sortation ? await L("BAG CARTS") : await L("HOLDS");
            // Each label comes from the awaited L lookup, one after another.
            txtBackButton.Text = await L("Back");
            txtExceptionsButton.Text = await L("Exceptions");
            txtBreakdownButton.Text = await L("Breakdown");            
            txtMoreButton.Text = await L("More");

            btnParameters.Click += btnParameters_Click;
            btnBagTrackingExceptions.Click += btnBagTrackingExceptions_Click;
            btnBreakdown.Click += btnBreakdown_Click;
            btnBagTrackingDetails.Click += btnBagTrackingDetails_Click;
            // The icon follows the same rule as the label above: bags for Sortation, load for
            // every other type.
            imgBagTrackingDetailsButton.SetImageResource(Parameters.ScanType == ScanActivityType.Sortation ?
                Resource.Mipmap.ic_scan_bags : Resource.Mipmap.ic_scan_load);
            btnMenu.Click += btnMore_Click;

            pnlLockbar.Click += pnlLockbar_Click;
            
            imgPositiveCloseButton.Click += imgPositiveCloseButton_Click;
            pnlFailureNotification.OffloadBagClicked += pnlFailureNotification_OffloadBagClicked;
            pnlFailureNotification.MoveBagClicked += pnlFailureNotification_MoveBagClicked;
            pnlFailureNotification.DismissClicked += pnlFailureNotification_DismissClicked;
        }

        void BatteryStatusChanged(object sender, BatteryChangedEventArgs e)
        {
            SetCurrentBatteryLevel();
        }

        /// <summary>
        /// The colour is reset to black first, so a level that climbs back up clears the red. For
        /// example, 14 shows red and 15 shows black.
        /// </summary>
        private async void SetCurrentBatteryLevel()
        {
            int percent = CrossBattery.Current.RemainingChargePercent;
            // Shows the charging label only while the status is Charging; every other status shows
            // the battery label.
            txtPowerStatus.Text = CrossBattery.Current.Status == BatteryStatus.Charging ?  await L("PWR") : await L("BATT");
            txtBatteryPercent.Text = percent.ToString() + "%";
            txtBatteryPercent.SetTextColor(Android.Graphics.Color.Black);
            if (percent < 15)
                txtBatteryPercent.SetTextColor(Android.Graphics.Color.Red);
        }

        #region detail clicks

        void btnParameters_Click(object sender, EventArgs e)
        {
            // Closes this activity, so the screen beneath it on the back stack shows again.
            this.Finish();
        }

        void btnBagTrackingExceptions_Click(object sender, EventArgs e)
        {
            this.OpenBagTrackingExceptions();
        }

        void btnBreakdown_Click(object sender, EventArgs e)
        {
            this.OpenBreakdown();
        }

        void btnBagTrackingDetails_Click(object sender, EventArgs e)
        {
            // The presenter decides what this button opens.
            _presenter.AllCartsLoadsClicked();
        }
        void btnMore_Click(object sender, EventArgs e)
        {
            this.OpenMenuScreen();
        }

        #endregion

        void pnlLockbar_Click(object sender, EventArgs e)
        {
            // The presenter decides when to unlock; ShowUnlockInstructions tells the user to press
            // twice quickly.
            _presenter.UnlockButtonTouched();
        }

        async void SwipeRefreshLayout_Refresh(object sender, EventArgs e)
        {
            await this.GetFlightBaggageReconciliation();
            // The pull-to-refresh spinner is stopped only after the fetch has finished.
            swipeRefreshLayout.Refreshing = false;
        }

        void imgPositiveCloseButton_Click(object sender, EventArgs e)
        {
            this.HidePositiveNotification();
        }

        void pnlFailureNotification_DismissClicked(object sender, EventArgs e)
        {
            pnlFailureNotification.Visibility = ViewStates.Invisible;
            pnlPositiveNotification.Visibility = ViewStates.Invisible;
        }

        async void pnlFailureNotification_MoveBagClicked(object sender, bool isRemoveBag)
        {
            pnlFailureNotification.Visibility = ViewStates.Invisible;
            pnlPositiveNotification.Visibility = ViewStates.Invisible;

            // Sends the bag number stored by the last failure notice, with isRemoveBag as the
            // failure control reports it. The bag number is cleared once the save completes.
            await _presenter.SaveBagTracking(this._lastScannedBagNo, true, false, isRemoveBag);
            this._lastScannedBagNo = string.Empty;
        }

        async void pnlFailureNotification_OffloadBagClicked(object sender, EventArgs e)
        {
            pnlFailureNotification.Visibility = ViewStates.Invisible;
            pnlPositiveNotification.Visibility = ViewStates.Invisible;
            
            // Same save as the move handler, but with the third flag true and the fourth false.
            await _presenter.SaveBagTracking(this._lastScannedBagNo, true, true, false);
            this._lastScannedBagNo = string.Empty;
        }
        #endregion

        #region interface methods

        public async Task GetFlightBaggageReconciliation()
        {
            // Uses the flight stored in Parameters, chosen before this screen opened.
            await _presenter.GetFlightBaggageReconciliation(Parameters.Flight.ID);
        }

        /// <summary>
        /// Besides starting the animators, this sets visibility and alpha directly. The panel is
        /// hidden at once and left at full opacity, ready for the next notice.
        /// </summary>
        private void HidePositiveNotification()
        {
            pnlPositiveNotification.Animate().Alpha(0.0f).WithEndAction(new Java.Lang.Runnable(() =>
            {
                this.pnlPositiveNotification.Visibility = ViewStates.Invisible;
            })).Start();
            pnlPositiveNotification.Visibility = ViewStates.Invisible;
            pnlPositiveNotification.Alpha = 1.0f;
            pnlPositiveNotification.Animate().Alpha(1.0f).Start();
        }

        /// <summary>
        /// Lets the presenter ask whether a failure notice is still on screen.
        /// </summary>
        public bool IsNegativeNotificationVisible()
        {
            return pnlFailureNotification.Visibility == ViewStates.Visible;
        }

        public void OpenAircraftCompartmentsSelection()
        {
            var intent = new Intent(this, typeof(ParameterAircraftLoadsActivity));
            this.StartActivity(intent);
        }

        public void OpenBagCartsSelection()
        {
            var intent = new Intent(this, typeof(ParameterBagContainersActivity));
            this.StartActivity(intent);
        }

        public void OpenBagTrackingExceptions()
        {
            var intent = new Intent(this, typeof(BagExceptionsActivity));
            this.StartActivity(intent);
        }

        public void OpenBreakdown()
        {
            Intent intent = new Intent(this, typeof(BreakdownActivity));
            this.StartActivity(intent);
        }

        public void OpenHistoryScreen(List<HistoricalScanEntry> historyList)
        {
            var intent = new Intent(this, typeof(ScanHistoryActivity));
            this.StartActivity(intent);
        }

        public void OpenMenuScreen()
        {
            var intent = new Intent(this, typeof(ScanMenuActivity));
            this.StartActivity(intent);
            // Replaces the default activity transition with the slide enter and exit animations.
            this.OverridePendingTransition(Resource.Animation.abc_slide_enter_top, Resource.Animation.abc_slide_exit_bottom);
        }

        /// <summary>
        /// Switches Scan Parameters By Scanning 
        /// </summary>
        /// <param name="newScanData">New Scan values</param>
        public void SwitchScanParams(SwitchParamsScanData newScanData)
        {
            // The new scan data travels as a JSON string extra under the target activity's
            // SCAN_DATA_KEY. Starting it for a result makes OnActivityResult refetch when it
            // returns.
            var intent = new Intent(this, typeof(ParametersChangedByScanActivity));
            intent.PutExtra(ParametersChangedByScanActivity.SCAN_DATA_KEY, JsonConvert.SerializeObject(newScanData));

            this.StartActivityForResult(intent, this.PARAMETERS_CHANGE_BY_SCAN_REQUEST);
        }

        #region scan handlers

        public void ShowValidBagTracking(string notificationMessage, string notificationPassenger)
        {
            // View changes are posted to the UI thread, since the presenter may call from another
            // thread.
            RunOnUiThread(() =>
            {
                var player = new SoundPlayer(this);

                this.pnlPositiveNotification.Animate().Alpha(0.0f).WithEndAction(new Java.Lang.Runnable(() =>
                {
                    this.pnlPositiveNotification.Visibility = ViewStates.Invisible;
                })).Start();
                // The panel is made visible at alpha 0 and brought in front of the other views,
                // then faded up to 1 after its texts are set.
                this.pnlPositiveNotification.Visibility = ViewStates.Visible;
                this.pnlPositiveNotification.BringToFront();
                this.pnlPositiveNotification.Alpha = 0.0f;
                this.txtPositiveNotificationMessage.Text = notificationMessage;
                this.txtPositiveNotificationPassenger.Text = notificationPassenger;
                this.pnlPositiveNotification.Animate().Alpha(1.0f).Start();

                player.PlayPositiveSound();
            });

            // Queues HidePositiveNotification on the panel's handler to run after 15000 ms, which
            // is 15 seconds. Every call queues its own hide.
            this.pnlPositiveNotification.PostDelayed(new Action(this.HidePositiveNotification), 15000);
        }

        public void ShowInvalidBagTracking(string notificationMessage, bool isOffloadOptionAvailable, bool isMoveBagOptionAvailable, string moveBagOptionText, string bagNo, bool isRemoveBag)
        {
            RunOnUiThread(() =>
            {
                this.pnlFailureNotification.Visibility = ViewStates.Visible;
                this.pnlFailureNotification.UpdateView(notificationMessage, isOffloadOptionAvailable, isMoveBagOptionAvailable, moveBagOptionText, isRemoveBag);
                // Stores the bag number for the offload and move handlers, which read it when the
                // user picks an option on the failure panel.
                this._lastScannedBagNo = bagNo;
                this.SoundNegativeNotification();
            });
        }

        /// <summary>
        /// Plays the negative sound and fires the negative vibration together.
        /// </summary>
        public void SoundNegativeNotification()
        {
            var player = new SoundPlayer(this);
            var vibration = new VibrationHelper(this);

            player.PlayNegativeSound();
            vibration.Negative();
        }

        public void ShowUnlockInstructions()
        {
            Toast.MakeText(this, "Press padlock twice quickly to unlock.", ToastLength.Short).Show();
        }

        public void UpdateView(ScanViewModel viewModel)
        {
            BagTrackingDetails detailsViewModel = null;
            // Every update runs on the UI thread. The lambda is async so it can await the
            // localized strings, and any exception stops the remaining updates and is discarded by
            // the empty catch.
            RunOnUiThread(async () =>
            {
                try
                {
                    this.txtScanType.Text = viewModel.ScanType;
                    this.txtFlightNumber.Text = viewModel.FullFlightNo;
                    this.txtFlightTimeToDeparture.Text = viewModel.ScheduledDepartureDate;
                    this.txtOriginIATA.Text = viewModel.OriginIATA;
                    this.txtDestinationIATA.Text = viewModel.DestinationIATA;
                    this.txtScheduledDepartureTime.Text = viewModel.ScheduledDepartureTime;
                    this.txtScheduledArrivalTime.Text = viewModel.ScheduledArrivalTime;
                    // Both passenger bars use the total as their maximum. For example, 120
                    // passengers with 90 checked in fills the checked-in bar to 75%.
                    this.pgrCheckedInPassengers.Max = viewModel.TotalPassengers;
                    this.pgrCheckedInPassengers.Progress = viewModel.CheckedInPassengers;
                    this.txtCheckedInPassengers.Text = viewModel.CheckedInPassengersDisplay;
                    this.pgrBoardedPassengers.Max = viewModel.TotalPassengers;
                    this.pgrBoardedPassengers.Progress = viewModel.BoardedPassengers;
                    this.txtBoardedPassengers.Text = viewModel.BoardedPassengersDisplay;
                    this.txtBagPieces.Text = await viewModel.CheckedBagsDisplay();
                    this.txtGateBagPieces.Text = await viewModel.GateCheckedBagsDisplay();
                    // The maximum adds checked and gate-checked bags. For example, 40 plus 5 gives
                    // 45, and 30 tracked bags fill two thirds of the bar.
                    this.pgrBagTrackings.Max = viewModel.CheckedBagsCount + viewModel.GateCheckedBagsCount;
                    this.pgrBagTrackings.Progress = viewModel.BagTrackingsCount;
                    // Only the caption goes through the L lookup; the count is appended after a
                    // single space.
                    this.txtBagTrackings.Text = await L(viewModel.BagTrackingsCaptionDisplay) + " " + viewModel.BagTrackingsCountDisplay;
                    // The exceptions icon turns red when either list is non-null and non-empty. A
                    // null list counts as empty, and the base colour is used otherwise.
                    if ((viewModel.BagReconciliation.NotLoadedBagsForOnBoardPassengers != null
                        && viewModel.BagReconciliation.NotLoadedBagsForOnBoardPassengers.Count > 0)
                        || (viewModel.BagReconciliation.LoadedBagsForNotOnBoardPassengers != null
                        && viewModel.BagReconciliation.LoadedBagsForNotOnBoardPassengers.Count > 0))
                    {
                        this.imgBagTrackingExceptions.ImageTintList = ContextCompat.GetColorStateList(this, Resource.Color.brs_red);
                    }
                    else
                    {
                        this.imgBagTrackingExceptions.ImageTintList = ContextCompat.GetColorStateList(this, Resource.Color.brs_base);
                    }

                    // The scan type chosen in Parameters decides the details panel. Sortation
                    // shows the active bag cart and Loading shows the active aircraft load. The
                    // two ByCargo and ByLooseUld types hide the panel instead. Any other type
                    // leaves the icon and panel as they were.
                    if (Parameters.ScanType == ScanActivityType.Sortation)
                    {
                        this.imgBagTrackingsIcon.SetImageResource(Resource.Mipmap.ic_scan_bags);
                        detailsViewModel = new BagTrackingDetails(viewModel.ActiveBagCart, viewModel.WeightUnits, true);
                        pnlBagTrackingDetails.UpdateView(detailsViewModel);
                    }
                    else if (Parameters.ScanType == ScanActivityType.Loading)
                    {
                        this.imgBagTrackingsIcon.SetImageResource(Resource.Mipmap.ic_scan_load);
                        detailsViewModel = new BagTrackingDetails(viewModel.ActiveAircraftLoad, viewModel.WeightUnits, false, false);                        
                        pnlBagTrackingDetails.UpdateView(detailsViewModel);
                    }
                    else if (Parameters.ScanType == ScanActivityType.ByCargoAircraftLoad)
                    {
                        this.imgBagTrackingsIcon.SetImageResource(Resource.Mipmap.ic_scan_load);
                        detailsViewModel = new BagTrackingDetails();
                        this.pnlBagTrackingDetails.Visibility = ViewStates.Invisible;
                    }
                    else if (Parameters.ScanType == ScanActivityType.ByLooseUldLoad)
                    {
                        this.imgBagTrackingsIcon.SetImageResource(Resource.Mipmap.ic_scan_uld_list);
                        detailsViewModel = new BagTrackingDetails();
                        this.pnlBagTrackingDetails.Visibility = ViewStates.Invisible;
                    }
                }
                catch (Exception) { }
            });
        }

        public void ShowLockBar()
        {
            RunOnUiThread(() =>
            {
                // Posted to the UI thread like the other view callbacks the presenter makes.
                this.pnlLockbar.Visibility = ViewStates.Visible;
            });
        }

        public void HideLockBar()
        {
            RunOnUiThread(() =>
            {
                // Gone, not Invisible, so the hidden lock bar also takes no layout space.
                this.pnlLockbar.Visibility = ViewStates.Gone;
            });
        }
        #endregion

        #endregion
    }
}
