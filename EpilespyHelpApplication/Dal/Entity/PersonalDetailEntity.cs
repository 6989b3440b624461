/*
 * Personal details held as one row. The key is set by hand because LocalDatabaseService inserts Id
 * 1 at setup and later only updates that row. Every field, Age included, is text.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class PersonalDetailEntity : SqlLiteTableEntity
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Age { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public string City { get; set; }

        public string Country { get; set; }
    }
}
