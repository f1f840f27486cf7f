using Android.Content;
using Android.OS;

namespace BaggageReconciliation.Droid.Helpers
{
    /// <summary>
    /// Vibration feedback, so a rejected scan is noticed even in a loud baggage hall.
    /// </summary>
    public class VibrationHelper
    {
        /// <summary>
        /// Two pulses: wait 0 ms, vibrate 300 ms, pause 150 ms, vibrate 300 ms.
        /// </summary>
        private static readonly long[] NEGATIVE_PATTERN = new long[] { 0, 300, 150, 300 };

        private readonly Context _context;

        public VibrationHelper(Context context)
        {
            _context = context;
        }

        public void Negative()
        {
            Vibrator vibrator = (Vibrator)_context.GetSystemService(Context.VibratorService);
            // -1: the pattern plays once.
            vibrator.Vibrate(NEGATIVE_PATTERN, -1);
        }
    }
}
