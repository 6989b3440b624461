using System;
using System.IO;
using System.Linq;
using Android.Locations;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.View.UploadViews;
using Xamarin.Forms;
using Xunit;

public class AlertAndUploadTests
{
    private static void SendAlert(string number, Location position)
    {
        Phone.Location = position;
        TheApp.Launch();
        TheApp.Click(AppResources.Alert);
        TheApp.Find<Entry>("number").Text = number;
        // Clearing here leaves in Phone.Shown only what the second press of the alert button
        // produced.
        Phone.Shown.Clear();
        TheApp.Click(AppResources.Alert);
    }

    [Fact]
    public void AlertSavesTheNumberAndShowsItOnTheNextVisit()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.Alert);
        TheApp.Find<Entry>("number").Text = "9000000004";
        TheApp.Click(AppResources.Save);

        // The number must come back on a second launch and visit, so it has to come from what Save
        // stored.
        TheApp.Launch();
        TheApp.Click(AppResources.Alert);

        Assert.Equal("9000000004", TheApp.Find<Entry>("number").Text);
    }

    [Fact]
    public void AlertWithoutAPositionTextsAndCallsTheNumber()
    {
        SendAlert("9000000005", null);

        // With no position, the message ends in "Please help. " with a trailing space and no
        // address.
        Assert.Equal(new[] { "SMS to 9000000005: I am going to have a seizure. Please help. ", "Calling 9000000005" },
            Phone.Shown.Where(line => line.StartsWith("SMS") || line.StartsWith("Calling")));
    }

    [Fact]
    public void AlertWithAPositionTextsItThenCalls()
    {
        SendAlert("9000000006", new Location { Latitude = 16.3, Longitude = 80.45 });
        // Location is static, so it is reset here to keep later tests free of this position.
        Phone.Location = null;

        Assert.Equal(new[] { "SMS to 9000000006: I am going to have a seizure. Please help. My current address is 16.3, 80.45", "Calling 9000000006" },
            Phone.Shown.Where(line => line.StartsWith("SMS") || line.StartsWith("Calling")));
    }

    [Fact]
    public void AlertWithoutANumberSendsNothing()
    {
        // A null number gives neither an SMS line nor a call line.
        SendAlert(null, null);

        Assert.DoesNotContain(Phone.Shown, line => line.StartsWith("SMS") || line.StartsWith("Calling"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AlertThatCannotBeSentIsShown(bool withPosition)
    {
        // An empty number, unlike null, makes the send fail. The failure arrives as a page alert,
        // which Forms prints as "Dialog " + title + ": " + message, so the title here is
        // "Sorry...".
        SendAlert("", withPosition ? new Location { Latitude = 16.3, Longitude = 80.45 } : null);
        Phone.Location = null;

        Assert.Contains("Dialog Sorry...: The alert could not be sent. Invalid destinationAddress", Phone.Shown);
    }

    /// <summary>
    /// The date is fixed at 6 May 2026, so the new item, read as the last one listed, must store
    /// "06-May-2026" along with the full path and its bare file name. The item is then selected for
    /// the caller.
    /// </summary>
    private static UploadEntity Upload(string button, string file)
    {
        TheApp.Launch();
        TheApp.Click(AppResources.UploadSeizures);
        TheApp.Click("+");
        TheApp.Find<DatePicker>("datepicker").Date = new DateTime(2026, 5, 6);
        Phone.PickedFile = file;
        TheApp.Click(button);
        TheApp.Click(AppResources.Save);
        Assert.IsType<UploadedVideosListPage>(TheApp.Screen);
        var upload = TheApp.Items<UploadEntity>().Last();
        Assert.Equal(new[] { file, Path.GetFileName(file), "06-May-2026" }, new[] { upload.FileUrl, upload.FileName, upload.CreatedDateTime });
        TheApp.Select(upload);
        return upload;
    }

    [Theory]
    [InlineData("SelectScanImage")]
    [InlineData("TakeAPicture")]
    public void ImageIsUploadedListedShownAndDeleted(string button)
    {
        var file = Path.GetTempFileName();
        // InlineData passes resource keys, and GetString turns each key into the button's text in
        // the current culture.
        var upload = Upload(AppResources.ResourceManager.GetString(button), file);

        Assert.Equal("Image", upload.FileType);
        Assert.Equal(file, ((FileImageSource)TheApp.Find<Image>("imagefile").Source).File);
        TheApp.Click("Delete");

        Assert.IsType<UploadedVideosListPage>(TheApp.Screen);
        Assert.DoesNotContain(TheApp.Items<UploadEntity>(), u => u.Id == upload.Id);
    }

    [Fact]
    public void VideoIsUploadedListedAndPlayed()
    {
        var file = Path.GetTempFileName();
        // Clearing first means the "Playing video" line can only come from this upload.
        Phone.Shown.Clear();
        var upload = Upload(AppResources.SelectVideo, file);

        Assert.Equal("Video", upload.FileType);
        Assert.Contains("Playing video file://" + file, Phone.Shown);
    }

    [Fact]
    public void CanceledVideoChoiceIsShownAndNothingCanBeSaved()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.UploadSeizures);
        TheApp.Click("+");
        Phone.PickedFile = null;

        TheApp.Click(AppResources.SelectVideo);

        Assert.Contains("Selecting video canceled", TheApp.Texts);
        TheApp.Click(AppResources.Save);

        // Save with nothing picked keeps the upload page on screen and shows why.
        Assert.IsType<UploadMediaPage>(TheApp.Screen);
        Assert.Contains("No image or video was selected", TheApp.Texts);
    }
}
