using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BaggageReconciliation.Droid.Helpers;
using TORVODEX.BaggageReconciliation.PresentationLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

namespace BaggageReconciliation.Droid.Activities {
    /// <summary>
    /// Activity screen to list all the locally scanned tags.
    /// </summary>
    [Activity(Label = "Scan History", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/RegularTheme")]
    public class ScanHistoryActivity : BaseActivity, IListViewActivity, IScanHistoryView {
        private List<HistoricalScanEntry> _scanHistory = new List<HistoricalScanEntry>();
        private SelectionAdapter<HistoricalScanEntry> _adapter;
        private ScanHistoryPresenter _presenter;

        protected override async void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState, true);

            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_list);

            _presenter = new ScanHistoryPresenter(this, TORVODEX.BaggageReconciliation.ViewModels.Storage.LocalScanHistory);
            _presenter.ViewAttached();
            FindViewById<SearchView>(Resource.Id.searchViewScanHistory).QueryTextChange += (sender, e) => _presenter.SearchTextChanged(e.NewText);

            // Title is set after the presenter is attached, because it waits on the localized
            // string.
            Title = await L("Scan History");
        }

        public View GetListViewItem(int position, View convertView, ViewGroup parent) {
            // Position indexes the list that was handed over most recently, so the adapter must be
            // updated each time the list is replaced.
            var item = _scanHistory[position];
            var view = convertView;
            // if it's not recycled, initialize some attributes
            if (view == null) {
                // A fresh row is inflated only when the ListView has no recycled view to offer.
                // Recycled rows keep their old values, so every field is set again below.
                view = LayoutInflater.Inflate(Resource.Layout.history_view, null);
            }

            SetTextViews(item, view);
            SetStatusIcon(item, view);
            SetTime(item, view);

            return view;
        }

        /// <summary>
        /// Sets the main text view and second line text view.
        /// Second line consists of the activity and location.
        /// </summary>
        /// <param name="item">Scan to derive the strings from.</param>
        /// <param name="view">View to find the necessary text views to set text to.</param>
        private static void SetTextViews(HistoricalScanEntry item, View view) {
            view.FindViewById<TextView>(Resource.Id.tv_scanned_info).Text = item.Activity;
            // A non-empty Message replaces the Activity text on the first line. The Activity still
            // appears on the sub-location line.
            if (!string.IsNullOrEmpty(item.Message)) {
                view.FindViewById<TextView>(Resource.Id.tv_scanned_info).Text = item.Message;
            }
            view.FindViewById<TextView>(Resource.Id.tv_scanned_details).Text = item.ScanString;
            view.FindViewById<TextView>(Resource.Id.tv_sub_location).Text = item.Activity + " - " + item.SubLocation;
        }

        /// <summary>
        /// Sets the status icon indicating how the scan was captured.
        /// </summary>
        /// <param name="item">Scan to derive status from.</param>
        /// <param name="view">View to find the ImageView to set the resource to.</param>
        private static void SetStatusIcon(HistoricalScanEntry item, View view) {
            var statusView = view.FindViewById<ImageView>(Resource.Id.status);
            // Unresolved LPN scans get the manual-entry icon, the same as typed tags, so only
            // resolved barcode scans show the barcode icon.
            if (item.ScanType == HistoricalScanType.ManualEntry || item.ScanType == HistoricalScanType.UnresolvedLpnScan) {
                statusView.SetImageResource(Resource.Drawable.box_pencil_and_paper);
            } else {
                statusView.SetImageResource(Resource.Drawable.barcode_black_scan_nobkg);
            }
        }

        /// <summary>
        /// Sets the time.
        /// </summary>
        /// <param name="item">Scan to derive time from.</param>
        /// <param name="view">View to find the text view to set time to.</param>
        private static void SetTime(HistoricalScanEntry item, View view) {
            var time = DateTime.UtcNow - item.TimestampUTC;
            TextView timeView = view.FindViewById<TextView>(Resource.Id.tv_time_elapsed);

            // Each unit is cut down to a whole number, so 59.9 minutes shows "59 min(s) ago" and
            // 47 hours shows "1 day(s) ago". A timestamp in the future gives a negative span and
            // falls into "now".
            if (time.TotalMinutes < 1) {
                timeView.Text = string.Format("now");
            } else if (time.TotalMinutes < 60) {
                timeView.Text = string.Format("{0} min(s) ago", (int)time.TotalMinutes);
            } else if (time.TotalHours < 24) {
                timeView.Text = string.Format("{0} hr(s) ago", (int)time.TotalHours);
            } else {
                timeView.Text = string.Format("{0} day(s) ago", (int)time.TotalDays);
            }
        }

        public void SetupList(List<HistoricalScanEntry> scans) {
            _scanHistory = scans;
            var listView = FindViewById<ListView>(Resource.Id.lv_list);
            _adapter = new SelectionAdapter<HistoricalScanEntry>(_scanHistory, this);
            listView.Adapter = _adapter;
        }

        /// <summary>
        /// SetupList has to run first, because this method depends on the adapter it creates.
        /// </summary>
        public void UpdateScans(List<HistoricalScanEntry> scans) {
            _scanHistory = scans;
            _adapter.Update(this, _scanHistory);
        }
    }
}
