// Stands in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 4.0): the database is a
// SQLite file opened through Mono's Mono.Data.Sqlite. Only the Data Source of a SQL CE connection
// string is used: SQL CE's other keys have no SQLite meaning, and a Password would make
// Mono.Data.Sqlite call sqlite3_key, which Debian's libsqlite3 lacks.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        static SqlCeConnection()
        {
            SqlFunctions.Register();
        }

        private string _connectionString = string.Empty;

        internal SqliteConnection Inner { get; } = new SqliteConnection();

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The "Data Source" (file path) of a SQL CE connection string.</summary>
        internal static string DataSourceOf(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return builder.TryGetValue("Data Source", out var path) ? (string) path : null;
        }

        public override string ConnectionString
        {
            get => _connectionString;
            set
            {
                _connectionString = value ?? string.Empty;
                // SQL CE opens only an existing file; SqlCeEngine.CreateDatabase makes a new one.
                var sqlite = new DbConnectionStringBuilder { ["Data Source"] = DataSourceOf(_connectionString) ?? string.Empty, ["FailIfMissing"] = "True" };
                Inner.ConnectionString = sqlite.ConnectionString;
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => DataSourceOf(_connectionString);
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };

        protected override DbProviderFactory DbProviderFactory => SqlCeProviderFactory.Instance;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
