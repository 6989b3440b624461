/*
 * A history row kept by MyHistoryDb: an auto-numbered key with free-text Date and Detail fields.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class MyHistoryDetailEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Date { get; set; }

        public string Detail { get; set; }
    }
}
