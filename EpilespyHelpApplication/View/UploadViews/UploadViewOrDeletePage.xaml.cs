/*
 * Shows one upload's details and either its image or a video player, and lets the user delete it.
 * The labels and a hidden Id entry are bound by property name to whatever BindingContext the
 * caller sets. ShowImage and PlayMedia read UploadedEntity, so the caller must set both before
 * calling either.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SQLite.Net;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.ViewModel;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View.UploadViews
{
  public partial class UploadViewOrDeletePage : ContentPage
  {
    private readonly UploadDb _uploaddb;

    public UploadViewOrDeletePage()
    {
      this.InitializeComponent();
      this._uploaddb = new UploadDb();
      idEntry.SetBinding(Entry.TextProperty, "Id");
      idEntry.IsVisible = false;
      imagefile.SetBinding(Image.SourceProperty, "FileUrl");
      filename.SetBinding(Label.TextProperty, "FileName");
      createdDate.SetBinding(Label.TextProperty, "CreatedDateTime");
    }

    public UploadEntity UploadedEntity { get; set; }

    private readonly CrossVideoPlayerView _player = new CrossVideoPlayerView();

    private void DeleteClick(object sender, EventArgs e)
    {
      try
      {
        // The Id comes back as text from the hidden entry. Null text converts to 0, and
        // non-numeric text throws, which the catch turns into an alert that includes the
        // exception.
        var id = Convert.ToInt32(idEntry.Text);
        _uploaddb.DeleteUpload(id);
        DisplayAlert("Alert", "Deleted Succesfully.", "OK");
        EpilepsyHelper.ClearStackPanelAndNavigateSecond(new UploadedVideosListPage(),Navigation);
      }
      catch (Exception ex)
      {
        DisplayAlert("Sorry...", "Something went wrong. Try after sometime." + ex, "OK");
      }
    }

    public void PlayMedia()
    {
      // A FileUrl that is not an absolute URI throws here. Each call adds the player to the layout
      // again.
      var uri = new Uri(UploadedEntity.FileUrl);
      _player.VideoSource = uri.AbsoluteUri;
      stacklayout.Children.Add(_player);
    }

    public void ShowImage()
    {
      imagefile.Source = UploadedEntity.FileUrl;
    }

  }
}
