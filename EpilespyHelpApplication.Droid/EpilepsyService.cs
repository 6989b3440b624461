/*
 * Background service that has every reminder created when it is started, and that restarts itself
 * after the app's task is removed. OnStartCommand passes the service to
 * ReminderAndroidCodeBase.CreateAllReminders each time it is started. It returns Sticky so that
 * the system recreates the service after killing it. OnTaskRemoved sets a one-shot wake-up alarm
 * that starts the service again one second later.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Android.Util;
using EpilespyHelpApplication.Dal.Entity;

namespace EpilespyHelpApplication.Droid
{
    [Service]
    public class EpilepsyService : Service
    {
        public override Android.OS.IBinder OnBind(Intent intent)
        {
            // Returning null means clients cannot bind to the service. It is used only through
            // StartService.
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Log.Debug("EpilepsyApp",DateTime.Now.ToLocalTime() + " EpilepsyService OnStartCommand received..");
            ReminderAndroidCodeBase reminderAndroidCodeBase = new ReminderAndroidCodeBase();
            reminderAndroidCodeBase.CreateAllReminders(this);
            return StartCommandResult.Sticky;
        }

        public override void OnTaskRemoved(Intent rootIntent)
        {
            Log.Debug("EpilepsyApp",DateTime.Now.ToLocalTime() + " EpilepsyService OnTaskRemoved received..");
            Intent restartIntent = new Intent(this,typeof(EpilepsyService));
            restartIntent.SetPackage(this.PackageName);
            // Request code 1 and OneShot: the pending intent can be sent only once.
            PendingIntent pIntent = PendingIntent.GetService(this, 1, restartIntent, PendingIntentFlags.OneShot);
            AlarmManager alarm = (AlarmManager)GetSystemService(Context.AlarmService);
            // ElapsedRealtimeWakeup counts time since boot, so clock changes don't affect it, and
            // it wakes the device when it fires.
            alarm.Set(AlarmType.ElapsedRealtimeWakeup, Android.OS.SystemClock.ElapsedRealtime() + 1000, pIntent);
            Log.Debug("EpilepsyApp",DateTime.Now.ToLocalTime() + " EpilepsyService after CreateAllReminders received..");
            base.OnTaskRemoved(rootIntent);
            Log.Debug("EpilepsyApp",DateTime.Now.ToLocalTime() + " EpilepsyService after OnTaskRemoved received..");
        }

        public override void OnDestroy()
        {
            Log.Debug("EpilepsyApp",DateTime.Now.ToLocalTime() + " EpilepsyService OnDestroy received..");
            base.OnDestroy();
        }
    }
}
