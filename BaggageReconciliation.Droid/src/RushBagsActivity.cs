/*
 * Lists rush bags and opens one for editing. OnCreate attaches a RushBagsPresenter. InitializeView
 * finds the controls, and InitializeTable then binds an empty adapter and hooks up the click and
 * refresh handlers, so InitializeView must run first and both must run before UpdateRushBags. Bags
 * are fetched through the presenter on every OnResume and on each pull to refresh, and
 * UpdateRushBags hands a new list to the adapter.
 */
using Android.Widget;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using Android.Support.V4.Widget;
using Android.OS;
using Android.Views;
using Android.Content;
using TORVODEX.Shared.Serialization;
using Android.Content.PM;
using Android.App;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Rush Bags", Theme = "@style/RegularTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RushBagsActivity : BaseActivity, IRushBagsView
    {
        private RushBagsPresenter _presenter;

        SwipeRefreshLayout grdRushBagsSwipeRefresh;
        private RushBagAdapter _adapter;
        ListView grdRushBags;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, true);

            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.RushBags);

            _presenter = new RushBagsPresenter(this);
            _presenter.ViewAttached();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.AdditionalActions, menu); ;
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// OnResume runs on first start and again each time the screen returns to the front, such
        /// as after RushBagActivity closes, so the list is fetched each time.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();

            await _presenter.GetRushBags();
        }

        public void InitializeView()
        {
            InitializeComponent();
        }
        public void InitializeTable()
        {
            this._adapter = new RushBagAdapter(this, new Bags());
            this.grdRushBags.Adapter = this._adapter;
            this.grdRushBags.ItemClick += grdRushBags_ItemClick;
            grdRushBagsSwipeRefresh.Refresh += grdRushBagsSwipeRefresh_Refresh;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {

                case Resource.Id.AddBag:
                    _presenter.AddRushBag();
                    break;


            }

            return base.OnOptionsItemSelected(item);
        }

        void grdRushBags_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The bag is read from the adapter's current list at the clicked position, and a null
            // entry opens nothing.
            var rushBag = _adapter.RushBags[e.Position];
            var rushBagActivity = new Intent(this, typeof(RushBagActivity));
            if (rushBag != null)
            {
                OpenRushBag(rushBag);
            }
        }
        async void grdRushBagsSwipeRefresh_Refresh(object sender, System.EventArgs e)
        {
            await _presenter.GetRushBags();

            // Refreshing is cleared only after the fetch completes, so the spinner stays up for
            // the whole load.
            grdRushBagsSwipeRefresh.Refreshing = false;
        }
        public void OpenRushBag(Bag rushBag)
        {
            var intent = new Intent(this, typeof(RushBagActivity));
            // The bag travels as JSON under "RushBag", the key RushBagActivity reads in OnCreate,
            // so both sides must use the same key.
            intent.PutExtra("RushBag", JsonSerialization.Serialize(rushBag));
            StartActivity(intent);
        }

        public void UpdateRushBags(Bags rushBags)
        {
            _adapter.UpdateRushBags(rushBags);
        }
        void InitializeComponent()
        {
            grdRushBagsSwipeRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.grdRushBagsSwipeRefresh);
            grdRushBags = FindViewById<ListView>(Resource.Id.grdRushBags);
        }
    }
}
