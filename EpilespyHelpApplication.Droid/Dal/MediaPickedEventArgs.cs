/*
 * Holds the outcome of a media pick request: an error, a cancellation or a picked file, tagged
 * with the request id. ToTask turns that outcome into a task that has already completed.
 */
using System;
using System.Threading.Tasks;
using XLabs.Platform.Services.Media;

namespace EpilespyHelpApplication.Dal
{
    class MediaPickedEventArgs : EventArgs
    {
        public MediaPickedEventArgs(int id, Exception error)
        {
            // This constructor is for failures only, so it needs a real exception, and IsCanceled
            // stays false.
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }

            RequestId = id;
            Error = error;
        }

        public MediaPickedEventArgs(int id, bool isCanceled, MediaFile media = null)
        {
            RequestId = id;
            IsCanceled = isCanceled;

            // A cancelled pick may carry no media. A pick that was not cancelled must carry a
            // file.
            if (!IsCanceled && media == null)
            {
                throw new ArgumentNullException("media");
            }

            Media = media;
        }

        public int RequestId { get; private set; }
        public bool IsCanceled { get; private set; }
        public Exception Error { get; private set; }
        public MediaFile Media { get; private set; }

        public Task<MediaFile> ToTask()
        {
            var tcs = new TaskCompletionSource<MediaFile>();

            // Cancellation is checked first, then error, then result.
            if (IsCanceled)
                tcs.SetCanceled();
            else if (Error != null)
                tcs.SetException(Error);
            else
                tcs.SetResult(Media);

            return tcs.Task;
        }
    }
}
