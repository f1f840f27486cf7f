/*
 * Supplies language rows to a list: each position maps to a Locale whose language and culture
 * texts fill a languageselectionitem row. UpdateLocales swaps the whole collection and asks the
 * list to redraw.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using TORVODEX.BaggageReconciliation.ViewModels;

namespace BaggageReconciliation.Droid.Activities
{
    public class LanguageSelectionAdapter : BaseAdapter<Locale>
    {
        private Locales _locales;
        private Context _context;

        public LanguageSelectionAdapter(Context context, Locales locales)
        {
            _context = context;
            // Stored as given; Count and the indexer read it directly, so callers pass an empty
            // Locales rather than null.
            _locales = locales;
        }

        public override Locale this[int position]
        {
            get
            {
                return _locales[ position ];
            }
        }

        public override int Count
        {
            get
            {
                return _locales.Count;
            }
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the item id, so ids change when UpdateLocales replaces the
            // collection.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Locale item = _locales[ position ];

            View view = convertView;
            if (view == null) // no view to re-use, create new
            {
                view = LayoutInflater.From( parent.Context ).Inflate( Resource.Layout.languageselectionitem, parent, false );
            }

            view.FindViewById<TextView>( Resource.Id.txtLanguage ).Text = item.Language;
            view.FindViewById<TextView>( Resource.Id.txtCulture ).Text = item.Culture;

            return view;
        }

        public void UpdateLocales(Locales locales)
        {
            _locales = locales;

            NotifyDataSetChanged();
        }    
    }
}
