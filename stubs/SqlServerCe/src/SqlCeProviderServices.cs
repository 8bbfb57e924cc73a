// Stands in for SQL Server Compact 4.0's Entity Framework 4 provider services: the provider manifest
// and the SQL generation are System.Data.SQLite.Linq's (manifest options DateTimeFormat=ISO8601;
// BinaryGUID=True, which match Mono.Data.Sqlite's storage); the generated text and parameters are
// copied into a SqlCeCommand. No System.Data.SQLite connection is ever made (no native library).
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;

namespace System.Data.SqlServerCe
{
    internal sealed class SqlCeProviderServices : DbProviderServices
    {
        internal static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        private static readonly DbProviderServices Sqlite = (DbProviderServices)
            ((IServiceProvider) System.Data.SQLite.Linq.SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

        private static readonly Lazy<DbProviderManifest> Manifest =
            new Lazy<DbProviderManifest>(() => Sqlite.GetProviderManifest("DateTimeFormat=ISO8601;BinaryGUID=True"));

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Manifest.Value;

        protected override string GetDbProviderManifestToken(DbConnection connection) => "4.0";

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            new CommandDefinition(Sqlite.CreateCommandDefinition(providerManifest, commandTree), ResultColumnTypes(commandTree));

        /// <summary>The CLR types of a query's result columns, in column order (null for other commands).</summary>
        private static Type[] ResultColumnTypes(DbCommandTree commandTree)
        {
            var query = commandTree as DbQueryCommandTree;
            var collection = query?.Query.ResultType.EdmType as CollectionType;
            var row = collection?.TypeUsage.EdmType as RowType;
            return row?.Properties.Select(p => (p.TypeUsage.EdmType as PrimitiveType)?.ClrEquivalentType).ToArray();
        }

        private sealed class CommandDefinition : DbCommandDefinition
        {
            private readonly DbCommandDefinition _sqlite;
            private readonly Type[] _resultColumnTypes;

            internal CommandDefinition(DbCommandDefinition sqlite, Type[] resultColumnTypes)
            {
                _sqlite = sqlite;
                _resultColumnTypes = resultColumnTypes;
            }

            public override DbCommand CreateCommand()
            {
                var generated = _sqlite.CreateCommand();
                var command = new SqlCeCommand(generated.CommandText) { CommandType = generated.CommandType, ResultColumnTypes = _resultColumnTypes };
                foreach (DbParameter source in generated.Parameters)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = source.ParameterName;
                    parameter.DbType = source.DbType;
                    parameter.Direction = source.Direction;
                    parameter.Size = source.Size;
                    parameter.Value = source.Value;
                    command.Parameters.Add(parameter);
                }
                return command;
            }
        }
    }
}
