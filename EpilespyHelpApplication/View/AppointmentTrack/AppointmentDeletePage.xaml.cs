using System;
using Xamarin.Forms;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.ViewModel.AppointmentTrack;
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.View.AppointmentTrack
{
    public partial class AppointmentDeletePage : ContentPage
    {
        private readonly AppointmentDB _appointmentdb;
        public AppointmentDeletePage()
        {
            InitializeComponent();
            this.BindingContext = new AppointmentDeletePageViewModel();
            Title = AppResources.AppointmentView;
            _appointmentdb = new AppointmentDB();
        }
        void DeleteClick(object s, EventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(idEntry.Text);
                _appointmentdb.DeleteAppointment(i);
                DisplayAlert("Alert", "Appointment deleted succesfully.", "OK");
                EpilepsyHelper.ClearStackPanelAndNavigateSecond(new AppointmentListPage(), Navigation);

            }
            catch (Exception ex)
            {
                var exception = ex.ToString();
                DisplayAlert("Sorry...", "Something went wrong. Try after sometime." + exception, "OK");
            }
        }

        public void BindData(AppointmentEntity appointmentEntity)
        {
            idEntry.Text = appointmentEntity.Id.ToString();
            idEntry.IsVisible = false;
            txtAppointmentDate.Text = appointmentEntity.AppointmentDate;
            txtAppointmentName.Text = appointmentEntity.Name;
            txtAppointmentTime.Text = appointmentEntity.ReminderTime;
        }
    }
}
