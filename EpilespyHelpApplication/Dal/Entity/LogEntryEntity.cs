/*
 * A log row with an auto-numbered key, the message text, and a DateTime value that LogDb fills
 * with local-time ticks.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class LogEntryEntity : SqlLiteTableEntity
    {

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public long DateTime { get; set; }

        public string LogMessage { get; set; }
    }
}
