// Stand-in for the Android Support libraries of Xamarin (v4 App/Content/Widget/View, v7 AppCompat, Design):
// AppCompatActivity with its action bar, fragments and the pager that shows them, tabs, ContextCompat, pull to
// refresh, the side drawer with its navigation menu, and text input layouts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager => _fragmentManager ?? (_fragmentManager = new FragmentManager(this));
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(FragmentActivity activity)
        {
            Activity = activity;
        }

        internal FragmentActivity Activity { get; }
    }

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        internal Android.Views.View View { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        /// <summary>Attaches the fragment to its activity and makes its view, once.</summary>
        internal Android.Views.View EnsureView(FragmentActivity activity, ViewGroup container)
        {
            // Only OnCreate and OnCreateView run here, with no saved state and no fragment
            // transaction; on Android the fragment manager also attaches the fragment and runs its
            // later lifecycle steps such as OnStart and OnResume.
            if (View == null)
            {
                Activity = activity;
                OnCreate(null);
                View = OnCreateView(LayoutInflater.From(activity), container, null);
            }
            return View;
        }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        protected FragmentPagerAdapter(FragmentManager fm)
        {
            FragmentManager = fm;
        }

        internal FragmentManager FragmentManager { get; }

        public abstract Fragment GetItem(int position);
    }

    public class ActivityOptionsCompat : Java.Lang.Object
    {
        /// <summary>
        /// The animation ids are ignored and ToBundle gives an empty bundle; on Android the options
        /// carry the enter and exit animations for the started activity.
        /// </summary>
        public static ActivityOptionsCompat MakeCustomAnimation(Context context, int enterResId, int exitResId)
        {
            return new ActivityOptionsCompat();
        }

        public Bundle ToBundle()
        {
            return new Bundle();
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static ColorStateList GetColorStateList(Context context, int id)
        {
            // An id with no known name gives its number as the name here, and GetDrawable below
            // does the same, where Android throws Resources.NotFoundException.
            return new ColorStateList { Name = Device.Current.Res.NameOf("Color", id) ?? id.ToString() };
        }

        public static Drawable GetDrawable(Context context, int id)
        {
            return new Drawable { Name = Device.Current.Res.NameOfAny(id, "Drawable", "Mipmap") ?? id.ToString() };
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal ViewPager Pager;

        public abstract int Count { get; }

        public virtual string GetPageTitle(int position)
        {
            return null;
        }

        public void NotifyDataSetChanged()
        {
            Pager?.Populate();
        }
    }

    /// <summary>Shows one page at a time: the fragment of the current item of its FragmentPagerAdapter.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter _adapter;
        int _currentItem;
        internal readonly List<Android.Support.Design.Widget.TabLayout> Tabs = new List<Android.Support.Design.Widget.TabLayout>();

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
                if (value != null)
                {
                    value.Pager = this;
                }
                _currentItem = 0;
                Populate();
            }
        }

        internal int CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                Populate();
            }
        }

        /// <summary>Makes the current page (and its neighbours, as a pager keeps them ready) after the current UI work.</summary>
        internal void Populate()
        {
            foreach (var tabs in Tabs)
            {
                tabs.PopulateFromPager();
            }
            Device.Current.Ui.Post(() =>
            {
                if (!(_adapter is Android.Support.V4.App.FragmentPagerAdapter fragments) || !(Context is Android.Support.V4.App.FragmentActivity activity))
                {
                    return;
                }
                // GetItem is called for every page in range on each populate; Android's
                // FragmentPagerAdapter calls it only for pages whose fragment the fragment manager
                // does not hold yet.
                for (int position = Math.Max(0, _currentItem - 1); position <= Math.Min(fragments.Count - 1, _currentItem + 1); position++)
                {
                    fragments.GetItem(position)?.EnsureView(activity, this);
                }
            });
        }

        internal Android.Views.View CurrentPage
        {
            get
            {
                if (_adapter is Android.Support.V4.App.FragmentPagerAdapter fragments && _currentItem >= 0 && _currentItem < fragments.Count)
                {
                    return fragments.GetItem(_currentItem)?.View;
                }
                return null;
            }
        }

        internal override IEnumerable<Android.Views.View> ShownChildren
        {
            get
            {
                var page = CurrentPage;
                return page != null ? Children.Concat(new[] { page }) : Children;
            }
        }

        internal override IEnumerable<Android.Views.View> AllChildren => ShownChildren;
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        bool _refreshing;

        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Refreshing
        {
            internal get { return _refreshing; }
            set { _refreshing = value; Device.Current?.Touch(); }
        }

        public event EventHandler Refresh;

        /// <summary>A pull: the spinner shows and Refresh is raised.</summary>
        internal void PerformRefresh()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The first child is the screen; the others are drawers that slide in when opened.</summary>
    public class DrawerLayout : ViewGroup
    {
        readonly HashSet<Android.Views.View> _open = new HashSet<Android.Views.View>();

        public DrawerLayout(Context context) : base(context)
        {
        }

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void OpenDrawer(Android.Views.View drawerView)
        {
            // The drawer opens at once here; Android slides it in with an animation.
            _open.Add(drawerView);
            Device.Current?.Touch();
        }

        public void CloseDrawers()
        {
            _open.Clear();
            Device.Current?.Touch();
        }

        internal bool AnyDrawerOpen => _open.Count > 0;

        internal override IEnumerable<Android.Views.View> ShownChildren => Children.Where((child, index) => index == 0 || _open.Contains(child));
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar _actionBar;

        public ActionBar SupportActionBar => _actionBar ?? (_actionBar = new ActionBar());
    }

    public class ActionBar : Java.Lang.Object
    {
        internal bool HomeAsUp;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
            Device.Current?.Touch();
        }

        /// <summary>
        /// Empty here; on Android this shows or hides the home area of the action bar.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class NavigationView : ViewGroup
    {
        internal readonly Menu NavigationMenu = new Menu();
        internal readonly List<Android.Views.View> Headers = new List<Android.Views.View>();

        public NavigationView(Context context) : base(context)
        {
        }

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public IMenu Menu => NavigationMenu;

        public Android.Views.View InflateHeaderView(int res)
        {
            var header = LayoutInflater.From(Context).Inflate(res, null, false);
            header.ParentGroup = this;
            Headers.Add(header);
            return header;
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        internal bool PerformItemSelected(IMenuItem item)
        {
            var handler = NavigationItemSelected;
            if (handler == null)
            {
                return false;
            }
            handler(this, new NavigationItemSelectedEventArgs(true, item));
            return true;
        }

        internal override IEnumerable<Android.Views.View> ShownChildren => Headers.Concat(Children);

        internal override IEnumerable<Android.Views.View> AllChildren => ShownChildren;

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            internal NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem)
            {
                Handled = handled;
                MenuItem = menuItem;
            }

            internal bool Handled { get; set; }

            public IMenuItem MenuItem { get; }
        }
    }

    public class TextInputLayout : ViewGroup
    {
        public TextInputLayout(Context context) : base(context)
        {
        }

        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>The edit text inside the layout.</summary>
        public EditText EditText
        {
            get
            {
                // This searches nested groups and adds a new edit text when none is found; on
                // Android the getter returns null in that case.
                var edit = Find(this);
                if (edit == null)
                {
                    edit = new EditText(Context);
                    AddView(edit);
                }
                return edit;
            }
        }

        static EditText Find(ViewGroup group)
        {
            foreach (var child in group.Children)
            {
                if (child is EditText edit)
                {
                    return edit;
                }
                if (child is ViewGroup inner && Find(inner) is EditText found)
                {
                    return found;
                }
            }
            return null;
        }

        public string Hint { internal get; set; }
    }

    public class TabLayout : ViewGroup
    {
        internal readonly List<Tab> TabList = new List<Tab>();
        Android.Support.V4.View.ViewPager _pager;

        public TabLayout(Context context) : base(context)
        {
        }

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal int TabCount => TabList.Count;

        internal int SelectedTabPosition { get; private set; } = -1;

        internal Tab NewTab()
        {
            return new Tab(this);
        }

        public Tab GetTabAt(int index)
        {
            return index >= 0 && index < TabList.Count ? TabList[index] : null;
        }

        /// <summary>Tabs follow the pager's pages (their titles), and choosing a tab turns the page.</summary>
        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            _pager = viewPager;
            viewPager.Tabs.Add(this);
            PopulateFromPager();
        }

        internal void PopulateFromPager()
        {
            var adapter = _pager?.Adapter;
            if (adapter == null)
            {
                return;
            }
            // Icons are kept by position when the tabs are rebuilt; Android removes all tabs and
            // makes new ones from the titles alone, so icons set earlier are lost.
            var icons = TabList.Select(t => t.Icon).ToList();
            TabList.Clear();
            for (int i = 0; i < adapter.Count; i++)
            {
                var tab = NewTab().SetText(adapter.GetPageTitle(i));
                if (i < icons.Count)
                {
                    tab.SetIcon(icons[i]);
                }
                TabList.Add(tab);
            }
            SelectedTabPosition = TabList.Count > 0 ? Math.Min(Math.Max(_pager.CurrentItem, 0), TabList.Count - 1) : -1;
        }

        internal void Select(int position)
        {
            SelectedTabPosition = position;
            if (_pager != null && _pager.CurrentItem != position)
            {
                _pager.CurrentItem = position;
            }
        }

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout _parent;

            internal Tab(TabLayout parent)
            {
                _parent = parent;
            }

            internal string Text { get; private set; }

            internal Drawable Icon { get; private set; }

            internal Tab SetText(string text)
            {
                Text = text;
                return this;
            }

            public Tab SetIcon(Drawable icon)
            {
                Icon = icon;
                return this;
            }
        }
    }
}
