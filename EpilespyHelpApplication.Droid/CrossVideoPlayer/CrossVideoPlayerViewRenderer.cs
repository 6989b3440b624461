/*
 * Android renderer that turns a CrossVideoPlayerView into a playing native VideoView. The first
 * time an element is attached, it sets the element's height from the screen width and the view's
 * VideoScale. It then loads VideoSource, attaches a MediaController for playback controls, starts
 * playback and installs the VideoView as the native control.
 */
using Android.Content;
using Android.Net;
using Android.Widget;
using Android.Util;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using EpilespyHelpApplication;
using EpilespyHelpApplication.Droid.CrossVideoPlayer;

[assembly: ExportRenderer(typeof(CrossVideoPlayerView), typeof(CrossVideoPlayerViewRenderer))]
namespace EpilespyHelpApplication.Droid.CrossVideoPlayer
{
	public class CrossVideoPlayerViewRenderer : ViewRenderer
	{
		public static void Init() { }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged(e);

			var view = Element as CrossVideoPlayerView;
			// The native view is built only on first attachment, while OldElement is null, so a
			// later element change does not create a second player.
			if (view != null && e.OldElement == null)
			{
                var metrics = Resources.DisplayMetrics;
			    // Width in pixels divided by density gives width in density-independent units; for
			    // example, 1080 / 3 = 360, then 360 / 1.5 scale = 240 height.
			    view.HeightRequest = metrics.WidthPixels/metrics.Density/view.VideoScale;

				var videoView = new VideoView(Context);
				var uri = Android.Net.Uri.Parse(view.VideoSource);
				videoView.SetVideoURI(uri);
                
				var mediaController = new MediaController(Context);
				mediaController.SetAnchorView(videoView);
				videoView.SetMediaController(mediaController);
				videoView.Start();
				SetNativeControl(videoView);
			}
		} 
	}
}
