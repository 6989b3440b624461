/*
 * Turns a medicine or appointment record into a reminder time and hands it to the platform
 * calendar service obtained through DependencyService.
 */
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
            DateTime reminderTime = DateTime.Today.AddMinutes(medicine.ReminderMinutes);
            // ReminderMinutes counts minutes after midnight. If that time of day has already
            // passed, the reminder moves to tomorrow: 480 (08:00) checked at 10:30 (630) gives
            // 08:00 tomorrow, while an exact match stays today.
            if (medicine.ReminderMinutes < DateTime.Now.Hour*60 + DateTime.Now.Minute)
            {
                reminderTime = reminderTime.AddDays(1);
            }
            DependencyService.Get<ICalendarService>().Remind(reminderTime, "Medicine", medicine.Id, medicine.ReminderMinutes, 0);
        }
        public void CreateReminder(AppointmentEntity appointment)
        {
            DateTime appointmentDate = DateTime.Parse(appointment.AppointmentDate);
            DateTime reminderTime = appointmentDate.AddMinutes(appointment.ReminderMinutes);
            // The reminder fires three hours before the appointment date plus its minutes; for
            // example, 600 minutes after midnight gives 10:00, so the reminder is at 07:00.
            reminderTime = reminderTime.AddHours(-3);
            DependencyService.Get<ICalendarService>().Remind(reminderTime, "Appointment", appointment.Id, appointment.ReminderMinutes, reminderTime.Ticks);
        }

    }
}
