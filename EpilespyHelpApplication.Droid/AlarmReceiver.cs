/*
 * Turns a fired reminder alarm into a system notification. OnReceive reads the reminder type,
 * record id, minute offset and tick value from the intent extras, then opens the SQLite database
 * file in the personal folder and hands that one connection to the matching handler. The
 * connection is disposed when OnReceive returns. Each handler looks up the matching row and posts
 * an insistent, non-auto-cancelling notification that opens the app's launch activity. It then
 * stores the current ticks in LastReminderFiredTicks and writes the row back. The medicine handler
 * also schedules the same reminder again for the next day.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using EpilespyHelpApplication.Dal.Entity;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;

namespace EpilespyHelpApplication.Droid
{
    [BroadcastReceiver]
    public class AlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            Log.Debug("EpilepsyApp",DateTime.Now.ToLocalTime() + " AlarmReceiver OnReceive method start.");
            // A missing "reminderType" extra gives null, so neither branch runs and the connection
            // is only opened and closed. Missing numeric extras default to 0.
            var reminderType = intent.GetStringExtra("reminderType");
            var alarmId = intent.GetIntExtra("alarmId", 0);
            var noOfMinutes = intent.GetIntExtra("noOfMinutes", 0);
            var ticks = intent.GetLongExtra("ticks", 0);
            var sqliteFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "MedicalDbSQLiteV5.db3");
            using (SQLiteConnection conn = new SQLiteConnection(new SQLitePlatformAndroid(), sqliteFilePath))
            {
                if (reminderType == "Medicine")
                {
                    RemindMedicineReminder(context, conn, alarmId, noOfMinutes);
                }
                if (reminderType == "Appointment")
                {
                    RemindAppointmentReminder(context, conn, alarmId, ticks);
                }
            }
        }

        private void RemindAppointmentReminder(Context context, SQLiteConnection conn, int alarmId, long ticks)
        {

            conn.CreateTable<MedicineDetailsEntity>();
            // Loads the whole table into memory and filters by id there.
            var currentNoOfSentAppointments = conn.Table<AppointmentEntity>().Select(t => t).ToList().Where(x => x.Id == alarmId).ToList();
            foreach (var appointmentDetails in currentNoOfSentAppointments)
            {
                    var fireDate = DateTime.Parse(appointmentDetails.AppointmentDate);
                    fireDate = fireDate.AddMinutes(appointmentDetails.ReminderMinutes);
                    fireDate = fireDate.AddHours(-3);
                // The stored date is re-derived and must equal the alarm's ticks exactly. For
                // example, 10:00 with ReminderMinutes 30 gives 10:30 minus 3 hours, 07:30.
                // LastReminderFiredTicks <= 0 limits this to one notification per appointment,
                // because the tick value written below blocks later matches.
                if (fireDate.Ticks == ticks && appointmentDetails.LastReminderFiredTicks <= 0)
                {
                    Intent intent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName);
                    PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);
                    NotificationCompat.Builder builder = new NotificationCompat.Builder(Android.App.Application.Context);
                    builder.SetSmallIcon(Resource.Drawable.alarm_clock);
                    builder.SetContentTitle(appointmentDetails.Name);
                    builder.SetContentText(appointmentDetails.AppointmentDate + " " + appointmentDetails.ReminderTime);
                    builder.SetContentIntent(pendingIntent);

                    // The first value is the delay before vibrating, and the values after it
                    // alternate between on and off, each lasting one second.
                    builder.SetVibrate(new long[] { 1000, 1000, 1000, 1000, 1000 });
                    builder.SetAutoCancel(false);
                    builder.SetSound(Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm));

                    NotificationManager notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                    var notification = builder.Build();
                    // InsistentSound repeats the alarm sound until the notification is cancelled
                    // or the notification window is opened.
                    notification.Flags |= NotificationFlags.ShowLights | NotificationFlags.InsistentSound;

                    // The row id is the notification id, so a later notification with the same id
                    // replaces this one.
                    notificationManager.Notify(appointmentDetails.Id, notification);
                    appointmentDetails.LastReminderFiredTicks = DateTime.Now.Ticks;
                    conn.Update(appointmentDetails);
                }

            }
        }


        private void RemindMedicineReminder(Context context, SQLiteConnection conn, int alarmId, int noOfMinutes)
        {
            conn.CreateTable<MedicineDetailsEntity>();
            // The row must match both the id and the minute offset that the alarm was scheduled
            // with.
            var remindDetails = conn.Table<MedicineDetailsEntity>().Select(t => t).ToList().FirstOrDefault(x => x.Id == alarmId && x.ReminderMinutes == noOfMinutes);
            if (remindDetails != null)
            {
                Intent intent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName);
                PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);
                NotificationCompat.Builder builder = new NotificationCompat.Builder(Android.App.Application.Context);
                builder.SetSmallIcon(Resource.Drawable.alarm_clock);
                builder.SetContentTitle(remindDetails.Name);
                builder.SetContentText(remindDetails.Notes);

                builder.SetStyle(new NotificationCompat.BigTextStyle().BigText(remindDetails.Notes));

                builder.SetContentText(remindDetails.Notes);
                builder.SetContentIntent(pendingIntent);

                builder.SetVibrate(new long[] { 1000, 1000, 1000, 1000, 1000 });
                builder.SetAutoCancel(false);
                builder.SetSound(Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm));

                NotificationManager notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                var notification = builder.Build();
                notification.Flags |= NotificationFlags.ShowLights | NotificationFlags.InsistentSound;

                notificationManager.Notify(remindDetails.Id, notification);
                remindDetails.LastReminderFiredTicks = DateTime.Now.Ticks;
                conn.Update(remindDetails);

                ReminderAndroidCodeBase reminderAndroidCodeBase = new ReminderAndroidCodeBase();
                // Sends the same id and offset for tomorrow at midnight plus noOfMinutes. For
                // example, 510 gives 08:30 the next day, with ticks passed as 0.
                reminderAndroidCodeBase.Remind(context,DateTime.Today.AddDays(1).AddMinutes(noOfMinutes), "Medicine",
                                  alarmId, noOfMinutes, 0);
            }
        }
    }
}
