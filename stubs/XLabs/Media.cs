// Stand-in for XLabs (not served): the media file, the capture options and the view attribute that the app names.
using System;
using System.IO;

namespace XLabs.Platform.Services.Media
{
    public enum CameraDevice
    {
        Rear,
        Front
    }

    public class CameraMediaStorageOptions
    {
        public CameraDevice DefaultCamera { get; set; }

        public int? MaxPixelDimension { get; set; }
    }

    public class VideoMediaStorageOptions
    {
    }

    /// <summary>
    /// A picked or captured file: its path, and a new stream over it each time Source is read.
    /// </summary>
    public class MediaFile
    {
        private readonly Func<Stream> _streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            _streamGetter = streamGetter;
        }

        public string Path { get; private set; }

        public Stream Source
        {
            get { return _streamGetter(); }
        }
    }
}

namespace XLabs.Forms.Mvvm
{
    /// <summary>
    /// Names the view that shows a view model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ViewTypeAttribute : Attribute
    {
        public ViewTypeAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; private set; }
    }
}
