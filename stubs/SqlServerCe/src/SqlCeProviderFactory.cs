// Stands in for System.Data.SqlServerCe.SqlCeProviderFactory, the ADO.NET provider registered under
// the invariant name System.Data.SqlServerCe.4.0, through which Entity Framework 4 reaches the
// database (SqlCeConnection/SqlCeCommand over a SQLite file) and its DbProviderServices.
using System.Data.Common;
using System.Reflection;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        /// <summary>
        /// Entity Framework takes the factory (DbProviderFactories.GetFactory) before it loads a model,
        /// so the schema resources the model loading asks for are served from here on.
        /// </summary>
        static SqlCeProviderFactory()
        {
            AppDomain.CurrentDomain.ResourceResolve += ResolveEdmSchema;
        }

        /// <summary>
        /// Mono's System.Data.Entity lacks the EDM schema files (System.Data.Resources.*.xsd) that it
        /// validates csdl/ssdl/msl with; EntityFramework.dll (6.4.4) holds the same files under the same names.
        /// </summary>
        private static Assembly ResolveEdmSchema(object sender, ResolveEventArgs args)
        {
            if (args.Name == null || !args.Name.StartsWith("System.Data.Resources.") || !args.Name.EndsWith(".xsd"))
                return null;
            var entityFramework = Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
            return entityFramework.GetManifestResourceInfo(args.Name) != null ? entityFramework : null;
        }

        public override DbConnection CreateConnection() => new SqlCeConnection();
        public override DbCommand CreateCommand() => new SqlCeCommand();
        public override DbParameter CreateParameter() => new SqliteParameter();

        object IServiceProvider.GetService(Type serviceType) =>
            serviceType == typeof(DbProviderServices) ? SqlCeProviderServices.Instance : null;
    }
}
