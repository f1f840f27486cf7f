// Stand-in for Android.Views and Android.Views.Animations of Mono.Android: views with ids, visibility, enabled
// state and click; view groups; menus; the layout and menu inflaters (reading the app's Resources/layout and
// Resources/menu files); animations, which are accepted and finished at once.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views.Animations;
using AndroidHost;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum WindowFeatures
    {
        NoTitle = 1
    }

    public class View : Java.Lang.Object
    {
        ViewStates _visibility = ViewStates.Visible;
        bool _enabled = true;
        ViewPropertyAnimator _animator;
        internal ViewGroup ParentGroup;
        internal string BackgroundName;
        internal string ElementName;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public Context Context { get; }

        internal int Id { get; set; } = AppResources.View_NoId;

        public ViewStates Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Device.Current?.Touch(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Device.Current?.Touch(); }
        }

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        public float Alpha { get; set; } = 1f;

        public ColorStateList BackgroundTintList { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        public event EventHandler Click;

        internal bool HasClickHandlers => Click != null;

        internal bool PerformClick()
        {
            // A disabled view ignores the call here; on Android performClick runs the click
            // listener regardless, and only touch handling checks the enabled state.
            if (!Enabled)
            {
                return false;
            }
            OnPerformClick();
            var handler = Click;
            if (handler == null)
            {
                return false;
            }
            handler(this, EventArgs.Empty);
            return true;
        }

        internal virtual void OnPerformClick()
        {
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundName = Device.Current.Res.NameOfAny(resid, "Drawable", "Color", "Mipmap");
        }

        /// <summary>Animations finish at once: the transformation is applied for its end.</summary>
        public void StartAnimation(Animation animation)
        {
            animation?.Finish(this);
        }

        public ViewPropertyAnimator Animate()
        {
            return _animator ?? (_animator = new ViewPropertyAnimator(this));
        }

        /// <summary>
        /// Empty here, so the order of the parent's children stays as it is; Android moves the view
        /// to the top of its parent.
        /// </summary>
        public void BringToFront()
        {
        }

        /// <summary>
        /// Empty here; no layout pass is scheduled.
        /// </summary>
        public void RequestLayout()
        {
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Device.Current.PostDelayed(action, delayMillis);
            return true;
        }

        /// <summary>Children a person can see inside this view (used by the device's screen reader).</summary>
        internal virtual IEnumerable<View> ShownChildren => Enumerable.Empty<View>();
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal void AddView(View child)
        {
            // A view that already has a parent is moved here; Android throws IllegalStateException
            // instead.
            child.ParentGroup?.Children.Remove(child);
            child.ParentGroup = this;
            Children.Add(child);
            Device.Current?.Touch();
        }

        internal void RemoveAllViews()
        {
            foreach (var child in Children)
            {
                child.ParentGroup = null;
            }
            Children.Clear();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var child in AllChildren.ToList())
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal virtual IEnumerable<View> AllChildren => Children;

        internal override IEnumerable<View> ShownChildren => Children;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }

        IMenuItem SetTitle(string title);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;

        LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return LayoutBuilder.Inflate(_context, resource, root, attachToRoot);
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context _context;

        internal MenuInflater(Context context)
        {
            _context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            LayoutBuilder.InflateMenu(menuRes, (Menu)menu);
        }
    }

    /// <summary>Returned by View.Animate(); the animation ends at once, after the current UI work, unless another starts first.</summary>
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        float? _alpha;
        Java.Lang.IRunnable _endAction;
        object _running;

        internal ViewPropertyAnimator(View view)
        {
            _view = view;
        }

        public ViewPropertyAnimator Alpha(float value)
        {
            _alpha = value;
            return this;
        }

        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable)
        {
            _endAction = runnable;
            return this;
        }

        public void Start()
        {
            var token = new object();
            _running = token;
            float? alpha = _alpha;
            var endAction = _endAction;
            _alpha = null;
            _endAction = null;
            Device.Current.Ui.Post(() =>
            {
                if (_running != token)
                {
                    // Cancelled by a newer animation: its end action does not run.
                    return;
                }
                if (alpha.HasValue)
                {
                    _view.Alpha = alpha.Value;
                }
                endAction?.Run();
            });
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal string Name;

        public long Duration { get; set; }

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t)
        {
        }

        public virtual bool WillChangeBounds()
        {
            return false;
        }

        internal void Finish(View view)
        {
            ApplyTransformation(1f, new Transformation());
        }
    }

    public class Transformation : Java.Lang.Object
    {
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            // An unknown id gives an animation with no name here, where Android throws
            // Resources.NotFoundException.
            return new Animation { Name = Device.Current.Res.NameOf("Animation", id) ?? Device.Current.Res.NameOf("Anim", id) };
        }
    }
}
