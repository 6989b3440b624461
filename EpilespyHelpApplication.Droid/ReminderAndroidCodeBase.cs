/*
 * Reads medicine and appointment rows from the app's SQLite database and schedules one Android
 * wake-up alarm per reminder. Each alarm fires a broadcast to AlarmReceiver carrying the reminder
 * type, row id, minutes value and a tick count. Medicine alarms are daily times of day, while
 * appointment alarms are absolute times computed from the stored date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using EpilespyHelpApplication.Dal.Entity;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;

namespace EpilespyHelpApplication.Droid
{
    public class ReminderAndroidCodeBase
    {
        public void CreateAllReminders(Context context)
        {
            var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "MedicalDbSQLiteV5.db3");
            using (var sqLiteConnection = new SQLiteConnection(new SQLitePlatformAndroid(), path))
            {
                // Creating the tables first lets the later Table queries succeed on a fresh
                // database, where they would otherwise fail.
                sqLiteConnection.CreateTable<MedicineDetailsEntity>();
                sqLiteConnection.CreateTable<AppointmentEntity>();
                CreateAllReminders(context, sqLiteConnection);
            }
        }

        private void CreateAllReminders(Context context, SQLiteConnection conn)
        {
            var medicines = GetMedicines(conn);
            foreach (var medicine in medicines)
            {
                // A zero minutes value means no reminder, so that medicine is skipped.
                if (medicine.ReminderMinutes != 0)
                {
                    CreateReminder(context, medicine);
                }
            }

            var appointments = GetAppointments(conn);
            foreach (var appointmentEntity in appointments)
            {
                CreateReminder(context, appointmentEntity);
            }

        }

        private void CreateReminder(Context context, AppointmentEntity appointmentEntity)
        {
            // The parse uses the current culture, and a string in an unexpected format throws.
            var date = DateTime.Parse(appointmentEntity.AppointmentDate);
            var remindedTime = date.AddMinutes(appointmentEntity.ReminderMinutes);
            // The stored minutes are added to the appointment date, then three hours are taken
            // off.
            remindedTime = remindedTime.AddHours(-3);
            Remind(context, remindedTime, "Appointment", appointmentEntity.Id, appointmentEntity.ReminderMinutes, remindedTime.Ticks);
        }

        private void CreateReminder(Context context, MedicineDetailsEntity medicine)
        {
            var medTime = DateTime.Today.AddMinutes(medicine.ReminderMinutes);
            // ReminderMinutes counts minutes from midnight: 480 gives 08:00 today if no reminder
            // has fired today yet, otherwise 08:00 tomorrow.
            var scheduleTime = medicine.LastReminderFiredTicks < DateTime.Today.Ticks ? medTime : medTime.AddDays(1);
            Remind(context, scheduleTime, "Medicine", medicine.Id, medicine.ReminderMinutes, 0);
        }

        List<MedicineDetailsEntity> GetMedicines(SQLiteConnection sqLiteConnection)
        {
            return sqLiteConnection.Table<MedicineDetailsEntity>().Select(t => t).ToList();
        }

        List<AppointmentEntity> GetAppointments(SQLiteConnection sqLiteConnection)
        {
            return sqLiteConnection.Table<AppointmentEntity>().Select(t => t).ToList();
        }

        public void Remind(Context context, DateTime dateTime, string reminderType, int alarmId, int noOfMinutes, long ticks)
        {
            var alarmManager = (AlarmManager) context.GetSystemService(Context.AlarmService);
            // Seconds are dropped so the alarm lands on a whole minute, and the local time is
            // converted to UTC.
            var medDate = TimeZoneInfo.ConvertTimeToUtc(new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, DateTimeKind.Local));
            var epochDifference = (new DateTime(1970, 1, 1) - DateTime.MinValue).TotalSeconds;
            // Subtracting the 1970 offset from UTC ticks gives milliseconds since the Unix epoch,
            // which RTC alarms expect.
            var utcAlarmTimeInMillis = ((medDate.AddSeconds(-epochDifference)).Ticks) / TimeSpan.TicksPerMillisecond;

            var alarmIntent = new Intent(context, typeof(AlarmReceiver));
            alarmIntent.SetAction(reminderType);
            alarmIntent.PutExtra("reminderType", reminderType);
            alarmIntent.PutExtra("ticks", ticks);
            alarmIntent.PutExtra("alarmId", alarmId);
            alarmIntent.PutExtra("noOfMinutes", noOfMinutes);
            // The request code is the row id, and the action is the type. Rescheduling the same
            // reminder therefore reuses its PendingIntent with updated extras, and Set replaces
            // the earlier alarm.
            var pendingIntent = PendingIntent.GetBroadcast(context, alarmId, alarmIntent,
                PendingIntentFlags.UpdateCurrent);
            alarmManager.Set(AlarmType.RtcWakeup, utcAlarmTimeInMillis, pendingIntent);
        }

    }
}
