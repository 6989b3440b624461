/*
 * Page code-behind that builds its XAML controls, binds a new MyDetailsPageViewModel and takes its
 * title from AppResources.
 */
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class MyDetailsPage : ContentPage
    {
        public MyDetailsPage()
        {
            InitializeComponent();
            BindingContext = new MyDetailsPageViewModel();
            Title = AppResources.MyDetails;
        }
    }
}
