/*
 * Lets the user pick a date for an upload and hides the image and video buttons when one of the
 * media handlers fires. The date is held on the UploadMediaPageViewModel that the constructor sets
 * as BindingContext; the constructor and DateSelected both cast BindingContext back to that type.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EpilespyHelpApplication.ViewModel;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View.UploadViews
{
  public partial class UploadMediaPage : ContentPage
  {
    public UploadMediaPage()
    {
      this.InitializeComponent();
      this.Title = AppResources.Upload;
      this.BindingContext = new UploadMediaPageViewModel();      
      var viewModel = (UploadMediaPageViewModel)this.BindingContext;
      // Starts as today in day, abbreviated month and year form; DateSelected overwrites it in the
      // same format.
      viewModel.SelectedDate = DateTime.Today.ToString("dd-MMM-yyyy");
    }

    private void DateSelected(object sender, DateChangedEventArgs e)
    {
      datepicker.Focus();
      var viewModel = (UploadMediaPageViewModel)this.BindingContext;
      viewModel.SelectedDate = datepicker.Date.ToString("dd-MMM-yyyy");
    }

    /// <summary>
    /// SacnImagebutton, Videoclicked and EcGimagebutton all do the same thing: hide both buttons.
    /// </summary>
    private void SacnImagebutton(object sender, EventArgs e)
    {
      videobutton.IsVisible = false;
      imagebutton.IsVisible = false;
    }

    private void Videoclicked(object sender, EventArgs e)
    {
      imagebutton.IsVisible = false;
      videobutton.IsVisible = false;
    }
    private void EcGimagebutton(object sender, EventArgs e) {
      videobutton.IsVisible = false;
      imagebutton.IsVisible = false;
    }
  }
}
