/*
 * Shows one appointment's details and deletes it on request. The caller must call BindData first.
 * BindData copies the entity's Id into the hidden idEntry, and DeleteClick later parses that text
 * back into the integer key it passes to AppointmentDB.DeleteAppointment. After a successful
 * delete, a fresh AppointmentListPage is handed to EpilepsyHelper, and that page reloads its rows
 * from the database in its own constructor.
 */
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
                // If idEntry.Text is not a number, Convert.ToInt32 throws before anything is
                // deleted, and the catch block shows the error alert instead of navigating.
                _appointmentdb.DeleteAppointment(Convert.ToInt32(idEntry.Text));
                DisplayAlert("Alert", "Appointment deleted succesfully.", "OK");
                EpilepsyHelper.ClearStackPanelAndNavigateSecond(new AppointmentListPage(), Navigation);

            }
            catch (Exception ex)
            {
                DisplayAlert("Sorry...", "Something went wrong. Try after sometime." + ex, "OK");
            }
        }

        public void BindData(AppointmentEntity appointmentEntity)
        {
            idEntry.Text = appointmentEntity.Id.ToString();
            // The Id is kept only as hidden state for DeleteClick and is not shown to the user.
            idEntry.IsVisible = false;
            txtAppointmentDate.Text = appointmentEntity.AppointmentDate;
            txtAppointmentName.Text = appointmentEntity.Name;
            txtAppointmentTime.Text = appointmentEntity.ReminderTime;
        }
    }
}
