// Stand-in for SQLite.Net-PCL and SQLite.Net.Platform.XamarinAndroid (not served): the members that the app
// calls, over Microsoft.Data.Sqlite. A table is named after its class and holds a column for each public
// property; every value goes in as a parameter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }
}

namespace SQLite.Net.Interop
{
    public enum CreateFlags
    {
        None
    }

    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : ISQLitePlatform
    {
    }
}

namespace SQLite.Net
{
    public class SQLiteConnection : IDisposable
    {
        private readonly SqliteConnection _connection;

        /// <summary>
        /// The platform and storeDateTimeAsTicks are ignored. A DateTime property gets a TEXT
        /// column here, whereas SQLite.Net stores it as ticks by default.
        /// </summary>
        public SQLiteConnection(ISQLitePlatform platform, string databasePath, bool storeDateTimeAsTicks = true)
        {
            _connection = new SqliteConnection("Data Source=" + databasePath);
            _connection.Open();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        public int CreateTable<T>(CreateFlags createFlags = CreateFlags.None)
        {
            var columns = Columns(typeof(T)).Select(p => "\"" + p.Name + "\" " + ColumnType(p.PropertyType) +
                (IsKey(p) ? " PRIMARY KEY" : "") + (p.IsDefined(typeof(AutoIncrementAttribute)) ? " AUTOINCREMENT" : ""));
            // IF NOT EXISTS leaves an existing table as it is, so a property added to the class
            // later gets no column; SQLite.Net's CreateTable adds the missing columns.
            return CreateCommand("CREATE TABLE IF NOT EXISTS \"" + typeof(T).Name + "\" (" + string.Join(", ", columns) + ")").ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the rows when enumerated, so each enumeration sees the table as it is then.
        /// </summary>
        public IEnumerable<T> Table<T>() where T : new()
        {
            var columns = Columns(typeof(T)).ToList();
            // Here Table is a plain enumerable that Find filters in memory; SQLite.Net returns a
            // TableQuery that turns Where and Find into SQL.
            using (var reader = CreateCommand("SELECT * FROM \"" + typeof(T).Name + "\"").Command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new T();
                    foreach (var column in columns)
                    {
                        var value = reader[column.Name];
                        column.SetValue(row, value is DBNull ? null : Convert.ChangeType(value, column.PropertyType));
                    }
                    yield return row;
                }
            }
        }

        public T Find<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            return Table<T>().FirstOrDefault(predicate.Compile());
        }

        /// <summary>
        /// Leaves out an AutoIncrement key and sets it on the object from the new row.
        /// </summary>
        public int Insert(object obj)
        {
            var columns = Columns(obj.GetType()).Where(p => !p.IsDefined(typeof(AutoIncrementAttribute))).ToList();
            var sql = "INSERT INTO \"" + obj.GetType().Name + "\" (" + string.Join(", ", columns.Select(p => "\"" + p.Name + "\"")) +
                      ") VALUES (" + string.Join(", ", columns.Select(p => "?")) + ")";
            var count = CreateCommand(sql, columns.Select(p => p.GetValue(obj)).ToArray()).ExecuteNonQuery();
            var autoKey = Columns(obj.GetType()).FirstOrDefault(p => p.IsDefined(typeof(AutoIncrementAttribute)));
            if (autoKey != null)
            {
                autoKey.SetValue(obj, Convert.ChangeType(CreateCommand("SELECT last_insert_rowid()").ExecuteScalar<long>(), autoKey.PropertyType));
            }
            return count;
        }

        /// <summary>
        /// Matches on the primary key; returns the number of rows changed.
        /// </summary>
        public int Update(object obj)
        {
            // For a class with no [PrimaryKey], First throws InvalidOperationException here;
            // SQLite.Net throws NotSupportedException.
            var key = Columns(obj.GetType()).First(IsKey);
            var columns = Columns(obj.GetType()).Where(p => p != key).ToList();
            var sql = "UPDATE \"" + obj.GetType().Name + "\" SET " + string.Join(", ", columns.Select(p => "\"" + p.Name + "\" = ?")) +
                      " WHERE \"" + key.Name + "\" = ?";
            return CreateCommand(sql, columns.Select(p => p.GetValue(obj)).Concat(new[] { key.GetValue(obj) }).ToArray()).ExecuteNonQuery();
        }

        public int Delete<T>(object primaryKey)
        {
            var key = Columns(typeof(T)).First(IsKey);
            return CreateCommand("DELETE FROM \"" + typeof(T).Name + "\" WHERE \"" + key.Name + "\" = ?", primaryKey).ExecuteNonQuery();
        }

        /// <summary>
        /// Each ? in the text takes the next of the arguments.
        /// </summary>
        public SQLiteCommand CreateCommand(string cmdText, params object[] args)
        {
            var command = _connection.CreateCommand();
            var text = new StringBuilder();
            var index = 0;
            foreach (var c in cmdText)
            {
                if (c == '?')
                {
                    command.Parameters.AddWithValue("@p" + index, args[index] ?? DBNull.Value);
                    text.Append("@p" + index++);
                }
                else
                {
                    text.Append(c);
                }
            }
            command.CommandText = text.ToString();
            return new SQLiteCommand(command);
        }

        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => p.CanRead && p.CanWrite);
        }

        private static bool IsKey(PropertyInfo property)
        {
            return property.IsDefined(typeof(PrimaryKeyAttribute));
        }

        private static string ColumnType(Type type)
        {
            return type == typeof(int) || type == typeof(long) || type == typeof(bool) ? "INTEGER" : type == typeof(double) ? "REAL" : "TEXT";
        }
    }

    public class SQLiteCommand
    {
        internal SQLiteCommand(SqliteCommand command)
        {
            Command = command;
        }

        internal SqliteCommand Command { get; private set; }

        internal int ExecuteNonQuery()
        {
            return Command.ExecuteNonQuery();
        }

        public T ExecuteScalar<T>()
        {
            return (T)Convert.ChangeType(Command.ExecuteScalar(), typeof(T));
        }
    }
}
