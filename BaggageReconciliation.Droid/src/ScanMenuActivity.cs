/*
 * Menu screen that opens the bag list, bag search, rush bags and scan history screens, goes back,
 * or exits the app. OnCreate attaches a ScanMenuPresenter. InitializeView binds the views, wires
 * the button handlers and fills in the localized captions. The navigation buttons start their
 * activities directly, while Exit is routed through the presenter.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "ScanMenuActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/NoTitleTheme")]
    public class ScanMenuActivity : BaseActivity, IScanMenuView
    {
        private ScanMenuPresenter _presenter;

        private RelativeLayout btnBack;
        private RelativeLayout btnBags;
        private RelativeLayout btnScanHistory;
        private RelativeLayout btnBagLookup;
        private RelativeLayout btnRushBags;
        private RelativeLayout btnExitApplication;

        private TextView lblBackCaption;
        private TextView txtBagsButton;
        private TextView txtBagLookupButton;
        private TextView lblRushBagsCaption;
        private TextView txtHistoryButton;
        private TextView lblExitApplicationCaption;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, false);
            this.SetContentView(Resource.Layout.ViewScanMenu);

            this._presenter = new ScanMenuPresenter(this);
            this._presenter.ViewAttached();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Finish();
            // Called after Finish, so the slide-left animation applies to closing this screen.
            this.OverridePendingTransition(Resource.Animation.PushLeftIn, Resource.Animation.PushLeftOut);
        }

        private void btnBagLookup_Click(object sender, EventArgs e)
        {
            // Clears Session.Passengers before the search screen opens, so a passenger list left
            // in the session by an earlier lookup is not carried into it.
            Session.Passengers = null;

            Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PassengerBagsActivity));
            this.StartActivity(intent);
        }

        private void btnBags_Click(object sender, EventArgs e)
        {
            this.OpenBags();
        }

        private void btnScanHistory_Click(object sender, EventArgs e)
        {
            this.OpenScanHistory();
        }

        private void btnRushBags_Click(object sender, EventArgs e)
        {
            this.OpenRushBags();
        }

        private void btnExitApplication_Click(object sender, EventArgs e)
        {
            this._presenter.ExitApplication();
        }

        /// <summary>
        /// The view fields must be bound first. Handlers are wired before the awaited captions, so
        /// the buttons respond while the labels are still loading one after another.
        /// </summary>
        public async void InitializeView()
        {
            this.InitializeComponent();
            this.btnBack.Click += this.btnBack_Click;
            this.btnBags.Click += this.btnBags_Click;
            this.btnScanHistory.Click += this.btnScanHistory_Click;
            this.btnBagLookup.Click += this.btnBagLookup_Click;
            this.btnRushBags.Click += this.btnRushBags_Click;
            this.btnExitApplication.Click += this.btnExitApplication_Click;

            this.lblBackCaption.Text = await this.L("Back"); 
            this.txtBagsButton.Text = await this.L("Bags");
            this.txtBagLookupButton.Text = await this.L("Search");
            this.lblRushBagsCaption.Text = await this.L("Rush Bags");
            this.txtHistoryButton.Text = await this.L("History");
            this.lblExitApplicationCaption.Text = await this.L("Exit");
        }

        public void OpenBags()
        {
            Android.Content.Intent intent = new Android.Content.Intent(this, typeof(BagsActivity));
            this.StartActivity(intent);
        }

        public void OpenRushBags()
        {
            Android.Content.Intent intent = new Android.Content.Intent(this, typeof(RushBagsActivity));
            this.StartActivity(intent);
        }

        public void OpenScanHistory()
        {
            Android.Content.Intent intent = new Android.Content.Intent(this, typeof(ScanHistoryActivity));
            this.StartActivity(intent);
        }

        public void ExitApplication()
        {
            // FinishAffinity finishes this activity and every activity below it in the task that
            // shares its affinity, so the user leaves the app rather than going back one screen.
            this.FinishAffinity();
        }

        /// <summary>
        /// Buttons are fetched with an untyped FindViewById and a cast. A layout that gives one of
        /// these ids another view type would throw InvalidCastException here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBack = (RelativeLayout)this.FindViewById(Resource.Id.btnBack);
            this.btnBags = (RelativeLayout)this.FindViewById(Resource.Id.btnBags);
            this.btnScanHistory = (RelativeLayout)this.FindViewById(Resource.Id.btnScanHistory);
            this.btnBagLookup = (RelativeLayout)this.FindViewById(Resource.Id.btnBagLookup);
            this.btnRushBags = (RelativeLayout)this.FindViewById(Resource.Id.btnRushBags);
            this.btnExitApplication = (RelativeLayout)this.FindViewById(Resource.Id.btnExitApplication);

            this.lblBackCaption = this.FindViewById<TextView>(Resource.Id.lblBackCaption);
            this.txtBagsButton = this.FindViewById<TextView>(Resource.Id.txtBagsButton);
            this.txtBagLookupButton = this.FindViewById<TextView>(Resource.Id.txtBagLookupButton);
            this.lblRushBagsCaption = this.FindViewById<TextView>(Resource.Id.lblRushBagsCaption);
            this.txtHistoryButton = this.FindViewById<TextView>(Resource.Id.txtHistoryButton);
            this.lblExitApplicationCaption = this.FindViewById<TextView>(Resource.Id.lblExitApplicationCaption);
        }
    }
}
