/*
 * A medicine list store. Each instance takes a platform connection and ensures the table exists
 * before any list, add, update or delete call runs.
 */
using System.Collections.Generic;
using System.Linq;
using EpilespyHelpApplication.Dal.Entity;
using Xamarin.Forms;
namespace EpilespyHelpApplication.Dal
{

    public class MedicineDb
    {
        private readonly SQLite.Net.SQLiteConnection _sqlconnection;

        public MedicineDb()
        {
            _sqlconnection = DependencyService.Get<ISqLite>().GetConnection();
            _sqlconnection.CreateTable<MedicineDetailsEntity>();
        }

        public IEnumerable<MedicineDetailsEntity> GetMedicines()
        {

            return (_sqlconnection.Table<MedicineDetailsEntity>().Select(t => t).ToList());

        }

        public void DeleteMedicine(int id)
        {
            // Deletes by primary key; an unknown id removes nothing.
            _sqlconnection.Delete<MedicineDetailsEntity>(id);
        }

        public int UpdateMedicine(MedicineDetailsEntity medicine)
        {
            // Returns the number of rows changed, which is 0 when no row has the medicine's Id.
            return _sqlconnection.Update(medicine);
        }

        public void AddMedicine(MedicineDetailsEntity medicine)
        {
            _sqlconnection.Insert(medicine);
        }
    }
}
