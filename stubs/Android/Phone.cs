// Stand-in for the Android device itself: it launches the app's launcher activity, runs the main thread's queue,
// keeps the system services, and prints each thing a phone would show on one console line, kept for tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;

public static class Phone
{
    private static readonly BlockingCollection<Action> MainQueue = new BlockingCollection<Action>();
    private static readonly Stopwatch SinceBoot = Stopwatch.StartNew();
    private static readonly Dictionary<Type, Service> RunningServices = new Dictionary<Type, Service>();
    private static readonly Dictionary<string, object> SystemServices = new Dictionary<string, object>
    {
        { Context.AlarmService, new AlarmManager() },
        { Context.NotificationService, new NotificationManager() },
        { Context.LocationService, new Android.Locations.LocationManager() }
    };
    private static int _startId;

    /// <summary>
    /// Every line shown so far: log lines, screens, notifications, messages, calls, addresses opened.
    /// </summary>
    public static List<string> Shown { get; } = new List<string>();

    public static Type LauncherType { get; private set; }

    /// <summary>
    /// The device's position; with none, no location provider is on.
    /// </summary>
    public static Android.Locations.Location Location { get; set; }

    /// <summary>
    /// The file that the camera or the gallery hands back; with none, the user cancels.
    /// </summary>
    public static string PickedFile { get; set; }

    public static AlarmManager AlarmManager
    {
        get { return (AlarmManager)SystemServices[Context.AlarmService]; }
    }

    internal static long ElapsedMilliseconds
    {
        get { return SinceBoot.ElapsedMilliseconds; }
    }

    public static void Show(string line)
    {
        lock (Shown)
        {
            Shown.Add(line);
        }
        Console.WriteLine(line);
    }

    /// <summary>
    /// Launches the app as the device does: the activity whose [Activity] says MainLauncher = true is created on
    /// the calling thread, which becomes the main thread.
    /// </summary>
    public static void Launch(string assemblyName)
    {
        LauncherType = Assembly.Load(assemblyName).GetTypes()
            .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        Application.Context = new Application();
        StartActivity(new Intent(Application.Context, LauncherType));
    }

    /// <summary>
    /// Places a call for ActionCall, or creates the app's activity that the intent names.
    /// </summary>
    internal static void StartActivity(Intent intent)
    {
        if (intent.Action == Intent.ActionCall)
        {
            Show("Calling " + intent.Data.ToString().Replace("tel:", ""));
            return;
        }
        var activity = (Activity)Activator.CreateInstance(intent.Component);
        activity.Intent = intent;
        activity.Create(null);
    }

    /// <summary>
    /// Creates the service on its first start; every start calls its OnStartCommand.
    /// </summary>
    internal static void StartService(Intent intent)
    {
        if (!RunningServices.TryGetValue(intent.Component, out var service))
        {
            service = (Service)Activator.CreateInstance(intent.Component);
            RunningServices[intent.Component] = service;
        }
        service.OnStartCommand(intent, 0, ++_startId);
    }

    /// <summary>
    /// The user swipes the app's task away: each running service hears of it.
    /// </summary>
    public static void RemoveTask()
    {
        foreach (var service in RunningServices.Values.ToList())
        {
            service.OnTaskRemoved(null);
        }
    }

    internal static object GetSystemService(string name)
    {
        return SystemServices.TryGetValue(name, out var service) ? service : null;
    }

    /// <summary>
    /// Queues work for the main thread.
    /// </summary>
    public static void Post(Action action)
    {
        MainQueue.Add(action);
    }

    /// <summary>
    /// Runs on the calling thread what the main thread has queued, until nothing is left.
    /// </summary>
    public static void RunPending()
    {
        while (MainQueue.TryTake(out var action))
        {
            action();
        }
    }

    /// <summary>
    /// Runs the main thread's queue on the calling thread until the token is cancelled.
    /// </summary>
    public static void Run(CancellationToken token)
    {
        try
        {
            while (true)
            {
                MainQueue.Take(token)();
            }
        }
        catch (OperationCanceledException)
        {
        }
    }
}
