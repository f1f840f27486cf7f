using Android.App;
using Android.Content;
using Android.Net;
using TORVODEX.LorneLio.Mobile.Shared.Interfaces;

namespace BaggageReconciliation.Droid.Helpers
{
    /// <summary>
    /// Reachability check for the start-up screen. It asks the device's connectivity service, so
    /// any host counts as available while a network is connected.
    /// </summary>
    public class AndroidInternetChecker : INetwork
    {
        public bool IsHostAvailable(string url = "http://www.google.com")
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;

            return activeNetworkInfo != null && activeNetworkInfo.IsConnected;
        }
    }
}
