using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.OS;
using System.Threading.Tasks;
using Android.Content;

namespace BaggageReconciliation.Droid.Activities {
    /// <summary>
    /// The screen that shows when the app is starting.
    /// </summary>
    [Activity(Label = "BRS", MainLauncher = true, NoHistory = true, Theme = "@style/SplashTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity {
        /// <summary>
        /// Called after the activity is created.
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Called right after OnCreate 
        /// including at the launch of the application
        /// and when the user returns to the activity.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();

            // OnResume runs again whenever the splash returns to the foreground, so each resume
            // queues another Startup on a thread-pool thread; with NoHistory set the splash is
            // normally gone once StartActivity opens.
            Task startupWork = new Task(() => { Startup(); });
            startupWork.Start();
        }
        /// <summary>
        /// Load into the main screen.
        /// </summary>
        private void Startup() {
            Intent intent = new Intent(this, typeof(StartActivity));

            // The stock fade-in and fade-out animations cross-fade from the splash to the start
            // screen instead of using the default slide transition.
            ActivityOptionsCompat options = ActivityOptionsCompat.MakeCustomAnimation(this, Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
            StartActivity(intent, options.ToBundle());
        }
    }
}
