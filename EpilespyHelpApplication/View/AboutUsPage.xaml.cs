/*
 * Page code-behind that builds its XAML controls, binds a new AboutUsPageViewModel and takes its
 * title from AppResources.
 */
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class AboutUsPage : ContentPage
    {
        public AboutUsPage()
        {
            InitializeComponent();
            BindingContext = new AboutUsPageViewModel();
            Title = AppResources.AboutUs;
        }
    }
}
