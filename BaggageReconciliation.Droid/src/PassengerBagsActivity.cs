/*
 * Shows passengers and their bags in an expandable list that keeps only one group open at a time,
 * with a filter panel above it. The list is seeded from Session.Passengers, which OnDestroy
 * clears. The filter button alternates between opening the panel and applying the typed bag
 * number. Applying closes the panel and asks the presenter to refresh, and the results arrive
 * through UpdatePassengerBags.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Util;
using Android.Views;
using Android.Widget;

using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

using BaggageReconciliation.Droid.Controls;
using BaggageReconciliation.Droid.Helpers;

namespace BaggageReconciliation.Droid.Activities
{
    [ Activity (Label = "Passenger Bags"
        , ScreenOrientation = ScreenOrientation.Portrait
        , Theme = "@style/RegularTheme" ) ]
    public class PassengerBagsActivity : BaseActivity, IPassengerBagsView
    {
        /// <summary>
        /// Tracks whether the next press of the filter button applies the filter (true) or opens
        /// the panel (false).
        /// </summary>
        private bool _isFilterOpened = false;
        /// <summary>
        /// Position of the group opened last, or -1 when none is known; GroupExpand uses it to
        /// collapse the previous group.
        /// </summary>
        private int _lastPositionExpanded = -1;
        private PassengerBagsPresenter _presenter;
        private PassengerBagAdapter _adapter;

        #region Controls
        ExpandableListView grdPassengerBags { get; set; }
        RelativeLayout pnlFilters { get; set; }
        RelativeLayout pnlFilterOptions { get; set; }
        RelativeLayout btnFilters { get; set; }
        TextView txtFiltersLabel { get; set; }
        Android.Support.Design.Widget.TextInputLayout txtBagNo { get; set; }
        #endregion

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView( Resource.Layout.passengerbags );

            _presenter = new PassengerBagsPresenter( this );
            _presenter.ViewAttached();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Cleared after the base teardown, so the next instance of this screen starts from an
            // empty Passengers list with the filter panel visible.
            Session.Passengers = null;
        }


        #region IPassengerBagsView
        public void InitializeView()
        {
            InitializeComponent();
            InitializeTable();
            InitializeFilter();
        }
        #endregion

        #region UI Methods.
        public void InitializeTable()
        {
            _adapter = new PassengerBagAdapter(this, Session.Passengers != null ? Session.Passengers : new Passengers());

            grdPassengerBags.SetAdapter(_adapter);

            grdPassengerBags.GroupClick += grdPassengerBags_GroupClick;
            grdPassengerBags.ChildClick += grdPassengerBags_ChildClick;
            grdPassengerBags.GroupExpand += grdPassengerBags_GroupExpand;
            // A null indicator hides the list's built-in group indicator.
            grdPassengerBags.SetGroupIndicator( null );
        }


        void grdPassengerBags_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
        }

        void InitializeFilter()
        {
            // When passengers were handed over through Session, the filter panel is hidden;
            // otherwise it stays visible for entering a bag number.
            if (Session.Passengers != null)
            {
                pnlFilters.Visibility = ViewStates.Gone;
            }

            // Set even when the panel is hidden, so the first press of the filter button runs
            // ApplyFilterAndClose rather than OpenFilter.
            _isFilterOpened = true;

            btnFilters.Click += btnFilters_Click;
        }

        void grdPassengerBags_GroupExpand(object sender, ExpandableListView.GroupExpandEventArgs e)
        {
            // Opening a different group collapses the previous one and clears its IsExpanded flag,
            // so the adapter's data matches what is shown; reopening the same group skips this
            // step.
            if (_lastPositionExpanded != -1 && e.GroupPosition != _lastPositionExpanded)
            {
                var passenger = _adapter.Passengers[_lastPositionExpanded];
                grdPassengerBags.CollapseGroup(_lastPositionExpanded);
                passenger.IsExpanded = false;
            }

            _lastPositionExpanded = e.GroupPosition;
        }

        void grdPassengerBags_GroupClick(object sender, ExpandableListView.GroupClickEventArgs e)
        {
            var passenger = _adapter.Passengers[e.GroupPosition];
            if (passenger != null)
            {
                // Only the flag is toggled here; the list itself expands or collapses because the
                // event is left unhandled below.
                passenger.IsExpanded = !passenger.IsExpanded;
            }

            _adapter.NotifyDataSetChanged();

            //set not handled to expand the group. and make the chevron work.
            e.Handled = false;
        }

        void btnFilters_Click(object sender, EventArgs e)
        {            
            if (_isFilterOpened)
            {
                ApplyFilterAndClose();
            }
            else
            {
                OpenFilter();
            }
        }

        void ApplyFilterAndClose()
        {
            CloseFilter();
            RefreshPassengers();
        }

        void CloseFilter()
        {
            SetFilterButtonToOpenerState();

            // Heights are given in dp and converted to pixels for the current screen; at a density
            // of 2.0, 40dp becomes 80 and 225dp becomes 450. OpenFilter passes the same two sizes
            // in the opposite order.
            var resizeAnimation = new ResizeAnimation(pnlFilters, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 40, Resources.DisplayMetrics), (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 225, Resources.DisplayMetrics));
            resizeAnimation.Duration = 300;
            pnlFilters.StartAnimation( resizeAnimation );

            _isFilterOpened = false;
        }

        void OpenFilter()
        {
            SetFilterButtonToApplyState();

            var resizeAnimation = new ResizeAnimation(pnlFilters, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 225, Resources.DisplayMetrics), (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 40, Resources.DisplayMetrics));
            resizeAnimation.Duration = 300;
            pnlFilters.StartAnimation( resizeAnimation );

            _isFilterOpened = true;
        }

        void RefreshPassengers()
        {
            _presenter.RefreshPassengers(txtBagNo.EditText.Text);
        }

        void SetFilterButtonToApplyState()
        {
            txtFiltersLabel.Text = "APPLY FILTERS";
            btnFilters.Clickable = true;
            btnFilters.Focusable = true;
        }

        void SetFilterButtonToOpenerState()
        {
            txtFiltersLabel.Text = "FILTERS";
            btnFilters.Clickable = true;
            btnFilters.Focusable = true;
        }

        public void UpdatePassengerBags(Passengers passengers)
        {
            // The new list may hold different groups, so the remembered position is dropped before
            // the adapter updates; otherwise the next expand could collapse an unrelated group.
            _lastPositionExpanded = -1;
            _adapter.Update(passengers);
        }

        #endregion

        void InitializeComponent()
        {
            grdPassengerBags = FindViewById<ExpandableListView>( Resource.Id.grdPassengerBags );
            pnlFilters = FindViewById<RelativeLayout>( Resource.Id.pnlFilters );
            pnlFilterOptions = FindViewById<RelativeLayout>( Resource.Id.pnlFilterOptions );
            btnFilters = FindViewById<RelativeLayout>( Resource.Id.btnFilters );
            txtFiltersLabel = FindViewById<TextView>( Resource.Id.txtFiltersLabel );
            txtBagNo = FindViewById<Android.Support.Design.Widget.TextInputLayout>( Resource.Id.txtBagNo );
        }
    }
}
