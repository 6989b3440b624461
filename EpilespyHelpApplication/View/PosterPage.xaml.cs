/*
 * Page code-behind that builds its XAML controls, binds a new PosterPageViewModel and takes its
 * title from AppResources.
 */
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class PosterPage : ContentPage
    {
        public PosterPage()
        {
            InitializeComponent();
            BindingContext = new PosterPageViewModel();
            Title = AppResources.Posters;
        }
    }
}
