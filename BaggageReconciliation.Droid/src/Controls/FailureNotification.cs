using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace BaggageReconciliation.Droid.Controls
{
    /// <summary>
    /// Banner for a rejected scan or a failed action: the message, optional Offload and Move-bag
    /// buttons, and a Dismiss button.
    /// </summary>
    public class FailureNotification : RelativeLayout
    {
        private TextView txtFailureNotificationMessage;
        private Button btnOffloadBag;
        private Button btnMoveBag;
        private Button btnDismissFailureNotification;

        /// <summary>
        /// Whether the Move-bag button removes the bag from the current cart rather than moving it.
        /// </summary>
        private bool _isRemoveBag;

        public event EventHandler DismissClicked;
        public event EventHandler OffloadBagClicked;
        /// <summary>
        /// Hands back whether the bag is to be removed.
        /// </summary>
        public event EventHandler<bool> MoveBagClicked;

        public FailureNotification(Context context) : base(context)
        {
            Initialize(context);
        }

        public FailureNotification(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.ControlFailureNotification, this, true);

            txtFailureNotificationMessage = FindViewById<TextView>(Resource.Id.txtFailureNotificationMessage);
            btnOffloadBag = FindViewById<Button>(Resource.Id.btnOffloadBag);
            btnMoveBag = FindViewById<Button>(Resource.Id.btnMoveBag);
            btnDismissFailureNotification = FindViewById<Button>(Resource.Id.btnDismissFailureNotification);

            btnOffloadBag.Click += (sender, e) => OffloadBagClicked?.Invoke(this, EventArgs.Empty);
            btnMoveBag.Click += (sender, e) => MoveBagClicked?.Invoke(this, _isRemoveBag);
            btnDismissFailureNotification.Click += (sender, e) => DismissClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A message only, with no bag options.
        /// </summary>
        public void UpdateView(string message)
        {
            UpdateView(message, false, false, string.Empty, false);
        }

        public void UpdateView(string message, bool isOffloadOptionAvailable, bool isMoveBagOptionAvailable, string moveBagOptionText, bool isRemoveBag)
        {
            txtFailureNotificationMessage.Text = message;

            btnOffloadBag.Visibility = isOffloadOptionAvailable ? ViewStates.Visible : ViewStates.Gone;
            btnMoveBag.Visibility = isMoveBagOptionAvailable ? ViewStates.Visible : ViewStates.Gone;
            btnMoveBag.Text = moveBagOptionText;

            _isRemoveBag = isRemoveBag;
        }
    }
}
