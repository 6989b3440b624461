/*
 * A seizure store. The constructor takes a platform connection and ensures the table exists; the
 * methods then list all rows, fetch one by id, insert, or delete by primary key.
 */
using System.Collections.Generic;
using System.Linq;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
namespace EpilespyHelpApplication.Dal
{

    public class SeizuresDb
    {
        private readonly SQLite.Net.SQLiteConnection _sqlconnection;

        public SeizuresDb()
        {
            _sqlconnection = DependencyService.Get<ISqLite>().GetConnection();
            _sqlconnection.CreateTable<SeizuresDetailEntity>();
        }

        public IEnumerable<SeizuresDetailEntity> GetSeizures()
        {

            return (_sqlconnection.Table<SeizuresDetailEntity>().Select(t => t).ToList());

        }

        public SeizuresDetailEntity GetSeizure(int id)
        {
            // Returns null when no seizure has that id.
            return _sqlconnection.Table<SeizuresDetailEntity>().FirstOrDefault(t => t.Id == id);
        }

        public void DeleteSeizure(int id)
        {
            // Deletes by primary key; an unknown id removes nothing.
            _sqlconnection.Delete<SeizuresDetailEntity>(id);
        }

        

        public void AddSeizure(SeizuresDetailEntity seizure)
        {
            _sqlconnection.Insert(seizure);
        }
    }
}
