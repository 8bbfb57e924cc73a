// Stands in for the typed results of SQL Server Compact's reader: SQLite reports a column's declared
// type only where the column is a plain table column. Where Entity Framework's SQL computes a column
// (the NULL placeholders of a UNION ALL, CASE, CAST), Mono.Data.Sqlite returns the stored value as it
// is (a Guid as its 16-byte blob, a DateTime as text, a bool as a long). This reader hands each value
// on as the type the query's result column has.
using System.Collections;
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    internal sealed class SqlCeDataReader : DbDataReader
    {
        private readonly DbDataReader _inner;
        private readonly Type[] _columnTypes;

        internal SqlCeDataReader(DbDataReader inner, Type[] columnTypes)
        {
            _inner = inner;
            _columnTypes = columnTypes;
        }

        /// <summary>
        /// The whole array is null unless it was set, as SqlCeProviderServices does for queries,
        /// and an entry is null for a non-primitive column. Such columns come back as
        /// Mono.Data.Sqlite returns them (a bool as a long), where SQL Server Compact's reader
        /// gives every column as its declared type.
        /// </summary>
        private Type ColumnType(int ordinal) =>
            _columnTypes != null && ordinal < _columnTypes.Length && _columnTypes[ordinal] != null ? _columnTypes[ordinal] : null;

        public override object GetValue(int ordinal)
        {
            object value = _inner.GetValue(ordinal);
            Type type = ColumnType(ordinal);
            if (type == null || value == null || value is DBNull || type.IsInstanceOfType(value))
                return value;
            if (type == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (type == typeof(DateTime) && value is string text)
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override Type GetFieldType(int ordinal) => ColumnType(ordinal) ?? _inner.GetFieldType(ordinal);
        public override bool GetBoolean(int ordinal) => (bool) GetValue(ordinal);
        public override byte GetByte(int ordinal) => (byte) GetValue(ordinal);
        public override char GetChar(int ordinal) => (char) GetValue(ordinal);
        public override DateTime GetDateTime(int ordinal) => (DateTime) GetValue(ordinal);
        public override decimal GetDecimal(int ordinal) => (decimal) GetValue(ordinal);
        public override double GetDouble(int ordinal) => (double) GetValue(ordinal);
        public override float GetFloat(int ordinal) => (float) GetValue(ordinal);
        public override Guid GetGuid(int ordinal) => (Guid) GetValue(ordinal);
        public override short GetInt16(int ordinal) => (short) GetValue(ordinal);
        public override int GetInt32(int ordinal) => (int) GetValue(ordinal);
        public override long GetInt64(int ordinal) => (long) GetValue(ordinal);
        public override string GetString(int ordinal) => (string) GetValue(ordinal);
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) =>
            _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) =>
            _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => _inner.GetDataTypeName(ordinal);
        public override string GetName(int ordinal) => _inner.GetName(ordinal);
        public override int GetOrdinal(string name) => _inner.GetOrdinal(name);
        public override DataTable GetSchemaTable() => _inner.GetSchemaTable();
        public override bool IsDBNull(int ordinal) => _inner.IsDBNull(ordinal);
        public override int FieldCount => _inner.FieldCount;
        public override bool HasRows => _inner.HasRows;
        public override bool IsClosed => _inner.IsClosed;
        public override int RecordsAffected => _inner.RecordsAffected;
        public override int Depth => _inner.Depth;
        public override bool NextResult() => _inner.NextResult();
        public override bool Read() => _inner.Read();
        public override void Close() => _inner.Close();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this, false);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
