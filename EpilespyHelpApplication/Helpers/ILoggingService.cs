/*
 * Logging contract with debug, info and error levels; an error can be logged as a message or as an
 * exception.
 */
using System;

namespace EpilespyHelpApplication.Helpers
{
    public interface ILoggingService
    {
        void Debug(string message);

        void Info(string message);

        void Error(string message);

        void Error(Exception exception);
    }
}
