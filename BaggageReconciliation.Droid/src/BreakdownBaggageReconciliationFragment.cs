/*
 * Fragment for the breakdown tab. It keeps the Breakdowns it was constructed with. When its view
 * is created, it inflates the layout, finds the list and binds the list to a
 * BreakdownBaggageReconciliationAdapter, with the row dividers removed.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.Shared.Managers;

namespace BaggageReconciliation.Droid.Activities
{
    public class BreakdownBaggageReconciliationFragment : BaseFragment
    {
        private View _view;
        private BreakdownBaggageReconciliationAdapter _adapter;
        private Breakdowns _breakdowns;

        private ListView grdBaggageReconciliationBreakdowns;

        /// <summary>
        /// The data arrives through the constructor rather than a Bundle, so it is held only in
        /// this instance.
        /// </summary>
        public BreakdownBaggageReconciliationFragment(Breakdowns breakdowns)
        {
            _breakdowns = breakdowns;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.BreakdownBaggageReconciliation, container, false);
            InitializeComponent(_view);
            // InitializeTable uses the list field that InitializeComponent sets, so the two calls
            // must stay in this order.
            InitializeTable();

            return _view;
        }

        private void InitializeTable()
        {
            // The hosting Activity is the context for the adapter's colour lookups. By the time
            // OnCreateView runs, the fragment is attached, so Activity is available.
            _adapter = new BreakdownBaggageReconciliationAdapter(this.Activity, _breakdowns);

            this.grdBaggageReconciliationBreakdowns.Divider = null;
            this.grdBaggageReconciliationBreakdowns.DividerHeight = 0;

            this.grdBaggageReconciliationBreakdowns.Adapter = _adapter;
            this.grdBaggageReconciliationBreakdowns.ItemClick += grdBaggageReconciliationBreakdowns_ItemClick;
        }

        private void grdBaggageReconciliationBreakdowns_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        #region View Components

        private void InitializeComponent(View view)
        {
            grdBaggageReconciliationBreakdowns = view.FindViewById<ListView>(Resource.Id.grdBaggageReconciliationBreakdowns);
        }

        #endregion
    }
}
