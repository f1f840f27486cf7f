/*
 * Shows a two-panel exceptions report: one panel gives the count of bags not loaded for passengers
 * who are on board, the other the count of loaded bags for passengers who are not. OnCreate builds
 * a BagExceptionsPresenter around the activity and calls ViewAttached. The activity, as
 * IBagExceptionsView, then exposes InitializeView, UpdateView and OpenPassengerBagsView to be
 * called back. A tap on either panel is passed to the presenter's matching Open method. Each
 * panel's header is tinted red when its bag list holds any entries and green otherwise.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BaggageReconciliation.Droid.Controls;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Exceptions Report", Theme = "@style/RegularTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BagExceptionsActivity : BaseActivity, IBagExceptionsView
    {
        private BagExceptionsPresenter _presenter;

        private RelativeLayout btnPassengersOnBoardBagNotLoaded;
        private RelativeLayout pnlPassengerOnBoardBagNotLoadedHeader;
        private TextView txtPassengerOnBoardBagNotLoadedCount;
        private TextView txtPassengerOnBoardBagNotLoadedCaption;

        private RelativeLayout btnPassengerNotOnBoardBagsLoaded;
        private RelativeLayout pnlPassengerNotOnBoardBagsLoadedHeader;
        private TextView txtPassengerNotOnBoardBagsLoadedCount;
        private TextView txtPassengerNotOnBoardBagsLoadedCaption;

        #region Activity Events

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The window feature request comes after the base call but before SetContentView,
            // because Android rejects window features requested once content has been added.
            base.OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.BagExceptions);

            // The presenter is created only after the layout is set, so any callback into
            // InitializeView can find its views in this layout.
            _presenter = new BagExceptionsPresenter(this);
            _presenter.ViewAttached();
        }

        #endregion

        #region Button Click Handlers

        private void btnPassengerNotOnBoardBagsLoaded_Click(Object sender, EventArgs e)
        {
            _presenter.OpenPassengerNotOnBoardBagsLoadedView();
        }

        private void btnPassengersOnBoardBagNotLoaded_Click(Object sender, EventArgs e)
        {
            _presenter.OpenPassengersOnBoardBagNotLoadedView();
        }

        #endregion

        #region IBagExceptionsView

        /// <summary>
        /// Views are looked up first so the handlers and captions below have targets. Each caption
        /// is filled in only after its awaited L call completes, one after another.
        /// </summary>
        public async void InitializeView()
        {
            InitializeComponent();

            btnPassengerNotOnBoardBagsLoaded.Click += btnPassengerNotOnBoardBagsLoaded_Click;
            btnPassengersOnBoardBagNotLoaded.Click += btnPassengersOnBoardBagNotLoaded_Click;

            Title = await L("Exceptions Report");
            txtPassengerOnBoardBagNotLoadedCaption.Text = await L("Passengers On-Board / Baggage Not Loaded");
            txtPassengerNotOnBoardBagsLoadedCaption.Text = await L("Passengers Not On-Board / Baggage Loaded");
        }

        public void OpenPassengerBagsView()
        {
            Intent intent = new Intent(this, typeof(PassengerBagsActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// The count texts are copied from the view model as they are. The tints depend on the
        /// lists, not on the counts: a null or empty list gives green_500, and one or more entries
        /// gives red_500. For example, two not-loaded bags turn the first header red, while an
        /// empty loaded list keeps the second header green.
        /// </summary>
        public void UpdateView(BagExceptions bagExceptions)
        {
            txtPassengerOnBoardBagNotLoadedCount.Text = bagExceptions.NotLoadedBagsForOnBoardPassengersCount;
            txtPassengerNotOnBoardBagsLoadedCount.Text = bagExceptions.LoadedBagsForNotOnBoardPassengersCount;

            // This colour belongs to the on-board / not-loaded header.
            var onBoardNotLoadedColor = Android.Support.V4.Content.ContextCompat.GetColorStateList(this, bagExceptions.NotLoadedBagsForOnBoardPassengers != null && bagExceptions.NotLoadedBagsForOnBoardPassengers.Count > 0 ? Resource.Color.red_500 : Resource.Color.green_500);
            this.pnlPassengerOnBoardBagNotLoadedHeader.BackgroundTintList = onBoardNotLoadedColor;

            // The same null-or-empty rule applies to the not-on-board / loaded header.
            var notOnBoardLoadedColor = Android.Support.V4.Content.ContextCompat.GetColorStateList(this, bagExceptions.LoadedBagsForNotOnBoardPassengers != null && bagExceptions.LoadedBagsForNotOnBoardPassengers.Count > 0 ? Resource.Color.red_500 : Resource.Color.green_500);
            this.pnlPassengerNotOnBoardBagsLoadedHeader.BackgroundTintList = notOnBoardLoadedColor;
        }

        #endregion

        #region View Components

        /// <summary>
        /// This must run after SetContentView. Each lookup returns null if the id is absent from
        /// the BagExceptions layout.
        /// </summary>
        private void InitializeComponent()
        {
            btnPassengersOnBoardBagNotLoaded = FindViewById<RelativeLayout>(Resource.Id.btnPassengersOnBoardBagNotLoaded);
            pnlPassengerOnBoardBagNotLoadedHeader = FindViewById<RelativeLayout>(Resource.Id.pnlPassengerOnBoardBagNotLoadedHeader);
            txtPassengerOnBoardBagNotLoadedCount = FindViewById<TextView>(Resource.Id.txtPassengerOnBoardBagNotLoadedCount);
            txtPassengerOnBoardBagNotLoadedCaption = FindViewById<TextView>(Resource.Id.txtPassengerOnBoardBagNotLoadedCaption);

            btnPassengerNotOnBoardBagsLoaded = FindViewById<RelativeLayout>(Resource.Id.btnPassengerNotOnBoardBagsLoaded);
            pnlPassengerNotOnBoardBagsLoadedHeader = FindViewById<RelativeLayout>(Resource.Id.pnlPassengerNotOnBoardBagsLoadedHeader);
            txtPassengerNotOnBoardBagsLoadedCount = FindViewById<TextView>(Resource.Id.txtPassengerNotOnBoardBagsLoadedCount);
            txtPassengerNotOnBoardBagsLoadedCaption = FindViewById<TextView>(Resource.Id.txtPassengerNotOnBoardBagsLoadedCaption);
        }

        #endregion
    }
}
