/*
 * Stores appointment records in a local SQLite table through a connection supplied by the
 * platform's ISqLite implementation. The constructor must run first: it opens the connection and
 * ensures the table exists, and the read, update, insert and delete methods all work on that
 * shared connection.
 */
using System.Collections.Generic;
using System.Linq;
using SQLite.Net;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
namespace EpilespyHelpApplication.Dal
{
    public class AppointmentDB
    {
        private SQLiteConnection _sqlconnection;

        public AppointmentDB()
        {
            // The connection comes from the per-platform ISqLite service resolved through the
            // Xamarin.Forms DependencyService.
            _sqlconnection = DependencyService.Get<ISqLite>().GetConnection();
            _sqlconnection.CreateTable<AppointmentEntity>();
        }

        public IEnumerable<AppointmentEntity> GetAppointments()
        {
            // ToList runs the query at once, so callers get a materialised list rather than a lazy
            // query.
            return (from t in _sqlconnection.Table<AppointmentEntity>() select t).ToList();
        }

        public AppointmentEntity GetAppointment(int id)
        {
            // Yields null when no row has this id.
            return _sqlconnection.Table<AppointmentEntity>().FirstOrDefault(t => t.Id == id);
        }

        public void DeleteAppointment(int id)
        {
            _sqlconnection.Delete<AppointmentEntity>(id);
        }
        public int UpdateAppointment(AppointmentEntity appointment)
        {
           // Returns the count reported by SQLite.Net's Update.
           return _sqlconnection.Update(appointment);
        }
        public void AddAppointment(AppointmentEntity appointment)
        {
            _sqlconnection.Insert(appointment);
        }
    }


}
