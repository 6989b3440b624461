/*
 * Implements IMediaPicker on Android by starting MediaPickerActivity with the intent action, the
 * MIME type and a request id as extras. That activity starts the camera or the gallery for a
 * result and raises its static MediaPicked event whether the pick succeeds, is canceled or fails.
 * Pick's one-shot handler ignores events for other ids. On a match it unsubscribes and completes
 * the returned task with whatever e.ToTask() yields, so cancellation and errors reach the caller
 * through the task rather than being thrown in the activity.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Model;
using Xamarin.Forms;
using XLabs.Platform.Services.Media;

[assembly: Dependency(typeof(EpilespyHelpApplication.Droid.Dependencies.MediaPickerAndroid))]
namespace EpilespyHelpApplication.Droid.Dependencies
{
    public class MediaPickerAndroid : IMediaPicker
    {
        /// <summary>
        /// Request counter. Every pending handler sees every MediaPicked event, so the id is the
        /// only way a handler recognizes its own result.
        /// </summary>
        private int _requestId;

        public Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options)
        {
            return Pick(MediaStore.ActionImageCapture, null);
        }

        public Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options)
        {
            return Pick(Intent.ActionPick, "image/*");
        }

        public Task<MediaFile> SelectVideoAsync(VideoMediaStorageOptions options)
        {
            return Pick(Intent.ActionPick, "video/*");
        }

        /// <summary>
        /// Starts MediaPickerActivity for one request; its result comes back under the request's id.
        /// </summary>
        private Task<MediaFile> Pick(string action, string type)
        {
            // Pre-increment makes the first id 1. The activity reads the id back with a default of
            // 0, so 0 never names a live request.
            var id = ++_requestId;
            // The source holds a Task rather than a MediaFile, so the handler can pass e.ToTask()
            // on as it is. Unwrap then completes, cancels or faults exactly as that inner task
            // does.
            var result = new TaskCompletionSource<Task<MediaFile>>();
            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            EventHandler<MediaPickedEventArgs> handler = null;
            handler = (sender, e) =>
            {
                if (e.RequestId == id)
                {
                    // Unsubscribing before SetResult stops the static event from keeping this
                    // handler alive once the request is done. It also keeps a second event with
                    // this id from calling SetResult again, which would throw.
                    MediaPickerActivity.MediaPicked -= handler;
                    result.SetResult(e.ToTask());
                }
            };
            // The handler is subscribed before the activity starts, so no result can arrive with
            // nobody listening.
            MediaPickerActivity.MediaPicked += handler;

            var intent = new Intent(Forms.Context, typeof(MediaPickerActivity));
            intent.PutExtra("action", action);
            intent.PutExtra("type", type);
            intent.PutExtra("id", id);
            Forms.Context.StartActivity(intent);
            return result.Task.Unwrap();
        }
    }

    /// <summary>
    /// Starts the camera or the gallery for a result and hands the picked file back as MediaPicked.
    /// </summary>
    [Activity]
    public class MediaPickerActivity : Activity
    {
        internal static event EventHandler<MediaPickedEventArgs> MediaPicked;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Rebuilds the real pick intent from the extras that Pick set. For a photo capture the
            // type extra is null.
            var pickIntent = new Intent(Intent.GetStringExtra("action"));
            pickIntent.SetType(Intent.GetStringExtra("type"));
            // The request id doubles as the request code, so OnActivityResult gets it back as
            // requestCode.
            StartActivityForResult(pickIntent, Intent.GetIntExtra("id", 0));
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            MediaPickedEventArgs args;
            try
            {
                if (resultCode == Result.Canceled)
                {
                    args = new MediaPickedEventArgs(requestCode, true);
                }
                else
                {
                    // If data or data.Data is null, this throws, and the catch below turns that
                    // into an error result.
                    var path = data.Data.Path;
                    // The lambda opens the path again each time the MediaFile's stream is
                    // requested.
                    args = new MediaPickedEventArgs(requestCode, false, new MediaFile(path, () => File.OpenRead(path)));
                }
            }
            catch (Exception ex)
            {
                args = new MediaPickedEventArgs(requestCode, ex);
            }
            // Raised in all three cases, so a waiting Pick with this id is completed. With no
            // subscriber, the result is dropped.
            MediaPicked?.Invoke(this, args);
            Finish();
        }
    }
}
