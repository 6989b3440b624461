/*
 * Each instance opens its own platform connection and makes sure the log table exists. It then
 * appends timestamped messages and returns all entries newest first.
 */
using System.Collections.Generic;
using System.Linq;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
namespace EpilespyHelpApplication.Dal
{

    public class LogDb
    {
        private readonly SQLite.Net.SQLiteConnection _sqlconnection;

        public LogDb() 
        {
            _sqlconnection = DependencyService.Get<ISqLite>().GetConnection();
            _sqlconnection.CreateTable<LogEntryEntity>();
        }

        public List<LogEntryEntity> GetAllLogEntries()
        {
            // Loads every row into memory, then sorts by stored ticks in descending order: an
            // entry at tick 200 comes before one at tick 100.
            return _sqlconnection
              .Table<LogEntryEntity>()
              .Select(t => t)
              .ToList()
              .OrderByDescending(x => x.DateTime).ToList();
        }


        public void AddLogEntry(string message)
        {
            _sqlconnection.Insert(new LogEntryEntity()
            {
                LogMessage = message,
                DateTime = System.DateTime.Now.Ticks
            });
        }
    }
}
