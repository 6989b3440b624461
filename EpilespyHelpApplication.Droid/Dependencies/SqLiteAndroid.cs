/*
 * Supplies ISqLite on Android through the Forms DependencyService. Each call opens a new
 * SQLiteConnection to one fixed database file in the app's personal folder, with DateTime values
 * stored as ticks.
 */
using SQLite.Net;
using Xamarin.Forms;
using System.IO;
using EpilespyHelpApplication.Dal;
using SQLite.Net.Platform.XamarinAndroid;

[assembly: Dependency(typeof(EpilespyHelpApplication.Droid.Dependencies.SqLiteAndroid))]

namespace EpilespyHelpApplication.Droid.Dependencies {
	public class SqLiteAndroid : ISqLite {
		public SQLiteConnection GetConnection () {
			var sqliteFilename = "MedicalDbSQLiteV5.db3";
			string documentsPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal); // Documents folder
			var path = Path.Combine(documentsPath, sqliteFilename);
            return new SQLiteConnection(new SQLitePlatformAndroid(), path , storeDateTimeAsTicks: true);
		}
	}
}
