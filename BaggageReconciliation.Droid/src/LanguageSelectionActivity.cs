/*
 * Lets the user pick a display language. The list starts empty, and GetLanguages asks the
 * presenter for the available locales and pushes them into the adapter. Tapping a row stores that
 * locale's culture in both ContextHelper and SettingsStorage, then closes the screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Mobile;

namespace BaggageReconciliation.Droid.Activities
{
    [ Activity ( Label = "Choose a Language"
        , Theme = "@style/RegularTheme"
        , ScreenOrientation = ScreenOrientation.Portrait
        )]
    public class LanguageSelectionActivity : BaseActivity, ILanguageSelectionView
    {
        private LanguageSelectionPresenter _presenter;
        private LanguageSelectionAdapter _adapter;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, true);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView( Resource.Layout.languageselection );

            _presenter = new LanguageSelectionPresenter( this );
            _presenter.ViewAttached();
        }

        #region ILanguageSelectionView
        public void InitializeView()
        {
            InitializeComponent();
        }

        public void InitializeTable()
        {
            // The adapter reads Count from its collection straight away, so it starts with an
            // empty Locales rather than null; real entries arrive through UpdateLanguages.
            _adapter = new LanguageSelectionAdapter(this, new Locales());

            grdLanguages.Adapter = _adapter;
            grdLanguages.ItemClick += grdLanguages_ItemClick;
        }

        void grdLanguages_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The cast adapter is the same instance as _adapter, so the position indexes the
            // collection that UpdateLanguages supplied last.
            Locale locale = ((LanguageSelectionAdapter)grdLanguages.Adapter)[ e.Position ];
 
            ContextHelper.Culture = locale.Culture;
            // Both stores receive the same culture string before Finish returns to the previous
            // screen.
            SettingsStorage.Culture = locale.Culture;

            Finish();
        }

        public void GetLanguages()
        {
            Locales availableLocales = _presenter.GetLanguages();

            UpdateLanguages( availableLocales );
        }

        public void UpdateLanguages(Locales locales)
        {
            _adapter.UpdateLocales( locales );
        }

        #endregion

        ListView grdLanguages { get; set; }

        void InitializeComponent()
        {
            grdLanguages = FindViewById<ListView>( Resource.Id.grdLanguages );
        }
    }
}
