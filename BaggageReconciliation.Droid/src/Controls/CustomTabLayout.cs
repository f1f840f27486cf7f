using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Util;

namespace BaggageReconciliation.Droid.Controls
{
    /// <summary>
    /// Tab bar bound to a view pager that shows one fragment per tab. Bind the pager first, then
    /// add the tabs, then finalize.
    /// </summary>
    public class CustomTabLayout : TabLayout
    {
        private ViewPager _viewPager;
        private FragmentManager _fragmentManager;

        private readonly List<Fragment> _fragments = new List<Fragment>();
        private readonly List<string> _titles = new List<string>();
        private readonly List<Drawable> _icons = new List<Drawable>();

        public CustomTabLayout(Context context) : base(context)
        {
        }

        public CustomTabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void InitializeTabLayout(ViewPager viewPager, FragmentManager fragmentManager)
        {
            _viewPager = viewPager;
            _fragmentManager = fragmentManager;
        }

        /// <summary>
        /// The position is where the tab goes among the tabs added so far.
        /// </summary>
        public void AddTab(Fragment fragment, string title, Drawable icon, int position)
        {
            _fragments.Insert(position, fragment);
            _titles.Insert(position, title);
            _icons.Insert(position, icon);
        }

        /// <summary>
        /// Gives the pager its fragments and builds the tabs from them.
        /// </summary>
        public void FinalizeTabLayout()
        {
            _viewPager.Adapter = new TabPagerAdapter(_fragmentManager, _fragments, _titles);
            SetupWithViewPager(_viewPager);

            for (int i = 0; i < _icons.Count; i++)
            {
                GetTabAt(i).SetIcon(_icons[i]);
            }
        }

        private class TabPagerAdapter : FragmentPagerAdapter
        {
            private readonly List<Fragment> _fragments;
            private readonly List<string> _titles;

            public TabPagerAdapter(FragmentManager fragmentManager, List<Fragment> fragments, List<string> titles) : base(fragmentManager)
            {
                _fragments = fragments;
                _titles = titles;
            }

            public override int Count
            {
                get { return _fragments.Count; }
            }

            public override Fragment GetItem(int position)
            {
                return _fragments[position];
            }

            public override string GetPageTitle(int position)
            {
                return _titles[position];
            }
        }
    }
}
