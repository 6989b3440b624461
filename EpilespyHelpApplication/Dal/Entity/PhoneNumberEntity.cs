/*
 * A table holding a single row: row Id 1 is seeded at setup and then updated in place.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class PhoneNumberEntity : SqlLiteTableEntity
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string PhoneNumber { get; set; }
    }
}
