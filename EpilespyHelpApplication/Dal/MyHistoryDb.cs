/*
 * A history store. The constructor takes a platform connection and ensures the table exists; the
 * methods then read all rows, insert a row, or delete one by primary key.
 */
using System.Collections.Generic;
using System.Linq;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
namespace EpilespyHelpApplication.Dal
{

    public class MyHistoryDb
    {
        private readonly SQLite.Net.SQLiteConnection _sqlconnection;

        public MyHistoryDb()
        {
            _sqlconnection = DependencyService.Get<ISqLite>().GetConnection();
            _sqlconnection.CreateTable<MyHistoryDetailEntity>();
        }

        public List<MyHistoryDetailEntity> GetHistories()
        {

            // Rows come back in whatever order SQLite returns them, with no sort applied.
            return (_sqlconnection.Table<MyHistoryDetailEntity>().Select(t => t).ToList());

        }

        public void DeleteHistory(int id)
        {
            _sqlconnection.Delete<MyHistoryDetailEntity>(id);
        }

     

        public void AddHistory(MyHistoryDetailEntity history)
        {
            _sqlconnection.Insert(history);
        }
    }
}
