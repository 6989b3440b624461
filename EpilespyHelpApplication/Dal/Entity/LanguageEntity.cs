/*
 * A table holding a single row: LocalDatabaseService seeds, reads and updates the row with Id 1.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class LanguageEntity
    {
        [PrimaryKey]
        public int Id { get; set; }

       public int Index { get; set; }
    }
}
