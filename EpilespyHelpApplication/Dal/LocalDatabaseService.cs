/*
 * Holds one shared SQLite connection for the single-row tables: personal details, language and
 * phone number. Initialize must run first. It fetches the platform connection once, creates any
 * missing tables and seeds row Id 1 in each. The Save methods then update that row and the Get
 * methods read it back, so both depend on the seeding and on the static connection being set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using EpilespyHelpApplication.Dal.Entity;
using EpilespyHelpApplication.Helpers;
using SQLite.Net;
using SQLite.Net.Interop;

using Xamarin.Forms;

namespace EpilespyHelpApplication.Dal
{
    public static class LocalDatabaseService
    {
        /// <summary>
        /// Initialize sets this once and every method here shares it; while it is still null, the
        /// other methods throw.
        /// </summary>
        static SQLiteConnection _sqlLiteConnection;


        public static void Initialize()
        {
            LoggingManager.Enter(nameof(Initialize));


            try
            {
                // Setup runs only while the field is null, so repeated calls reuse the connection.
                // Any exception is logged and swallowed, and because the field is assigned before
                // SetupDatabase, a failure during setup is not retried later.
                if (_sqlLiteConnection == null)
                {
                    LoggingManager.Info("Creating a new connection.");

                    _sqlLiteConnection = DependencyService.Get<ISqLite>().GetConnection();

                    SetupDatabase();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Error(ex);
            }
            LoggingManager.Exit(nameof(Initialize));
        }

      


        /// <summary>
        /// Update matches on the primary key, so the entity must carry an existing Id, normally the
        /// 1 seeded in SetupDatabase; with no matching row nothing is written.
        /// </summary>
        public static async Task SavePersonalDetails(PersonalDetailEntity personalDetailEntity)
        {
            
            
            _sqlLiteConnection.Update(personalDetailEntity);
        }

        static void SetupDatabase()
        {
            EnsureTableExist<PersonalDetailEntity>();
            EnsureTableExist<LanguageEntity>();
            EnsureTableExist<PhoneNumberEntity>();


     
            // Seeding Id 1 gives the Update calls and the Id == 1 lookups a row to work on, and
            // the existence checks keep a restart from inserting a duplicate key.
            if (_sqlLiteConnection.Find<PersonalDetailEntity>(x => x.Id == 1) == null)
            {
                _sqlLiteConnection.Insert(new PersonalDetailEntity { Id = 1 });
            }

            if (_sqlLiteConnection.Find<LanguageEntity>(x => x.Id == 1) == null)
            {
                _sqlLiteConnection.Insert(new LanguageEntity { Id = 1 });
            }
            if (_sqlLiteConnection.Find<PhoneNumberEntity>(x => x.Id == 1) == null)
            {
                _sqlLiteConnection.Insert(new PhoneNumberEntity { Id = 1 });
            }
        }


        public static async Task SaveLanguage(LanguageEntity languageEntity)
        {

            _sqlLiteConnection.Update(languageEntity);
        }

        public static async Task SaveNumber(PhoneNumberEntity numberEntity)
        {

            _sqlLiteConnection.Update(numberEntity);
        }

        /// <summary>
        /// Looks up the table by class name, which matches SQLite.Net's default table naming for
        /// these attribute-free entity classes, and creates the table only when it is missing.
        /// </summary>
        static void EnsureTableExist<T>()
        {
            if (!TableExists(typeof(T).Name, _sqlLiteConnection))
            {
                LoggingManager.Debug("table does not exist. So creating one. " + typeof(T).Name);

                _sqlLiteConnection.CreateTable<T>(CreateFlags.None);

                LoggingManager.Debug("table does not exist. So created one. " + typeof(T).Name);
            }
            else
            {
                LoggingManager.Debug("Table already exist. So, not creating one. " + typeof(T).Name);
            }
        }

        static bool TableExists(String tableName, SQLiteConnection connection)
        {
            // Counts sqlite_master entries of type table with that name, passed as a bound
            // parameter; zero means absent and any other count means present.
            int records = connection.CreateCommand("SELECT COUNT(*) AS QtRecords FROM sqlite_master WHERE type = 'table' AND name = ?", tableName).ExecuteScalar<int>();
            if (records == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the seeded row, or null if it was never inserted.
        /// </summary>
        public static PersonalDetailEntity GetPersonalDetail()
        {
            return (_sqlLiteConnection.Table<PersonalDetailEntity>().FirstOrDefault(v => v.Id == 1));
        }
        public static PhoneNumberEntity GetPhoneNumber()
        {
            return (_sqlLiteConnection.Table<PhoneNumberEntity>().FirstOrDefault(v => v.Id == 1));
        }

        public static LanguageEntity GetLanguage()
        {
            return (_sqlLiteConnection.Table<LanguageEntity>()?.FirstOrDefault(v => v.Id == 1));
        }
    }

}
