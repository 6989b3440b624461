/*
 * Contract for taking a photo, or picking a photo or video from the gallery, each delivered
 * asynchronously as an XLabs MediaFile.
 */
using System.Threading.Tasks;
using XLabs.Platform.Services.Media;

namespace EpilespyHelpApplication.Model
{
    public interface IMediaPicker
    {
        Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options);

        Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options);

        Task<MediaFile> SelectVideoAsync(VideoMediaStorageOptions options);
    }
}
