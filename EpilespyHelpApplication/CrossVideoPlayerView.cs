/*
 * Declares a view with no drawing code of its own that carries a video source string and a scale
 * value as bindable properties, so both can be set from XAML or bindings.
 */
using Xamarin.Forms;

namespace EpilespyHelpApplication
{
    public class CrossVideoPlayerView : Xamarin.Forms.View
    {
        public static readonly BindableProperty VideoSourceProperty = BindableProperty.Create<CrossVideoPlayerView, string>(
            p => p.VideoSource, string.Empty);
        /// <summary>
        /// Scale defaults to 1.77 when it is never set.
        /// </summary>
        public static readonly BindableProperty VideoScaleProperty = BindableProperty.Create<CrossVideoPlayerView, double>(
            p => p.VideoScale, 1.77);

        public string VideoSource
        {
            get { return (string)GetValue(VideoSourceProperty); }
            set { SetValue(VideoSourceProperty, value); }
        }

        public double VideoScale
        {
            get { return (double)GetValue(VideoScaleProperty); }
            set { SetValue(VideoScaleProperty, value); }
        }
    }
}
