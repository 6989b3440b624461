/*
 * Lets the user take a photo, pick a photo or pick a video through a platform media picker. It
 * then saves the chosen file's path, kind and name with a date to the upload store, and goes to
 * the uploaded-videos list. The three picker actions write shared fields (_mediaFile,
 * _currentSelection, _fileName) that describe the latest selection, and the save reads them. Setup
 * resolves the picker from DependencyService on first use, and each action calls it first. Results
 * are shown through ImageSource, Status and VideoInfo.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using EpilespyHelpApplication.Dal;
using XLabs.Forms.Mvvm;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Model;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.View.UploadViews;
using Xamarin.Forms;
using XLabs.Platform.Services.Media;
using IMediaPicker = EpilespyHelpApplication.Model.IMediaPicker;

namespace EpilespyHelpApplication.ViewModel
{
	[ViewType(typeof(UploadMediaPage))]

    public class UploadMediaPageViewModel : EpilepsyPageViewModelBase
    {
        private string _currentSelection;
	    private IMediaPicker _mediaPicker;
	    private ImageSource _imageSource;
	    private string _videoInfo;
	    /// <summary>
	    /// Captured when the view model is built, so the TakePicture continuation runs on that
	    /// thread's context. This call throws if no synchronization context is current, so the view
	    /// model must be created on the UI thread.
	    /// </summary>
	    private readonly TaskScheduler _scheduler = TaskScheduler.FromCurrentSynchronizationContext();
	    private Command _takePictureCommand;
	    private Command _selectPictureCommand;
	    private Command _selectVideoCommand;
	    private string _datetime;
	    private string _status;
	    private MediaFile _mediaFile;
	    private Command _saveCommand;
	    private string _fileName;

	    public UploadMediaPageViewModel()
        {
            Setup();
            SelectText = AppResources.SelectDate;
			SelectECGText = AppResources.SelectECGImage;
		    SelectScanImageText = AppResources.SelectScanImage;
		    SelectVideoImageText = AppResources.SelectVideo;
        }

        public string SelectVideoImageText { get; set; }
        public string SelectScanImageText { get; set; }
        public string SelectECGText { get; set; }

        public string SelectText { get; set; }

        public ImageSource ImageSource
        {
            get { return _imageSource; }
            set
            {
                _imageSource = value;
                OnPropertyChanged("ImageSource");
            }
        }

        public string VideoInfo
        {
            get { return _videoInfo; }
            set
            {
                _videoInfo = value;
                OnPropertyChanged("VideoInfo");
            }
        }

        public Command TakePictureCommand
        {
            // Created on first access and then cached. The can-execute check always returns true,
            // so the button is never disabled, even while a capture is running.
            get { return _takePictureCommand ?? (_takePictureCommand = new Command(async () => { await TakePicture(); }, () => {  return true; })); }
        }

	    public Command SelectVideoCommand
	    {
		    get { return _selectVideoCommand ?? (_selectVideoCommand = new Command(async () => { await SelectVideo(); }, () => { return true; })); }
	    }


		public Command SaveCommand
		{
			get { return _saveCommand ?? (_saveCommand = new Command(async () => { await SaveOnClickedClick(); }, () => { return true; })); }
		}
		/// <summary>
		/// A selection is required; otherwise the method only sets Status. SelectedDate is stored
		/// as given and may be null if nothing set it. _mediaFile is not cleared after a save.
		/// </summary>
		private async Task SaveOnClickedClick()
		{
			if (_mediaFile == null)
			{
				Status = "No image or video was selected";
				return;
			}
			var uploadEntity = new UploadEntity();
			var uploadDb = new UploadDb();
			uploadEntity.CreatedDateTime = SelectedDate;
			uploadEntity.FileUrl = _mediaFile.Path;
			uploadEntity.FileType = _currentSelection;
			uploadEntity.FileName = _fileName;
			uploadDb.AddUpload(uploadEntity);
			// Navigation happens only after AddUpload returns, so the list page is built after the
			// new row is added.
			EpilepsyHelper.ClearStackPanelAndNavigateSecond(new UploadedVideosListPage(), Application.Current.MainPage.Navigation);
		}

		public Command SelectPictureCommand
        {
            get { return _selectPictureCommand ?? (_selectPictureCommand = new Command(async () => { await SelectPicture(); }, () => { return true; })); }
        }

	    public string Status
	    {
		    get { return _status; }
		    private set
		    {
			    _status = value;
			    OnPropertyChanged("Status");
		    }
	    }

	    /// <summary>
	    /// Unlike the other properties, this setter raises no change notification, so changing it
	    /// in code does not update the view.
	    /// </summary>
	    public string SelectedDate
	    {
		    get { return _datetime; }
		    set { _datetime = value; }
	    }


		[SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
        private void Setup()
        {
            // After the first resolve, later calls return at once.
            if (_mediaPicker != null)
                return;

            _mediaPicker = DependencyService.Get<IMediaPicker>();
        }

        private async Task<MediaFile> TakePicture()
        {
            Setup();

            ImageSource = null;

            // The continuation handles three outcomes. A fault puts the inner exception text in
            // Status, and a cancel sets Status to "Canceled"; both return null and leave the
            // earlier selection fields as they were. Only success replaces the shared selection.
            return await _mediaPicker.TakePhotoAsync(new CameraMediaStorageOptions
            {
                DefaultCamera = CameraDevice.Front,
                MaxPixelDimension = 400
            })
            .ContinueWith(t =>
            {
                if (t.IsFaulted)
                    Status = t.Exception.InnerException.ToString();
                else if (t.IsCanceled)
                    Status = "Canceled";
                else
                {
                    MediaFile mediaFile = t.Result;
                    // The lambda reads mediaFile.Source each time the image source opens its
                    // stream, rather than once here.
                    ImageSource = ImageSource.FromStream(() => mediaFile.Source);
                    _currentSelection = "Image";
                    _mediaFile = mediaFile;
                    _fileName = Path.GetFileName(mediaFile.Path);

                    return mediaFile;
                }
                return null;
            }, _scheduler);
        }

        private async Task SelectPicture()
        {
            Setup();
            
            ImageSource = null;
		    try
		    {
			    // The assignments below run only if the await succeeds. Any exception, including a
			    // cancel, goes to the catch block, which sets Status and leaves the earlier
			    // selection in place. ImageSource has already been cleared by then.
			    MediaFile mediaFile = await _mediaPicker.SelectPhotoAsync(new CameraMediaStorageOptions
			    {
				    DefaultCamera = CameraDevice.Front,
				    MaxPixelDimension = 400
			    });
			    _mediaFile = mediaFile;
			    _currentSelection = "Image";
			    ImageSource = ImageSource.FromStream(() => mediaFile.Source);
			    _fileName = Path.GetFileName(_mediaFile.Path);
		    }
		    catch (Exception ex)
		    {
			    Status = ex.Message;
		    }
        }

        private async Task SelectVideo()
        {
            Setup();

            VideoInfo = "Selecting video";
            try
            {
               // A null result sets _mediaFile to null, so a later save reports that nothing was
               // selected, even though _currentSelection is still "Video". The null-conditional
               // passes null to GetFileName, which returns null.
               var mediaFile = await _mediaPicker.SelectVideoAsync(new VideoMediaStorageOptions());
                _mediaFile = mediaFile;
                _currentSelection = "Video";
                VideoInfo = mediaFile != null ? "Video uploaded successfully and available from the list." : "No video was selected";
	            _fileName = Path.GetFileName(_mediaFile?.Path);
			
			}
			catch (Exception ex)
            {
                // A cancelled selection gets its own message; every other exception shows its
                // Message text.
                if (ex is TaskCanceledException)
                    VideoInfo = "Selecting video canceled";
                else
                    VideoInfo = ex.Message;
            }
        }
    }
}
