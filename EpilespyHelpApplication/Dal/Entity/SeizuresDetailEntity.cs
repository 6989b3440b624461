/*
 * A seizure row stored by SeizuresDb: an auto-numbered key with the date, detail and time all kept
 * as text.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class SeizuresDetailEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string SeizureDate { get; set; }

        public string SeizureDetail { get; set; }

        public string SeizureTime { get; set; }
    }
}
