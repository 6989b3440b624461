// Stand-in for the Android device (Mono.Android and Android.Support.v4): the members that the app's Droid code
// calls. It does not rebuild Android; what a phone would show goes to Phone.Show, and the rest is kept for tests.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IBinder
    {
    }

    public static class SystemClock
    {
        public static long ElapsedRealtime()
        {
            return Phone.ElapsedMilliseconds;
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public string Path
        {
            get { return new System.Uri(_text).LocalPath; }
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static void Debug(string tag, string msg)
        {
            Phone.Show("D/" + tag + ": " + msg);
        }

        public static void Info(string tag, string msg)
        {
            Phone.Show("I/" + tag + ": " + msg);
        }

        public static void Error(string tag, string msg)
        {
            Phone.Show("E/" + tag + ": " + msg);
        }
    }

    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }

        public float Density { get; set; }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        /// <summary>
        /// These metrics are fixed at 1080 pixels wide and density 3 whatever the device; Android
        /// reports the real screen's values.
        /// </summary>
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, Density = 3 };
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public enum PackageInfoFlags
    {
    }

    public class ResolveInfo
    {
    }

    public class PackageManager
    {
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            // Ignores packageName and always returns an intent for the app's launcher. Android
            // returns null for a package that has no launch activity or is not installed.
            return new Intent(Application.Context, Phone.LauncherType);
        }

        /// <summary>
        /// The stand-in has no other apps whose components could take an intent.
        /// </summary>
        public IList<ResolveInfo> QueryIntentServices(Intent intent, PackageInfoFlags flags)
        {
            return new List<ResolveInfo>();
        }

        /// <summary>
        /// Always empty, even for intents the app's own activities would match; Android lists every
        /// matching activity.
        /// </summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            return new List<ResolveInfo>();
        }
    }
}

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
    }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Context
    {
        public const string AlarmService = "alarm";
        public const string NotificationService = "notification";
        public const string LocationService = "location";

        public string PackageName
        {
            get { return Phone.LauncherType.Assembly.GetName().Name; }
        }

        public PackageManager PackageManager { get; } = new PackageManager();

        public Res.Resources Resources { get; } = new Res.Resources();

        public object GetSystemService(string name)
        {
            return Phone.GetSystemService(name);
        }

        public void StartService(Intent service)
        {
            Phone.StartService(service);
        }

        /// <summary>
        /// Places a call for ActionCall; an intent for one of the app's activities creates it.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Phone.StartActivity(intent);
        }
    }

    public class Intent
    {
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionPick = "android.intent.action.PICK";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }

        public Type Component { get; private set; }

        public Net.Uri Data { get; private set; }

        public string Package { get; private set; }

        public string Type { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetData(Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, long value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return _extras.TryGetValue(name, out var value) ? value as string : null;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return _extras.TryGetValue(name, out var value) && value is int i ? i : defaultValue;
        }

        public long GetLongExtra(string name, long defaultValue)
        {
            return _extras.TryGetValue(name, out var value) && value is long l ? l : defaultValue;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public bool MainLauncher { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Activity : Context
    {
        public Intent Intent { get; internal set; }

        /// <summary>
        /// Empty, and nothing checks that overrides call it. Android throws SuperNotCalledException
        /// when an OnCreate override skips the base call.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>
        /// The camera or the gallery hands back Phone.PickedFile soon after, or Canceled when none is set.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            // Delivers a result for any request code, while Android returns one only for a code of
            // 0 or more. The picked file is read at this call, not later.
            var picked = Phone.PickedFile;
            Phone.Show((intent.Type ?? "camera") + ": " + (picked ?? "canceled"));
            Phone.Post(() => OnActivityResult(requestCode, picked == null ? Result.Canceled : Result.Ok,
                picked == null ? null : new Intent(intent.Action).SetData(Net.Uri.Parse("file://" + picked))));
        }

        /// <summary>
        /// Does nothing here; on Android, Finish closes the activity and returns to the one below
        /// it.
        /// </summary>
        public void Finish()
        {
        }

        internal void Create(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }
    }

    public enum StartCommandFlags
    {
    }

    public enum StartCommandResult
    {
        Sticky = 1
    }

    public abstract class Service : Context
    {
        public abstract IBinder OnBind(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnTaskRemoved(Intent rootIntent)
        {
        }

        public virtual void OnDestroy()
        {
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        UpdateCurrent = 0x8000000
    }

    /// <summary>
    /// Two pending intents are equal when they are of one kind, with one request code and one target.
    /// </summary>
    public class PendingIntent
    {
        private PendingIntent(string kind, int requestCode, Intent intent)
        {
            Kind = kind;
            RequestCode = requestCode;
            Intent = intent;
        }

        public string Kind { get; private set; }

        public int RequestCode { get; private set; }

        public Intent Intent { get; private set; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // Ignores context and flags and always makes a new object. Android applies flags such
            // as UpdateCurrent and OneShot and reuses a live equal pending intent.
            return new PendingIntent("activity", requestCode, intent);
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent("broadcast", requestCode, intent);
        }

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent("service", requestCode, intent);
        }

        public override bool Equals(object obj)
        {
            // Compares only kind, request code, component and action; Android's match also
            // compares the intents' data, type, package and categories.
            return obj is PendingIntent other && other.Kind == Kind && other.RequestCode == RequestCode &&
                   other.Intent.Component == Intent.Component && other.Intent.Action == Intent.Action;
        }

        public override int GetHashCode()
        {
            return RequestCode;
        }

        /// <summary>
        /// Performs the operation: a broadcast to its receiver, a service start or an activity start.
        /// </summary>
        public void Send()
        {
            if (Kind == "broadcast")
            {
                ((BroadcastReceiver)Activator.CreateInstance(Intent.Component)).OnReceive(Application.Context, Intent);
            }
            else if (Kind == "service")
            {
                Phone.StartService(Intent);
            }
            else
            {
                Phone.StartActivity(Intent);
            }
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        ElapsedRealtimeWakeup = 2
    }

    /// <summary>
    /// One kept alarm: RtcWakeup counts milliseconds since 1970 (UTC), ElapsedRealtimeWakeup since the device started.
    /// </summary>
    public class Alarm
    {
        public AlarmType Type { get; set; }

        public long TriggerAtMillis { get; set; }

        public PendingIntent Operation { get; set; }

        public DateTime TriggerTime
        {
            get
            {
                return Type == AlarmType.RtcWakeup
                    ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(TriggerAtMillis).ToLocalTime()
                    : DateTime.Now.AddMilliseconds(TriggerAtMillis - Phone.ElapsedMilliseconds);
            }
        }
    }

    public class AlarmManager
    {
        private readonly List<Alarm> _alarms = new List<Alarm>();
        private System.Threading.Timer _timer;

        /// <summary>
        /// Not an Android member. It returns a copy taken under the lock, so it can be enumerated
        /// while Set or Deliver changes the list.
        /// </summary>
        public IList<Alarm> Alarms
        {
            get
            {
                lock (_alarms)
                {
                    return _alarms.ToArray();
                }
            }
        }

        /// <summary>
        /// Keeps the alarm, in place of one set with an equal pending intent. It is delivered on the main thread
        /// once due, never inside Set.
        /// </summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            var alarm = new Alarm { Type = type, TriggerAtMillis = triggerAtMillis, Operation = operation };
            lock (_alarms)
            {
                _alarms.RemoveAll(a => a.Operation.Equals(operation));
                _alarms.Add(alarm);
                if (_timer == null)
                {
                    _timer = new System.Threading.Timer(_ => PostDue(), null, 200, 1000);
                }
            }
            Phone.Show("Alarm set for " + alarm.TriggerTime + ": " + (operation.Intent.GetStringExtra("reminderType") ?? operation.Kind));
        }

        /// <summary>
        /// Delivers a kept alarm now, whatever its time.
        /// </summary>
        public void Deliver(Alarm alarm)
        {
            lock (_alarms)
            {
                if (!_alarms.Remove(alarm))
                {
                    return;
                }
            }
            alarm.Operation.Send();
        }

        private void PostDue()
        {
            foreach (var alarm in Alarms)
            {
                if (alarm.TriggerTime <= DateTime.Now)
                {
                    Phone.Post(() => Deliver(alarm));
                }
            }
        }
    }

    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        InsistentSound = 4
    }

    public class Notification
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public NotificationFlags Flags { get; set; }
    }

    public class NotificationManager
    {
        public Dictionary<int, Notification> Shown { get; } = new Dictionary<int, Notification>();

        public void Notify(int id, Notification notification)
        {
            Shown[id] = notification;
            Phone.Show("Notification " + id + ": " + notification.Title + " - " + notification.Text);
        }
    }
}

