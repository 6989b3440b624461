/*
 * Platform contract for setting a reminder, sending a text message to a phone number and dialing a
 * number.
 */
using System;

namespace EpilespyHelpApplication.Model
{
    public interface ICalendarService
    {
        void Remind(DateTime dateTime, string reminderType, int alarmId, int noOfMinutes, long ticks);

        void SendMessage(string phoneNumber, string message);

        void DialANumber(string text);
    }
}
