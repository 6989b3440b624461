/*
 * Page code-behind that builds its XAML controls, binds a new AboutEpilepsyPageViewModel and takes
 * its title from AppResources.
 */
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class AboutEpilepsy : ContentPage
    {
        public AboutEpilepsy()
        {
            InitializeComponent();
            BindingContext = new AboutEpilepsyPageViewModel();
            Title = AppResources.AboutEpilepsy;
        }
    }
}