namespace Android.Locations
{
    public class Location
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class Criteria
    {
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
    }

    /// <summary>
    /// Its one provider is on while Phone.Location holds the device's position.
    /// </summary>
    public class LocationManager
    {
        private readonly List<ILocationListener> _listeners = new List<ILocationListener>();

        public string GetBestProvider(Criteria criteria, bool enabledOnly)
        {
            // Ignores criteria and enabledOnly. When enabledOnly is false, Android names a
            // provider even if it is switched off.
            return Phone.Location == null ? null : "gps";
        }

        /// <summary>
        /// The position arrives on the main thread soon after, never inside this call.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            // Sends one position and ignores provider, minTime and minDistance; Android keeps
            // sending updates until RemoveUpdates.
            _listeners.Add(listener);
            Phone.Post(() =>
            {
                if (_listeners.Contains(listener) && Phone.Location != null)
                {
                    listener.OnLocationChanged(Phone.Location);
                }
            });
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            _listeners.Remove(listener);
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Alarm = 4
    }

    public static class RingtoneManager
    {
        public static Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant());
        }
    }
}

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public class BigTextStyle
        {
            public BigTextStyle BigText(string cs)
            {
                return this;
            }
        }

        public class Builder
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context)
            {
            }

            /// <summary>
            /// Ignored, as are the style, content intent, vibration, auto-cancel and sound setters
            /// below, so a built notification keeps only its title and text.
            /// </summary>
            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                _notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                _notification.Text = text;
                return this;
            }

            public Builder SetStyle(BigTextStyle style)
            {
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                return this;
            }

            public Builder SetVibrate(long[] pattern)
            {
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                return this;
            }

            public Builder SetSound(Net.Uri sound)
            {
                return this;
            }

            /// <summary>
            /// Returns the same Notification on each call; Android's Build makes a new one.
            /// </summary>
            public Notification Build()
            {
                return _notification;
            }
        }
    }
}

