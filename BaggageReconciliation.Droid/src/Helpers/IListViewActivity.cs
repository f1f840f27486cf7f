using Android.Views;

namespace BaggageReconciliation.Droid.Helpers {
    /// <summary>
    /// Interface to use when creating a ListView view for an Activity.
    /// </summary>
    public interface IListViewActivity {
        /// <summary>
        /// Method to create the view.
        /// </summary>
        /// <param name="position">Position of the item in the list.</param>
        /// <param name="convertView">View to recylce, ignore if null.</param>
        /// <param name="parent">Parent, parent of the view.</param>
        /// <returns>View to use in the ListView.</returns>
        View GetListViewItem(int position, View convertView, ViewGroup parent);
    }
}
