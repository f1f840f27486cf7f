/*
 * Resizes a view's height step by step between two pixel heights, writing each interpolated height
 * into its layout parameters.
 */
using Android.Views;
using Android.Views.Animations;

namespace BaggageReconciliation.Droid.Helpers
{
    /// <summary>
    /// Animates a view's height from a start height to a target height, both in pixels.
    /// </summary>
    public class ResizeAnimation : Animation
    {
        private readonly View _view;
        private readonly int _targetHeight;
        private readonly int _startHeight;

        public ResizeAnimation(View view, int targetHeight, int startHeight)
        {
            _view = view;
            _targetHeight = targetHeight;
            _startHeight = startHeight;
        }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            // Linear blend: start 100, target 300, time 0.5 gives 100 + 200 × 0.5 = 200; the cast
            // drops fractions.
            _view.LayoutParameters.Height = (int)(_startHeight + (_targetHeight - _startHeight) * interpolatedTime);
            _view.RequestLayout();
        }

        public override bool WillChangeBounds()
        {
            // Tells the framework the view's bounds change while this animation runs.
            return true;
        }
    }
}