namespace Android.Telephony
{
    public enum PhoneType
    {
        None = 0,
        Gsm = 1
    }

    public class SmsManager
    {
        public static SmsManager Default { get; } = new SmsManager();

        /// <summary>
        /// Refuses an empty address, as Android does.
        /// </summary>
        public void SendTextMessage(string destinationAddress, string scAddress, string text, PendingIntent sentIntent, PendingIntent deliveryIntent)
        {
            if (string.IsNullOrEmpty(destinationAddress))
            {
                throw new ArgumentException("Invalid destinationAddress");
            }
            // Sends even an empty text; Android refuses an empty message body with an
            // IllegalArgumentException.
            Phone.Show("SMS to " + destinationAddress + ": " + text);
        }
    }

    /// <summary>
    /// The stand-in phone has a GSM radio.
    /// </summary>
    public class TelephonyManager
    {
        public PhoneType PhoneType
        {
            get { return PhoneType.Gsm; }
        }

        public static TelephonyManager FromContext(Context context)
        {
            return new TelephonyManager();
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
    }
}

namespace Android.Views
{
    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public Content.Res.Resources Resources
        {
            get { return Context.Resources; }
        }
    }
}

namespace Android.Widget
{
    public class MediaController : Views.View
    {
        public MediaController(Context context) : base(context)
        {
        }

        public void SetAnchorView(Views.View view)
        {
        }
    }

    public class VideoView : Views.View
    {
        private Net.Uri _uri;

        public VideoView(Context context) : base(context)
        {
        }

        public void SetVideoURI(Net.Uri uri)
        {
            _uri = uri;
        }

        public void SetMediaController(MediaController controller)
        {
        }

        public void Start()
        {
            Phone.Show("Playing video " + _uri);
        }
    }
}
