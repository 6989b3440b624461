/*
 * Lists every stored upload. When one is tapped, it builds an UploadViewOrDeletePage with that
 * record as both its BindingContext and UploadedEntity, asks the page to show the image or start
 * the player, and then pushes it.
 */
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SQLite.Net;
using EpilespyHelpApplication.ViewModel;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View.UploadViews
{
	public partial class UploadedVideosListPage : ContentPage
	{
		public UploadedVideosListPage()
		{
			InitializeComponent();
		  Title = AppResources.UploadedList;
			var uploaddb = new UploadDb();
			ListView.ItemsSource = uploaddb.GetUploadedFiles();

			ListView.ItemSelected += async (sender, e) => 
			{
				if (e.SelectedItem == null)
					return;
				var upload = (UploadEntity)e.SelectedItem;
				var page = new UploadViewOrDeletePage
				{
					BindingContext = upload,
					UploadedEntity = upload
				};
                // Only the exact strings "Image" and "Video" are handled; any other FileType opens
                // the page with no media shown.
                switch (upload.FileType)
                {
                    case "Image":
						page.ShowImage();
                        break;
                    case "Video":
						page.PlayMedia();
                        break;
                }
				await Navigation.PushAsync(page);
				((ListView)sender).SelectedItem = null;
			};
		}

    private async void OnAddClicked(object sender, EventArgs e)
    {
      
      await Navigation.PushAsync(new UploadMediaPage());
    }
	}
}
