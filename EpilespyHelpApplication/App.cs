/*
 * Startup sets the resource culture from the stored language choice, then shows the main page. The
 * local database is initialized before the language is read. A missing record means English, index
 * 0 means English, and any other index means Telugu.
 */
using System;
using System.Globalization;
using EpilespyHelpApplication.View;
using Xamarin.Forms;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication
{
    public class App : Application
    {
        public App()
        { 
            LocalDatabaseService.Initialize();
            var language = LocalDatabaseService.GetLanguage();
            if (language == null)
            {
                AppResources.Culture = new CultureInfo("en");
            }
            else
            {
                var cultureInfo = language.Index == 0 ? new CultureInfo("en") : new CultureInfo("te");
                AppResources.Culture = cultureInfo;
            }
            LocalDatabaseService.Initialize();
            // Wrapping MainPage in a NavigationPage gives it the navigation stack that its buttons
            // push onto.
            MainPage = new NavigationPage(new MainPage());
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
