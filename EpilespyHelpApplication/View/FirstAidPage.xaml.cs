/*
 * Page code-behind that builds its XAML controls, binds a new FirstAidPageViewModel and takes its
 * title from AppResources.
 */
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View
{
    public partial class FirstAidPage : ContentPage
    {
        public FirstAidPage()
        {
            InitializeComponent();
            BindingContext = new FirstAidPageViewModel();
            Title = AppResources.FirstAid;
        }
    }
}
