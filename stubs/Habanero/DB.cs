// Stand-in for the Habanero framework (namespace Habanero.DB): the SQLite connection, the database
// configuration, the settings table and the migrator. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Habanero.Base;
using Habanero.Base.Exceptions;
using Mono.Data.Sqlite;

namespace Habanero.DB
{
    public abstract class DatabaseConnection
    {
        public static DatabaseConnection CurrentConnection { get; set; }

        /// <summary>Runs SQL as it is given; returns the number of rows changed.</summary>
        public int ExecuteRawSql(string sql)
        {
            return ExecuteSql(sql, new List<object>());
        }

        /// <summary>The rows of a query as it is given.</summary>
        public DataTable LoadDataTable(string sql)
        {
            return LoadDataTable(sql, new List<object>());
        }

        /// <summary>Runs SQL whose values are in parameters @p0, @p1, ...</summary>
        public abstract int ExecuteSql(string sql, IList<object> parameters);

        public abstract DataTable LoadDataTable(string sql, IList<object> parameters);

        /// <summary>Runs an INSERT and returns the key of the new row.</summary>
        public abstract long ExecuteInsert(string sql, IList<object> parameters);
    }

    /// <summary>
    /// A SQLite database file. Each command opens its own connection, so worker threads may use it
    /// too; a locked database is waited for.
    /// </summary>
    public class DatabaseConnectionSQLite : DatabaseConnection
    {
        private readonly string connectionString;

        public DatabaseConnectionSQLite(string databaseFile)
        {
            connectionString = "Data Source=" + databaseFile + ";Version=3;Default Timeout=30";
        }

        public override int ExecuteSql(string sql, IList<object> parameters)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        public override DataTable LoadDataTable(string sql, IList<object> parameters)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(reader.GetName(i), typeof(object));
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    table.Rows.Add(row);
                }
                return table;
            }
        }

        public override long ExecuteInsert(string sql, IList<object> parameters)
        {
            using (SqliteConnection connection = Open())
            {
                using (SqliteCommand command = Command(connection, sql, parameters))
                    command.ExecuteNonQuery();
                using (SqliteCommand command = Command(connection, "SELECT last_insert_rowid()", new List<object>()))
                    return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        private SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, IList<object> parameters)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            for (int i = 0; i < parameters.Count; i++)
            {
                object value = parameters[i];
                if (value is bool) value = (bool)value ? 1 : 0;
                command.Parameters.Add(new SqliteParameter("@p" + i, value ?? DBNull.Value));
            }
            return command;
        }
    }

    /// <summary>The DatabaseConfig section of the application's configuration file.</summary>
    public class DatabaseConfig
    {
        public DatabaseConfig(string vendor, string database)
        {
            Vendor = vendor;
            Database = database;
        }

        public string Vendor { get; set; }
        public string Database { get; set; }

        /// <summary>Reads the section's vendor and database keys.</summary>
        public static DatabaseConfig ReadFromConfigFile()
        {
            IDictionary section = ConfigurationManager.GetSection("DatabaseConfig") as IDictionary;
            if (section == null)
                throw new HabaneroApplicationException("The DatabaseConfig section is missing from the configuration file");
            return new DatabaseConfig((string)section["vendor"], (string)section["database"]);
        }

        public DatabaseConnection GetDatabaseConnection()
        {
            // Only the SQLite vendor is accepted here, and any other vendor throws. This differs
            // from Habanero, whose DatabaseConfig also opens connections for other vendors such as
            // SQL Server and MySQL.
            if (!string.Equals(Vendor, "SQLite", StringComparison.OrdinalIgnoreCase))
                throw new HabaneroApplicationException("Database vendor " + Vendor + " is not supported");
            return new DatabaseConnectionSQLite(Database);
        }
    }

    /// <summary>Settings kept in the settings table of the current database.</summary>
    public class DatabaseSettings : ISettings
    {
        public string GetString(string settingName)
        {
            DataTable table = DatabaseConnection.CurrentConnection.LoadDataTable(
                "SELECT setting_value FROM settings WHERE setting_key = @p0", new List<object> { settingName });
            return table.Rows.Count == 0 ? null : Convert.ToString(table.Rows[0][0]);
        }

        public void SetString(string settingName, string settingValue)
        {
            DatabaseConnection.CurrentConnection.ExecuteSql(
                "INSERT OR REPLACE INTO settings (setting_key, setting_value) VALUES (@p0, @p1)",
                new List<object> { settingName, settingValue });
        }
    }

    /// <summary>Applies each numbered migration once, in order, and records the version reached.</summary>
    public class DBMigrator
    {
        private const string DatabaseVersionSetting = "DATABASE_VERSION";
        private readonly DatabaseConnection connection;
        private readonly SortedDictionary<int, string> migrations = new SortedDictionary<int, string>();
        private ISettings settings;

        public DBMigrator(DatabaseConnection connection)
        {
            this.connection = connection;
        }

        public void SetSettingsStorer(ISettings settingsStorer)
        {
            settings = settingsStorer;
        }

        public void AddMigration(int migrationNumber, string sql)
        {
            migrations[migrationNumber] = sql;
        }

        public void MigrateToLatestVersion()
        {
            int version = int.Parse(settings.GetString(DatabaseVersionSetting) ?? "0");
            foreach (KeyValuePair<int, string> migration in migrations.Where(m => m.Key > version))
            {
                connection.ExecuteRawSql(migration.Value);
                settings.SetString(DatabaseVersionSetting, migration.Key.ToString());
            }
        }
    }

    /// <summary>Marks that business objects are read and written through the database.</summary>
    public class DataAccessorDB
    {
    }
}
