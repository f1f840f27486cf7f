using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace BaggageReconciliation.Droid.Helpers
{
    /// <summary>
    /// List adapter over a list of items whose rows are built by the owning activity through
    /// IListViewActivity.GetListViewItem.
    /// </summary>
    public class SelectionAdapter<T> : BaseAdapter<T>
    {
        private List<T> _items;
        private IListViewActivity _owner;

        public SelectionAdapter(List<T> items, IListViewActivity owner)
        {
            _items = items;
            _owner = owner;
        }

        public override T this[int position]
        {
            get { return _items[position]; }
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return _owner.GetListViewItem(position, convertView, parent);
        }

        /// <summary>
        /// Replaces the owner and the list, then redraws.
        /// </summary>
        public void Update(IListViewActivity owner, List<T> items)
        {
            _owner = owner;
            _items = items;
            NotifyDataSetChanged();
        }
    }
}
