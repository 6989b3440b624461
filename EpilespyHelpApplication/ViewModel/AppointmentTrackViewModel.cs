/*
 * Provides two label texts for the appointment tracking page, a doctor-name caption and a
 * date-selection prompt, both read from AppResources in the constructor.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
    public class AppointmentTrackViewModel:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. The setters below never call it,
        /// so the values are read once at bind time.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public AppointmentTrackViewModel()
        {
            DoctorText = AppResources.DoctorName;
            SelectText = AppResources.SelectDate;
        }

        public string DoctorText
        {
            get;
            set;
        }

        public string SelectText
        {
            get;
            set;
        }
    }
}
