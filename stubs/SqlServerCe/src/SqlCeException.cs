// Stands in for System.Data.SqlServerCe.SqlCeException (SQL Server Compact 4.0).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message)
        {
        }
    }
}
