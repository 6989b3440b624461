/*
 * Android ICalendarService registered with the Forms DependencyService. Reminders are passed to
 * ReminderAndroidCodeBase with the Forms context. Texts go straight out through the default
 * SmsManager. Dialing fires an ActionCall intent only when the device can handle it.
 */
using System;
using System.Linq;
using EpilespyHelpApplication.Model;
using Android.Content;
using Android.Telephony;
using Android.Net;
using Android.Provider;
using Android.Content.PM;

[assembly: Xamarin.Forms.Dependency(typeof(EpilespyHelpApplication.Droid.Renderer.CalendarServiceImplementation))]

namespace EpilespyHelpApplication.Droid.Renderer
{
    public class CalendarServiceImplementation : ICalendarService
    {
        public CalendarServiceImplementation()
        {
        }

        public void Remind(DateTime dateTime, string reminderType, int alarmId, int noOfMinutes, long ticks)
        {
            new ReminderAndroidCodeBase().Remind(Xamarin.Forms.Forms.Context, dateTime, reminderType, alarmId, noOfMinutes, ticks);
        }

        public void SendMessage(string phoneNumber, string message)
        {
            var sms = SmsManager.Default;
            // The null arguments use the default service center and request no sent or delivery
            // callbacks, so the caller gets no report of success.
            sms.SendTextMessage(phoneNumber, null, message, null, null);
        }


        public void DialANumber(string text)
        {
            var context = Xamarin.Forms.Forms.Context;

            // Without a Forms context the call silently does nothing.
            if (context == null)
                return;

            var intent = new Intent(Intent.ActionCall);
            intent.SetData(Android.Net.Uri.Parse("tel:" + text));

            // If the availability check fails, no call is placed and no error is raised.
            if (IsIntentAvailable(context, intent))
            {
                context.StartActivity(intent);
            }
        }

        static bool IsIntentAvailable(Context context, Intent intent)
        {
            var packageManager = context.PackageManager;

            // Both services and activities that can resolve the call intent count as handlers.
            var list = packageManager.QueryIntentServices(intent, 0).Union(packageManager.QueryIntentActivities(intent, 0));

            if (list.Any())
                return true;

            // Even with no resolving component, a device that reports a phone radio is treated as
            // able to place the call.
            var manager = TelephonyManager.FromContext(context);
            return manager.PhoneType != PhoneType.None;
        }
    }
}
