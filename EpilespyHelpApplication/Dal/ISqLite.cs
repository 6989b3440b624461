/*
 * Gives the data layer an SQLite.Net connection through GetConnection.
 */
using SQLite.Net;

namespace EpilespyHelpApplication.Dal
{
    public interface ISqLite
    {
        SQLiteConnection GetConnection();
    }
}
