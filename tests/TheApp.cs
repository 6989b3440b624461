// Drives the app as a person would: launched through the device stand-in, in a folder of its own, then used
// through Xamarin.Forms itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class TheApp
{
    /// <summary>
    /// Runs once before the class is first used. It gives the whole test run a fresh HOME under the
    /// temp folder, with a Documents folder inside it, for anything resolved from HOME.
    /// </summary>
    static TheApp()
    {
        var home = Path.Combine(Path.GetTempPath(), "epilepsy-help-tests-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(home, "Documents"));
        Environment.SetEnvironmentVariable("HOME", home);
    }

    public static Page Screen
    {
        // Assumes the app's main page is a NavigationPage.
        get { return ((NavigationPage)Application.Current.MainPage).CurrentPage; }
    }

    public static IEnumerable<string> Texts
    {
        get { return Screen.Descendants().OfType<Label>().Select(l => l.Text); }
    }

    public static void Launch()
    {
        Phone.Launch("EpilespyHelpApplication.Droid");
        // Runs queued work so that launch effects are finished before a test asserts.
        Phone.RunPending();
    }

    public static T Find<T>(string name) where T : Element
    {
        return Screen.FindByName<T>(name);
    }

    public static List<Entry> Entries()
    {
        return Screen.Descendants().OfType<Entry>().ToList();
    }

    public static void Click(string text)
    {
        // First throws if no button on the current page has this text.
        Screen.Descendants().OfType<Button>().First(b => b.Text == text).SendClicked();
        Phone.RunPending();
    }

    public static List<T> Items<T>()
    {
        // Expects the current page to have a ListView named "ListView".
        return Find<ListView>("ListView").ItemsSource.Cast<T>().ToList();
    }

    public static void Select(object item)
    {
        Find<ListView>("ListView").SelectedItem = item;
        Phone.RunPending();
    }

    public static bool WasShown(string line)
    {
        // Takes the same lock as ReminderTests.Notifications while reading the collected lines.
        lock (Phone.Shown)
        {
            return Phone.Shown.Contains(line);
        }
    }
}
