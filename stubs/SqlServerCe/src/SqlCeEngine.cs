// Stands in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact 4.0): creates the database
// file, an empty SQLite file.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            string path = SqlCeConnection.DataSourceOf(_connectionString);
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists: " + path);
            SqliteConnection.CreateFile(path);
        }

        public void Dispose()
        {
        }
    }
}
