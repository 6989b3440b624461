/*
 * Supplies the home page's welcome and services texts from AppResources. The class has no access
 * modifier, so it is internal to its assembly.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
    class HomePageViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public HomePageViewModel()
        {
            // Both texts are set once, before binding, and the auto-properties raise no change
            // events.
            MainText = AppResources.Welcome;
            ServicesText = AppResources.Services;
        }

        public string MainText
        {
            get;
            set;
        }
        public string ServicesText
        {
            get;
            set;
        }
    }
}
