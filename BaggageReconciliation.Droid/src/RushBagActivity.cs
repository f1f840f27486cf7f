/*
 * Edits one rush bag. OnCreate rebuilds the Bag from the JSON string that
 * RushBagsActivity.OpenRushBag stores under "RushBag" and hands it to a RushBagPresenter. The
 * IRushBagView methods below put the presenter's data on screen. Tapping Done copies every field
 * back onto the presenter's RushBag, asks the presenter to save it and closes the screen.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using Android.Support.Design.Widget;
using Newtonsoft.Json;
using TORVODEX.Shared.Serialization;
using Android.Content.PM;
using Android.App;
using TORVODEX.Shared.Extensions;

namespace BaggageReconciliation.Droid.Activities
{
    [Activity(Label = "Rush Bag", Theme = "@style/RegularTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RushBagActivity : BaseActivity, IRushBagView
    {


        private RushBagPresenter _presenter;

        TextInputLayout txtBagTagNumber;
        TextInputLayout txtBagWeight;
        Switch chkIsHeavyBag;
        Switch chkIsOversizedBag;
        TextInputLayout txtLastName;
        TextInputLayout txtFirstName;
        TextInputLayout txtRemarks;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, true);

            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.RushBag);
            // Controls are looked up before the presenter is attached, so the view methods find
            // them already set.
            InitializeComponent();

            _presenter = new RushBagPresenter(this , JsonSerialization.Deserialize<Bag>(Intent.GetStringExtra("RushBag")));
            _presenter.ViewAttached();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.Done, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {

                // Done saves and closes the screen. The call still falls through to the base
                // handler, and the menu receives the base handler's return value.
                case Resource.Id.Done:
                    SaveRushBag();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Because this method is async void, the caller gets control back at the first await. The
        /// seven labels are then set one after another, each only after the previous L call
        /// completes.
        /// </summary>
        public async void InitializeView()
        {
            txtBagTagNumber.Hint  = await L("Bag Tag Number");
            txtBagWeight.Hint = await L("Bag Weight");
            chkIsHeavyBag.Text = await L("Heavy Bag?");
            chkIsOversizedBag.Text = await L("Oversized Bag?");
            txtLastName.Hint = await L("Last Name");
            txtFirstName.Hint = await L("First Name");
            txtRemarks.Hint = await L("Remarks");
        }

        public void LoadRushBag(Bag rushBag)
        {
            txtBagTagNumber.EditText.Text = rushBag.BagNo;
            // The "0.0" format keeps one decimal place and uses the current culture's separator:
            // 12.36 shows as "12.4" and 7 shows as "7.0".
            txtBagWeight.EditText.Text = rushBag.Weight.ToString("0.0");
            // Both branches leave the switch equal to rushBag.IsHeavy, and the same holds for
            // IsOversized below.
            if (rushBag.IsHeavy)
            {
                chkIsHeavyBag.Checked = rushBag.IsHeavy;
            }
            else
            {
                chkIsHeavyBag.Checked = false;
            }

            if (rushBag.IsOversized)
            {
                chkIsOversizedBag.Checked = rushBag.IsOversized;
            }
            else
            {
                chkIsOversizedBag.Checked = false;
            }
            txtLastName.EditText.Text = rushBag.LastName;
            txtFirstName.EditText.Text = rushBag.FirstName;
            txtRemarks.EditText.Text = rushBag.Remarks;
        }

        public void SaveRushBag()
        {
            _presenter.RushBag.BagNo = txtBagTagNumber.EditText.Text;
            // The weight is read back from the displayed text through ToNullSafeDecimal. A bag
            // loaded as 12.36 and shown as "12.4" is therefore saved as 12.4.
            _presenter.RushBag.Weight = txtBagWeight.EditText.Text.ToNullSafeDecimal();
            if (chkIsHeavyBag.Checked)
            {
                _presenter.RushBag.IsHeavy = chkIsHeavyBag.Checked;
            }
            else
            {
                _presenter.RushBag.IsHeavy = false;
            }


            if (chkIsOversizedBag.Checked)
            {
                _presenter.RushBag.IsOversized = chkIsOversizedBag.Checked;
            }
            else
            {
                _presenter.RushBag.IsOversized = false;
            }
            
            _presenter.RushBag.LastName = txtLastName.EditText.Text;
            _presenter.RushBag.FirstName = txtFirstName.EditText.Text;
            _presenter.RushBag.Remarks = txtRemarks.EditText.Text;
            // Finish runs as soon as SaveRushBag returns. The list screen fetches its bags again
            // in OnResume when it comes back to the front.
            _presenter.SaveRushBag();
            Finish();
        }

        void InitializeComponent() 
        {
            txtBagTagNumber = FindViewById<TextInputLayout>(Resource.Id.txtBagTagNumber);
            txtBagWeight = FindViewById<TextInputLayout>(Resource.Id.txtBagWeight);
            chkIsHeavyBag = FindViewById<Switch>(Resource.Id.chkIsHeavyBag);
            chkIsOversizedBag = FindViewById<Switch>(Resource.Id.chkIsOversizedBag);
            txtLastName = FindViewById<TextInputLayout>(Resource.Id.txtLastName);
            txtFirstName = FindViewById<TextInputLayout>(Resource.Id.txtFirstName);
            txtRemarks = FindViewById<TextInputLayout>(Resource.Id.txtRemarks);
        }
    }
}
