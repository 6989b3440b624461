/*
 * Collects a doctor name, date and time for an appointment and checks that all three are set. It
 * stores them as an AppointmentEntity through AppointmentDB, schedules a reminder and then moves
 * to a new appointment list page. The date is kept as "dd-MMM-yyyy" text, while the time is read
 * from the time picker only at save.
 */
using System;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Helpers;
using EpilespyHelpApplication.Properties;
using EpilespyHelpApplication.ViewModel;
using Xamarin.Forms;

namespace EpilespyHelpApplication.View.AppointmentTrack
{
    public partial class AppointmentAddPage : ContentPage
    {
        AppointmentDB _appointmentdb;
        AppointmentEntity _appointment;
        /// <summary>
        /// Starts as today and is replaced only by AppointmentDateSelected, so a save without
        /// touching the picker stores today's date.
        /// </summary>
        string _appointmentDate;
        
		public AppointmentAddPage()
		{
			InitializeComponent();
            BindingContext = new AppointmentTrackViewModel();
            Title = AppResources.Appointment;

            _appointmentDate = DateTime.Today.ToString("dd-MMM-yyyy");
            DependencyService.Get<ILoggingService>().Debug("AppointmentAddPage started");
		}
		void SaveClick(object s, EventArgs e)
		{
			// A picker time of exactly 00:00 counts as not entered, so a midnight appointment is
			// rejected together with a blank doctor name.
			if (string.IsNullOrWhiteSpace(entryDoctorName.Text) || string.IsNullOrWhiteSpace(_appointmentDate) || (AppointmentTime.Time.Hours == 0 && AppointmentTime.Time.Minutes == 0)) {
				DisplayAlert ("Alert", "Require all fields. Please make sure to enter doctor name, appointment date and time.", "OK");
				return;
			}		
            _appointment = new AppointmentEntity();
            _appointmentdb = new AppointmentDB();         
            _appointment.AppointmentDate = _appointmentDate;
			// Both forms come from the same picker value: 14:05 gives ReminderTime "14:05" and
			// ReminderMinutes 14*60+5 = 845, the minutes since midnight.
			_appointment.ReminderTime = AppointmentTime.Time.Hours.ToString("D2") + ":" + AppointmentTime.Time.Minutes.ToString("D2");
			_appointment.ReminderMinutes = AppointmentTime.Time.Hours * 60 + AppointmentTime.Time.Minutes;
            _appointment.Name = entryDoctorName.Text; 
            
            _appointmentdb.AddAppointment(_appointment);
            
			DisplayAlert("Doctor", "Your appointment added and you would be reminded before 3 hours.", "OK");
			// The reminder is created only after the record is stored, and only for a nonzero
			// minute count.
			if(_appointment.ReminderMinutes != 0)
				new ReminderService().CreateReminder(_appointment);
            EpilepsyHelper.ClearStackPanelAndNavigateSecond(new AppointmentListPage(), Navigation);
		}

        void AppointmentDateSelected(object sender, DateChangedEventArgs e)
        {
            datepicker.Focus();
            _appointmentDate = datepicker.Date.ToString("dd-MMM-yyyy");
        }
    }
}
