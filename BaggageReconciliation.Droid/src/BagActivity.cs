/*
 * Shows one bag: the screen reads the bag passed as JSON in the "Bag" intent extra, hands it to a
 * BagPresenter with itself as the IBagView, and then tells the presenter that the view is
 * attached.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

using TORVODEX.Shared.Serialization;

namespace BaggageReconciliation.Droid.Activities
{
    [ Activity ( Label = "Bag"
        , ScreenOrientation = ScreenOrientation.Portrait
        , Theme = "@style/RegularTheme" ) ]
    public class BagActivity : BaseActivity, IBagView
    {
        private BagPresenter _presenter;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            // RequestWindowFeature has to come before SetContentView, because Android rejects
            // window features once content has been added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView( Resource.Layout.bag );

            _presenter = new BagPresenter( this, JsonSerialization.Deserialize<Bag>(Intent.GetStringExtra("Bag")) );
            _presenter.ViewAttached();
        }

        #region IBagView
        public void InitializeView()
        {
            InitializeComponent();
        }
        #endregion

        public void InitializeComponent()
        {

        }
    }
}
