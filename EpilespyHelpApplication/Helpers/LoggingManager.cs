/*
 * Static logging facade that forwards each message to the platform ILoggingService, resolved
 * through DependencyService on every call. Enter and Exit log method boundaries at debug level.
 */
using System;
using Xamarin.Forms;

namespace EpilespyHelpApplication.Helpers
{
    public static class LoggingManager
    {
        public static void Debug(string message)
        {
            DependencyService.Get<ILoggingService>().Debug(message);
        }

        public static void Info(string message)
        {
            DependencyService.Get<ILoggingService>().Info(message);
        }

        public static void Error(string message)
        {
            DependencyService.Get<ILoggingService>().Error(message);
        }

        public static void Error(Exception exception)
        {
            if (exception != null)
            {
                Error(exception.InnerException);
            }
        }

        /// <summary>
        /// Example: Enter("Load") logs "Method Enter - Load" through Debug.
        /// </summary>
        public static void Enter(string methodName)
        {
            Debug("Method Enter - " + methodName);
        }

        /// <summary>
        /// Pairs with Enter, giving the text "Method Exit - " plus the name.
        /// </summary>
        public static void Exit(string methodName)
        {
            Debug("Method Exit - " + methodName);
        }
    }
}
