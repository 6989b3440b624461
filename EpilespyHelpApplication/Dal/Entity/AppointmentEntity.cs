/*
 * SQLite.Net row for an appointment: an auto-numbered key, a name, a date and a reminder time kept
 * as text, plus an integer minute count and a long tick count.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class AppointmentEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public string AppointmentDate { get; set; }

        public string ReminderTime { get; set; }

        public int ReminderMinutes { get; set; }

        public long LastReminderFiredTicks { get; set; }
    }
}
