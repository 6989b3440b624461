/*
 * Shows the home screen with its view model and title. The foundation handler opens an external
 * web page through the device's default handler for that link.
 */
using System;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View
{
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            InitializeComponent();
            BindingContext = new HomePageViewModel();
            Title = AppResources.EpilepsyHelp;
        }

        private void GotoFoundation(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://www.foundation.example/foundation.html"));
        }
    }

}
