/*
 * Hosts a tabbed breakdown screen for the current flight. OnCreate attaches a BreakdownPresenter.
 * InitializeView, part of IBreakdownView, awaits the breakdowns, reads the aircraft loads
 * directly, builds one fragment for each and then sets up the tab layout over a ViewPager. The
 * load tab is added only for flights that are not containerized, so a containerized flight shows a
 * single tab.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using BaggageReconciliation.Droid.Controls;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Breakdown", Theme = "@style/RegularTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BreakdownActivity : BaseActivity, IBreakdownView
    {
        private BreakdownPresenter _presenter;

        private BreakdownBaggageReconciliationFragment _breakdownBaggageReconciliationFragment;
        private BreakdownFlightLoadFragment _breakdownFlightLoadFragment;
        private CustomTabLayout tabLayout;

        #region Activity Events

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.Breakdown);

            _presenter = new BreakdownPresenter(this);
            _presenter.ViewAttached();
        }

        #endregion

        #region IBreakdownView

        /// <summary>
        /// Both fragments are created before InitializeTabLayout runs, because the tabs take these
        /// exact instances. The load fragment is built even when its tab is later skipped.
        /// </summary>
        public async void InitializeView()
        {
            InitializeComponent();

            Breakdowns breakdowns = await _presenter.GetBreakdowns();
            AircraftLoads aircraftLoads = _presenter.GetAircraftLoads();

            _breakdownBaggageReconciliationFragment = new BreakdownBaggageReconciliationFragment(breakdowns);
            _breakdownFlightLoadFragment = new BreakdownFlightLoadFragment(aircraftLoads);

            Title = await L("Breakdown");
            InitializeTabLayout();
        }

        /// <summary>
        /// This binds the pager and the fragment manager first, adds the tabs in index order and
        /// finalizes last. The trailing number is the tab index: 0 for the breakdown tab and 1 for
        /// the load tab.
        /// </summary>
        private async void InitializeTabLayout()
        {
            tabLayout.InitializeTabLayout(FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.BreakdownViewPager), SupportFragmentManager);

            tabLayout.AddTab(_breakdownBaggageReconciliationFragment, await L("BREAKDOWN"), ContextCompat.GetDrawable(this, Resource.Drawable.pallet_new_small_white), 0);

            // For a containerized flight only index 0 is added before finalizing.
            if (!Parameters.Flight.IsContainerized)
            {
                tabLayout.AddTab(_breakdownFlightLoadFragment, await L("LOAD"), ContextCompat.GetDrawable(this, Resource.Drawable.cargo_loader_new_small_white), 1);
            }

            tabLayout.FinalizeTabLayout();
        }

        public void UpdateBreakdown(Breakdowns breakdowns)
        {

        }

        #endregion

        #region View Components

        private void InitializeComponent()
        {
            this.tabLayout = FindViewById<CustomTabLayout>(Resource.Id.BreakdownTabLayout);
        }

        #endregion
    }
}
