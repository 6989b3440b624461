/*
 * Shared base view model that implements INotifyPropertyChanged. Derived classes call
 * OnPropertyChanged from their setters, and the method is virtual so a subclass can change how
 * notifications are raised.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EpilespyHelpApplication.ViewModel
{
    public class EpilepsyPageViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
