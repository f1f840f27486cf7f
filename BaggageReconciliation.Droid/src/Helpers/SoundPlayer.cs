using Android.Content;
using Android.Media;

namespace BaggageReconciliation.Droid.Helpers
{
    /// <summary>
    /// Plays the short feedback sounds for accepted and rejected scans.
    /// </summary>
    public class SoundPlayer
    {
        private readonly Context _context;

        public SoundPlayer(Context context)
        {
            _context = context;
        }

        public void PlayPositiveSound()
        {
            Play(Resource.Raw.scan_positive);
        }

        public void PlayNegativeSound()
        {
            Play(Resource.Raw.scan_negative);
        }

        /// <summary>
        /// Each sound gets its own player, released once it has finished playing.
        /// </summary>
        private void Play(int soundResourceId)
        {
            MediaPlayer player = MediaPlayer.Create(_context, soundResourceId);
            player.Completion += (sender, e) => player.Release();
            player.Start();
        }
    }
}
