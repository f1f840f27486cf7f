// Stand-in for Android.Widget of Mono.Android: text views and edit texts (with input filters), buttons, switches,
// images, progress bars, lists with adapters (list, expandable list, spinner), search view and toasts. Lists show
// their rows by asking the adapter, as a phone draws them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidHost;

namespace Android.Widget
{
    public class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Device.Current?.Touch(); }
        }

        internal string Hint { get; set; }

        internal Color? TextColor;

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }
    }

    public class EditText : TextView
    {
        IInputFilter[] _filters = new IInputFilter[0];

        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        /// <summary>The filters apply to any text set from now on, as on Android.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                string text = value ?? "";
                foreach (var filter in _filters)
                {
                    text = filter.Filter(text);
                }
                base.Text = text;
            }
        }

        public void SetFilters(IInputFilter[] filters)
        {
            _filters = filters ?? new IInputFilter[0];
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }

    public class CompoundButton : Button
    {
        bool _checked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>Changing the state raises CheckedChange, also when the app sets it.</summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                Device.Current?.Touch();
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal override void OnPerformClick()
        {
            Checked = !Checked;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            internal CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            internal bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }

        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        internal string ImageName;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ColorStateList ImageTintList { get; set; }

        public void SetImageResource(int resId)
        {
            // 0 clears the image, as on a phone
            ImageName = resId == 0 ? null : Device.Current.Res.NameOfAny(resId, "Drawable", "Mipmap") ?? resId.ToString();
            Device.Current.Touch();
        }

    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int Max { get; set; } = 100;

        /// <summary>
        /// Progress is stored as given here; Android keeps it between 0 and Max.
        /// </summary>
        public int Progress { get; set; }

        internal bool Indeterminate { get; set; }
    }

    public interface IAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public interface IExpandableListAdapter
    {
        int GroupCount { get; }

        int GetChildrenCount(int groupPosition);

        long GetGroupId(int groupPosition);

        long GetChildId(int groupPosition, int childPosition);

        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

        bool IsChildSelectable(int groupPosition, int childPosition);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal readonly List<AdapterView> Observers = new List<AdapterView>();

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>The lists showing this adapter lay out their rows again.</summary>
        public void NotifyDataSetChanged()
        {
            foreach (var observer in Observers.ToList())
            {
                observer.ScheduleLayout();
            }
            Device.Current?.Touch();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return Java.Lang.Object.Wrap(this[position]);
        }
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context _context;
        readonly int _resource;
        readonly IList<T> _objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            _context = context;
            _resource = textViewResourceId;
            _objects = objects;
        }

        public override T this[int position] => _objects[position];

        public override int Count => _objects.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public int GetPosition(T item)
        {
            return _objects.IndexOf(item);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(_context).Inflate(_resource, parent, false);
            var text = view as TextView ?? throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = _objects[position]?.ToString();
            return view;
        }
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        internal readonly List<AdapterView> Observers = new List<AdapterView>();

        public abstract bool HasStableIds { get; }

        public abstract int GroupCount { get; }

        public abstract long GetGroupId(int groupPosition);

        public abstract Java.Lang.Object GetGroup(int groupPosition);

        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);

        public abstract long GetChildId(int groupPosition, int childPosition);

        public abstract int GetChildrenCount(int groupPosition);

        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            foreach (var observer in Observers.ToList())
            {
                observer.ScheduleLayout();
            }
            Device.Current?.Touch();
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal virtual IAdapter RowAdapter => null;

        /// <summary>The row views as last laid out (a phone keeps them and hands them back to the adapter as convertView).</summary>
        internal List<View> RowViews = new List<View>();
        bool _layoutPending;

        /// <summary>A layout pass after the current UI work, as a phone does after the adapter is set or changed.</summary>
        internal void ScheduleLayout()
        {
            if (_layoutPending || Device.Current == null)
            {
                return;
            }
            _layoutPending = true;
            Device.Current.Ui.Post(() =>
            {
                _layoutPending = false;
                LayoutRows();
            });
        }

        internal virtual void LayoutRows()
        {
            var adapter = RowAdapter;
            var rows = new List<View>();
            if (adapter != null)
            {
                // Every row is made at once, while a phone only asks the adapter for rows on
                // screen; the convertView passed is the old view at the same position, where
                // Android hands back any scrapped row of the same view type.
                for (int i = 0; i < adapter.Count; i++)
                {
                    rows.Add(adapter.GetView(i, i < RowViews.Count ? RowViews[i] : null, this));
                }
            }
            RowViews = rows;
        }

        internal static void Observe(object adapter, AdapterView view, bool add)
        {
            var observers = (adapter as BaseAdapter)?.Observers ?? (adapter as BaseExpandableListAdapter)?.Observers;
            if (observers == null)
            {
                return;
            }
            if (add)
            {
                if (!observers.Contains(view))
                {
                    observers.Add(view);
                }
            }
            else
            {
                observers.Remove(view);
            }
        }

        internal int SelectedItemPosition { get; set; } = -1;

        public virtual Java.Lang.Object SelectedItem => RowAdapter != null && SelectedItemPosition >= 0 && SelectedItemPosition < RowAdapter.Count ? RowAdapter.GetItem(SelectedItemPosition) : null;

        internal bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
            {
                return false;
            }
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            internal AdapterView Parent { get; }

            internal View View { get; }

            public int Position { get; }

            internal long Id { get; }
        }
    }

    public class ListView : AdapterView
    {
        IListAdapter _adapter;

        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual IListAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                Observe(_adapter, this, false);
                _adapter = value;
                Observe(_adapter, this, true);
                RowViews = new List<View>();
                ScheduleLayout();
                Device.Current?.Touch();
            }
        }

        internal override IAdapter RowAdapter => _adapter;

        public Drawable Divider { get; set; }

        public int DividerHeight { get; set; }
    }

    /// <summary>
    /// Setting the inherited Adapter property works here; on Android an expandable list throws when
    /// given a plain list adapter.
    /// </summary>
    public class ExpandableListView : ListView
    {
        IExpandableListAdapter _expandableAdapter;
        readonly HashSet<int> _expanded = new HashSet<int>();

        public ExpandableListView(Context context) : base(context)
        {
        }

        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal IExpandableListAdapter ExpandableListAdapter => _expandableAdapter;

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            Observe(_expandableAdapter, this, false);
            _expandableAdapter = adapter;
            Observe(_expandableAdapter, this, true);
            _expanded.Clear();
            GroupViews = new List<View>();
            ChildViews = new Dictionary<int, List<View>>();
            ScheduleLayout();
            Device.Current?.Touch();
        }

        internal List<View> GroupViews = new List<View>();
        internal Dictionary<int, List<View>> ChildViews = new Dictionary<int, List<View>>();

        internal override void LayoutRows()
        {
            var adapter = _expandableAdapter;
            var groups = new List<View>();
            var children = new Dictionary<int, List<View>>();
            if (adapter != null)
            {
                // All groups and the children of every expanded group are made at once, reusing
                // only the old view at the same position.
                for (int group = 0; group < adapter.GroupCount; group++)
                {
                    bool expanded = _expanded.Contains(group);
                    groups.Add(adapter.GetGroupView(group, expanded, group < GroupViews.Count ? GroupViews[group] : null, this));
                    if (!expanded)
                    {
                        continue;
                    }
                    ChildViews.TryGetValue(group, out var old);
                    var list = new List<View>();
                    int count = adapter.GetChildrenCount(group);
                    for (int child = 0; child < count; child++)
                    {
                        list.Add(adapter.GetChildView(group, child, child == count - 1, old != null && child < old.Count ? old[child] : null, this));
                    }
                    children[group] = list;
                }
            }
            GroupViews = groups;
            ChildViews = children;
        }

        /// <summary>
        /// Empty here; Android draws the given drawable as the expand indicator of each group.
        /// </summary>
        public void SetGroupIndicator(Drawable groupIndicator)
        {
        }

        internal bool IsGroupExpanded(int groupPosition)
        {
            return _expanded.Contains(groupPosition);
        }

        internal bool ExpandGroup(int groupPosition)
        {
            if (!_expanded.Add(groupPosition))
            {
                return false;
            }
            ScheduleLayout();
            GroupExpand?.Invoke(this, new GroupExpandEventArgs(groupPosition));
            return true;
        }

        public bool CollapseGroup(int groupPosition)
        {
            if (!_expanded.Remove(groupPosition))
            {
                return false;
            }
            ScheduleLayout();
            GroupCollapse?.Invoke(this, new GroupCollapseEventArgs(groupPosition));
            return true;
        }

        public event EventHandler<GroupClickEventArgs> GroupClick;
        public event EventHandler<ChildClickEventArgs> ChildClick;
        public event EventHandler<GroupExpandEventArgs> GroupExpand;
        internal event EventHandler<GroupCollapseEventArgs> GroupCollapse;

        /// <summary>A tap on a group: the handler may take it (Handled, the default when one is attached); else the group opens or closes.</summary>
        internal void PerformGroupClick(View view, int groupPosition)
        {
            var handler = GroupClick;
            if (handler != null)
            {
                var args = new GroupClickEventArgs(this, view, groupPosition, _expandableAdapter.GetGroupId(groupPosition));
                handler(this, args);
                if (args.Handled)
                {
                    return;
                }
            }
            if (IsGroupExpanded(groupPosition))
            {
                CollapseGroup(groupPosition);
            }
            else
            {
                ExpandGroup(groupPosition);
            }
        }

        internal void PerformChildClick(View view, int groupPosition, int childPosition)
        {
            ChildClick?.Invoke(this, new ChildClickEventArgs(this, view, groupPosition, childPosition, _expandableAdapter.GetChildId(groupPosition, childPosition)));
        }

        public class GroupClickEventArgs : EventArgs
        {
            internal GroupClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                Id = id;
            }

            public bool Handled { get; set; } = true;

            internal ExpandableListView Parent { get; }

            internal View ClickedView { get; }

            public int GroupPosition { get; }

            internal long Id { get; }
        }

        public class ChildClickEventArgs : EventArgs
        {
            internal ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            internal ExpandableListView Parent { get; }

            internal View ClickedView { get; }

            internal int GroupPosition { get; }

            internal int ChildPosition { get; }

            internal long Id { get; }
        }

        public class GroupExpandEventArgs : EventArgs
        {
            internal GroupExpandEventArgs(int groupPosition)
            {
                GroupPosition = groupPosition;
            }

            public int GroupPosition { get; }
        }

        internal class GroupCollapseEventArgs : EventArgs
        {
            internal GroupCollapseEventArgs(int groupPosition)
            {
                GroupPosition = groupPosition;
            }

            internal int GroupPosition { get; }
        }
    }

    /// <summary>
    /// ItemClick, inherited from AdapterView, can be attached here; on Android a spinner throws
    /// when an item click listener is set.
    /// </summary>
    public class Spinner : AdapterView
    {
        ISpinnerAdapter _adapter;

        public Spinner(Context context) : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>A spinner with items shows the first one until another is chosen.</summary>
        public ISpinnerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
                Device.Current?.Touch();
            }
        }

        internal override IAdapter RowAdapter => _adapter;

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            Device.Current?.Touch();
        }
    }

    public class SearchView : ViewGroup
    {
        string _query = "";

        public SearchView(Context context) : base(context)
        {
        }

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal string Query => _query;

        /// <summary>
        /// The submit flag is ignored here; on Android a true value also submits the query to the
        /// query text listener.
        /// </summary>
        internal void SetQuery(string query, bool submit)
        {
            _query = query ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, _query));
        }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public class QueryTextChangeEventArgs : EventArgs
        {
            internal QueryTextChangeEventArgs(bool handled, string newText)
            {
                Handled = handled;
                NewText = newText;
            }

            internal bool Handled { get; set; }

            public string NewText { get; }
        }
    }

    public enum ToastLength
    {
        Short = 0
    }

    public class Toast : Java.Lang.Object
    {
        string _text;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { _text = text };
        }

        public void Show()
        {
            // Show records the text with the device instead of drawing it, and the duration and
            // context are unused.
            Device.Current.Note("toast: \"" + _text + "\"");
        }
    }
}
