/*
 * An upload store. The constructor takes a platform connection and ensures the table exists; the
 * methods then list, fetch, insert, update or delete upload rows by primary key.
 */
using System.Collections.Generic;
using System.Linq;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
namespace EpilespyHelpApplication.Dal
{

    public class UploadDb
    {
        private readonly SQLite.Net.SQLiteConnection _sqlconnection;

        public UploadDb()
        {
            _sqlconnection = DependencyService.Get<ISqLite>().GetConnection();
            _sqlconnection.CreateTable<UploadEntity>();
        }

        public IEnumerable<UploadEntity> GetUploadedFiles()
        {

            return (_sqlconnection.Table<UploadEntity>().Select(t => t).ToList());

        }
        public UploadEntity GetUpload(int id)
        {
            // Returns null when no upload has that id.
            return _sqlconnection.Table<UploadEntity>().FirstOrDefault(t => t.Id == id);
        }

        public void DeleteUpload(int id)
        {
            _sqlconnection.Delete<UploadEntity>(id);
        }

        public int UpdateDetails(UploadEntity upload)
        {
            // Returns the number of rows changed, which is 0 when no row has the upload's Id.
            return _sqlconnection.Update(upload);
        }

        public void AddUpload(UploadEntity upload)
        {
            _sqlconnection.Insert(upload);
        }
    }
}
