/*
 * A medicine row stored by MedicineDb: an auto-numbered key, text for name, size, dose, frequency,
 * notes and reminder time, plus an integer minute count and a tick count.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class MedicineDetailsEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Size { get; set; }

        public string Dose { get; set; }

        public string Frequency { get; set; }

        public string Notes { get; set; }

        public int ReminderMinutes { get; set; }

        public string ReminderTime { get; set; }

        public long LastReminderFiredTicks { get; set; }

        public override string ToString()
        {
            // Builds a one-line summary from Id, Name, Size, ReminderMinutes and
            // LastReminderFiredTicks only, e.g. Id 3, Name A, Size 5, 30 minutes and 0 ticks give
            // "Id = 3, Name = A, Size = 5, Reminder Minutes = 30, Last Reminder Fired = 0".
            return "Id = " + Id + ", Name = " + Name + ", Size = " + Size + ", Reminder Minutes = " + ReminderMinutes +
                   ", Last Reminder Fired = " + LastReminderFiredTicks;
        }
    }
}
