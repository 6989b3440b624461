/*
 * Checks what a launch shows and logs: the home page and its menu, the information pages, the
 * foundation link, the log page and the seeded database. Each test launches the app through
 * TheApp, then inspects the current page's Xamarin.Forms element tree or the lines collected in
 * Phone.Shown.
 */
using System.Linq;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.View;
using Xamarin.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsHomeWithItsMenuAndStartsTheReminderService()
    {
        // Cleared so that the service line asserted below must come from this launch.
        Phone.Shown.Clear();
        TheApp.Launch();

        Assert.IsType<MainPage>(TheApp.Screen);
        Assert.Contains("Screen: " + AppResources.Home, Phone.Shown);
        var menu = TheApp.Screen.Descendants().OfType<Button>().Select(b => b.Text).ToList();
        // Only the first four buttons are checked for order; the foundation button just has to be
        // present somewhere.
        Assert.Equal(new[] { AppResources.AboutEpilepsy, AppResources.MyMedication, AppResources.Languages, AppResources.FirstAid }, menu.Take(4));
        Assert.Contains(AppResources.Foundation, menu);
        Assert.Contains(Phone.Shown, line => line.EndsWith("EpilepsyService OnStartCommand received.."));
    }

    /// <summary>
    /// Each case holds resource keys. They are resolved through ResourceManager, and the menu key
    /// is used both as the button text and as the expected page title.
    /// </summary>
    [Theory]
    [InlineData("AboutEpilepsy", "Question1", "Answer27")]
    [InlineData("FirstAid", "Firstaid1", "Firstaid8")]
    [InlineData("Youarenotalone", "Foundation", "Foundation")]
    [InlineData("AboutUs", "DrEvrotra", "Disclaimer")]
    [InlineData("Posters", "Seizures", "Seizures")]
    public void InformationPagesShowTheirTexts(string menu, string firstText, string lastText)
    {
        TheApp.Launch();
        TheApp.Click(AppResources.ResourceManager.GetString(menu));

        Assert.Equal(AppResources.ResourceManager.GetString(menu), TheApp.Screen.Title);
        Assert.Contains(AppResources.ResourceManager.GetString(firstText), TheApp.Texts);
        Assert.Contains(AppResources.ResourceManager.GetString(lastText), TheApp.Texts);
        // A missing resource would leave a label with null text.
        Assert.DoesNotContain(null, TheApp.Texts);
    }

    [Fact]
    public void FoundationOpensItsWebAddress()
    {
        TheApp.Launch();
        TheApp.Click(AppResources.Foundation);
        Assert.Contains(AppResources.Welcome, TheApp.Texts);

        // The second click finds the foundation button on the newly opened page, and that button
        // opens the web address.
        TheApp.Click(AppResources.Foundation);

        Assert.True(TheApp.WasShown("Opening http://www.foundation.example/foundation.html"));
    }

    [Fact]
    public void LogListsWhatTheAppLoggedNewestFirst()
    {
        Phone.Shown.Clear();
        TheApp.Launch();
        TheApp.Click(AppResources.Appointment);
        TheApp.Click("+");
        // Returns to the home page so that the "Log" button can be clicked.
        TheApp.Screen.Navigation.PopToRootAsync();

        TheApp.Click("Log");

        var entries = TheApp.Items<EpilespyHelpApplication.Dal.Entity.LogEntryEntity>();
        // Index 0 is the newest entry, so it is the add page that was opened last.
        Assert.EndsWith(" AppointmentAddPage started", entries[0].LogMessage);
        Assert.Contains(Phone.Shown, line => line.StartsWith("D/EpilepsyApp: ") && line.EndsWith(" AppointmentAddPage started"));
        Assert.Contains(entries, e => e.LogMessage.EndsWith(" Method Enter - Initialize"));
        // The ids in list order must equal the ids sorted by date, newest first.
        Assert.Equal(entries.OrderByDescending(e => e.DateTime).Select(e => e.Id), entries.Select(e => e.Id));
    }

    [Fact]
    public void DatabaseIsSeededWithOneRowPerTableOnce()
    {
        TheApp.Launch();
        // A second launch must not seed the tables again; each count is read with raw SQL.
        TheApp.Launch();

        var connection = DependencyService.Get<ISqLite>().GetConnection();
        foreach (var table in new[] { "PersonalDetailEntity", "LanguageEntity", "PhoneNumberEntity" })
        {
            Assert.Equal(1, connection.CreateCommand("SELECT COUNT(*) FROM " + table).ExecuteScalar<int>());
        }
    }
}
