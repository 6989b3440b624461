using System;
using EpilespyHelpApplication.Dal;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Model;
using Xamarin.Forms;

namespace EpilespyHelpApplication
{
    public class ReminderService
    {
        public void CreateReminder(MedicineDetailsEntity medicine)
        {
            DateTime dt = DateTime.Today.AddMinutes(medicine.ReminderMinutes);
            if (medicine.ReminderMinutes < DateTime.Now.Hour*60 + DateTime.Now.Minute)
            {
                dt = dt.AddDays(1);
            }
            DependencyService.Get<ICalendarService>().Remind(dt, "Medicine", medicine.Id, medicine.ReminderMinutes, 0);
        }
        public void CreateReminder(AppointmentEntity appointment)
        {
            DateTime dt = DateTime.Parse(appointment.AppointmentDate);
            DateTime dt1 = dt.AddMinutes(appointment.ReminderMinutes);
            dt1 = dt1.AddHours(-3);
            DependencyService.Get<ICalendarService>().Remind(dt1, "Appointment", appointment.Id, appointment.ReminderMinutes, dt1.Ticks);
        }

    }
}
