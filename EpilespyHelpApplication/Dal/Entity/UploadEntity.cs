/*
 * An upload record stored by UploadDb: an auto-numbered key with creation time, file URL, file
 * type and file name, all as text.
 */
using SQLite.Net.Attributes;

namespace EpilespyHelpApplication.Dal.Entity
{
    public class UploadEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string CreatedDateTime { get; set; }

        public string FileUrl { get; set; }

        public string FileType { get; set; }

       public string FileName { get; set; }
    }
}
