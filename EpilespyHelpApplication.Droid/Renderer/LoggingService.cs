/*
 * Android logging backend registered with the Xamarin.Forms DependencyService under the shared
 * logging interface. Every method stamps its text with the local time and sends it to logcat under
 * a single tag and, through a new LogDb for each entry, to the app's log store. The level methods
 * first write a debug-level copy, then write at their own level.
 */
using System;
using Android.Util;
using EpilespyHelpApplication.Helpers;
using EpilespyHelpApplication.Dal;

[assembly: Xamarin.Forms.Dependency(typeof(EpilespyHelpApplication.Droid.Renderer.LoggingService))]

namespace EpilespyHelpApplication.Droid.Renderer
{
    public class LoggingService : ILoggingService
    {
        /// <summary>
        /// Logcat tag for every line written here; filter logcat by this value to see them all.
        /// </summary>
        private string _tag = "EpilepsyApp";

        public LoggingService()
        {
        }

        public void Debug(string message)
        {
            // Each write reads the clock again, so the timestamps on one message can differ
            // slightly.
            Log.Debug(_tag, DateTime.Now.ToLocalTime() + " " + message);
            // The store receives the same timestamped text that goes to logcat.
            new LogDb().AddLogEntry(DateTime.Now.ToLocalTime() + " " + message);
            Log.Debug(_tag, DateTime.Now.ToLocalTime() + " " + message);
        }

        /// <summary>
        /// Info text reaches logcat twice, once at debug level and once at info level.
        /// </summary>
        public void Info(string message)
        {
            Log.Debug(_tag, DateTime.Now.ToLocalTime() + " " + message);
            new LogDb().AddLogEntry(DateTime.Now.ToLocalTime() + " " + message);
            Log.Info(_tag, DateTime.Now.ToLocalTime() + " " + message);
        }

        public void Error(string message)
        {
            Log.Debug(_tag, DateTime.Now.ToLocalTime() + " " + message);
            new LogDb().AddLogEntry(DateTime.Now.ToLocalTime() + " " + message);
            Log.Error(_tag, DateTime.Now.ToLocalTime() + " " + message);
        }

        /// <summary>
        /// A null exception writes only a debug line to logcat and adds nothing to the store.
        /// </summary>
        public void Error(Exception exception)
        {
            if (exception != null)
            {
                // Message and stack trace become two separate store entries.
                Log.Debug(_tag, DateTime.Now.ToLocalTime() + " " + exception.Message);
                Log.Debug(_tag, DateTime.Now.ToLocalTime() + " " + exception.StackTrace);
                new LogDb().AddLogEntry(DateTime.Now.ToLocalTime() + " " + exception.Message);
                new LogDb().AddLogEntry(DateTime.Now.ToLocalTime() + " " + exception.StackTrace);
                Log.Error(_tag, DateTime.Now.ToLocalTime() + " " + exception.Message);
                Log.Error(_tag, DateTime.Now.ToLocalTime() + " " + exception.StackTrace);
                
                // Walks the InnerException chain, so every call ends with one "exception is null"
                // debug line.
                Error(exception.InnerException);
            }
            else
                Log.Debug(_tag, DateTime.Now.ToLocalTime() + " exception is null");
        }
    }
}
