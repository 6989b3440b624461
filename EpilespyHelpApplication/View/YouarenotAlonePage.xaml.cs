/*
 * Page code-behind that builds its XAML controls, binds a new YouarenotAlonePageViewModel and
 * takes its title from AppResources.
 */
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class YouarenotAlonePage : ContentPage
    {
        public YouarenotAlonePage()
        {
            InitializeComponent();
            BindingContext = new YouarenotAlonePageViewModel();
            Title = AppResources.Youarenotalone;
        }
    }
}
