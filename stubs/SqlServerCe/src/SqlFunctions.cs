// Stands in for the SQL CE built-in functions CHARINDEX and REVERSE, which the SQL generated for
// Entity Framework's StartsWith/Contains/IndexOf/EndsWith uses and which libsqlite3 lacks.
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlFunctions
    {
        internal static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(CharIndex));
            SqliteFunction.RegisterFunction(typeof(Reverse));
        }

        /// <summary>CHARINDEX(find, text[, start]): 1-based position of find in text from start, 0 if absent;
        /// compares ignoring case like SQL CE's default collation.</summary>
        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args.Length < 2 || args.Take(2).Any(a => a == null || a is DBNull))
                    return DBNull.Value;
                string find = Convert.ToString(args[0]), text = Convert.ToString(args[1]);
                int start = args.Length > 2 ? Math.Max(Convert.ToInt32(args[2]) - 1, 0) : 0;
                if (find.Length == 0 || start >= text.Length)
                    return 0;
                return text.IndexOf(find, start, StringComparison.OrdinalIgnoreCase) + 1;
            }
        }

        /// <summary>REVERSE(text): the characters of text in reverse order.</summary>
        [SqliteFunction(Name = "REVERSE", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Reverse : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                    return DBNull.Value;
                var chars = Convert.ToString(args[0]).ToCharArray();
                Array.Reverse(chars);
                return new string(chars);
            }
        }
    }
}
