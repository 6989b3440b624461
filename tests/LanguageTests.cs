/*
 * Checks that choosing Telugu in the language picker relabels the main menu, that the choice holds
 * after a new launch, and that choosing English restores the English labels. Menu reads the texts
 * of the first three buttons on the screen. The finally block resets AppResources.Culture and
 * saves language index 0, so later tests start in English even when an assertion fails.
 */
using System.Globalization;
using System.Linq;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.View;
using Xamarin.Forms;
using Xunit;

public class LanguageTests
{
    private static string[] Menu()
    {
        return TheApp.Screen.Descendants().OfType<Button>().Select(b => b.Text).Take(3).ToArray();
    }

    private static Picker Languages(string menu)
    {
        TheApp.Click(menu);
        return TheApp.Find<Picker>("LanguagePicker");
    }

    [Fact]
    public void TeluguIsShownKeptAfterARestartAndEnglishComesBack()
    {
        try
        {
            TheApp.Launch();
            // Index 1 is Telugu and index 0 is English, the order of the items asserted further
            // down.
            Languages("Languages").SelectedIndex = 1;
            Assert.IsType<MainPage>(TheApp.Screen);
            Assert.Equal(new[] { "మూర్ఛ వ్యాధి గురించి", "నా మందులు", "భాషలు" }, Menu());

            TheApp.Launch();
            Assert.Equal("హోమ్", TheApp.Screen.Title);
            Assert.Equal(new[] { "మూర్ఛ వ్యాధి గురించి", "నా మందులు", "భాషలు" }, Menu());
            var picker = Languages("భాషలు");
            Assert.Equal(new[] { "ఇంగ్లీష్", "తెలుగు" }, picker.Items);
            Assert.Equal(1, picker.SelectedIndex);

            picker.SelectedIndex = 0;
            Assert.Equal(new[] { "About Epilepsy", "My Medication", "Languages" }, Menu());
        }
        finally
        {
            AppResources.Culture = new CultureInfo("en");
            LocalDatabaseService.SaveLanguage(new LanguageEntity { Id = 1, Index = 0 }).Wait();
        }
    }
}
