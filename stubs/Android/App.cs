// Stand-in for Android.App of Mono.Android: Activity (its lifecycle is driven by the device, AndroidHost.Device),
// the [Activity] attribute, Result, and the dialogs (AlertDialog, ProgressDialog) a person sees and answers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidHost;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public string Icon { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    internal enum LifeState
    {
        New,
        Created,
        Resumed,
        Paused,
        Destroyed
    }

    public class Activity : Context
    {
        internal LifeState State = LifeState.New;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool NoHistory;
        internal string Theme;
        internal bool NoTitle;
        internal ViewGroup Content;
        internal Menu OptionsMenu;
        internal volatile bool Finishing;
        string _title;

        public Activity()
        {
            Content = new ViewGroup(this);
        }

        public Intent Intent { get; set; }

        public string Title
        {
            get { return _title; }
            set { _title = value; Device.Current?.Touch(); }
        }

        public ComponentName CallingActivity => Caller != null && RequestCode >= 0 ? new ComponentName(PackageName, Caller.GetType().FullName) : null;

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public MenuInflater MenuInflater => new MenuInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>
        /// The saved state passed to OnCreate is always null here, while Android passes the saved
        /// Bundle when an activity is recreated.
        /// </summary>
        internal void PerformCreate() => OnCreate(null);
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content, true);
        }

        /// <summary>
        /// Only NoTitle has any effect, and every feature reports success. On Android the return
        /// value tells whether the feature is supported, and requesting a feature after content has
        /// been set throws.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            if (featureId == WindowFeatures.NoTitle)
            {
                NoTitle = true;
            }
            return true;
        }

        public View FindViewById(int id)
        {
            return Content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void StartActivity(Intent intent)
        {
            Device.Current.StartActivity(this, intent, -1);
        }

        /// <summary>
        /// The options bundle is ignored here, so this does the same as StartActivity(intent),
        /// while Android applies the options to the launch.
        /// </summary>
        public void StartActivity(Intent intent, Bundle options)
        {
            Device.Current.StartActivity(this, intent, -1);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Device.Current.StartActivity(this, intent, requestCode);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            Finishing = true;
            Device.Current.Finish(this);
        }

        public void FinishAffinity()
        {
            Device.Current.FinishAffinity(this);
        }

        /// <summary>Transitions are not drawn: the next screen is simply there.</summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        public void RunOnUiThread(Action action)
        {
            var ui = Device.Current.Ui;
            if (ui.IsCurrent)
            {
                action();
            }
            else
            {
                ui.Post(action);
            }
        }

        public void InvalidateOptionsMenu()
        {
            Device.Current.InvalidateOptionsMenu(this);
        }
    }

    /// <summary>The app's process-wide state: Application.Context is the application's own context.</summary>
    public class Application : Java.Lang.Object
    {
        public static Context Context => Device.Current != null ? ApplicationOwnContext.Instance : null;
    }

    public class Dialog : Java.Lang.Object
    {
        internal Context OwnerContext;
        internal string TitleText;
        internal bool CancelableFlag = true;

        public Dialog(Context context)
        {
            OwnerContext = context;
        }

        internal bool IsShowing { get; set; }

        public void SetTitle(string title)
        {
            TitleText = title;
            Device.Current.Touch();
        }

        public void SetCancelable(bool flag)
        {
            CancelableFlag = flag;
        }

        public virtual void Show()
        {
            Device.Current.ShowDialog(this);
        }

        public virtual void Dismiss()
        {
            Device.Current.DismissDialog(this);
        }
    }

    public class AlertDialog : Dialog
    {
        internal string MessageText;
        internal View ContentView;
        internal Android.Graphics.Drawables.Drawable Icon;
        internal readonly List<(int which, string text, EventHandler<DialogClickEventArgs> handler)> Buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

        public AlertDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            MessageText = message;
            Device.Current.Touch();
        }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon)
        {
            Icon = icon;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.TitleText = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.MessageText = message;
                return this;
            }

            public Builder SetView(View view)
            {
                _dialog.ContentView = view;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.CancelableFlag = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(-1, text, handler);
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(-2, text, handler);
            }

            Builder SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons.RemoveAll(b => b.which == which);
                _dialog.Buttons.Add((which, text, handler));
                return this;
            }

            public AlertDialog Create()
            {
                // Every call hands back the one dialog the builder has been filling in since it
                // was constructed, so two calls give the same object and later setter calls still
                // change it. On Android each Create builds a new AlertDialog.
                return _dialog;
            }

            public AlertDialog Show()
            {
                // Shows that same shared dialog rather than building a fresh one, as Android's
                // Builder.Show does.
                _dialog.Show();
                return _dialog;
            }
        }
    }

    /// <summary>A dialog with a spinning wheel and a message; it has no buttons.</summary>
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public bool Indeterminate { get; set; } = true;
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
        }
    }
}
