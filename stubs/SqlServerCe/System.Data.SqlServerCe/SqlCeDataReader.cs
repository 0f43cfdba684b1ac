// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a reader over SQLite's that hands out
// the CLR types SQL CE would (SQLite keeps dates as text, decimals as text or real, and every integer as Int64).
using System.Collections;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SQLiteDataReader _inner;

        internal SqlCeDataReader(SQLiteDataReader inner)
        {
            _inner = inner;
        }

        public override int FieldCount { get { return _inner.FieldCount; } }
        public override bool HasRows { get { return _inner.HasRows; } }
        public override bool IsClosed { get { return _inner.IsClosed; } }
        public override int RecordsAffected { get { return _inner.RecordsAffected; } }
        public override int Depth { get { return _inner.Depth; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return _inner.Read(); }
        public override bool NextResult() { return _inner.NextResult(); }
        public override void Close() { _inner.Close(); }
        public override string GetName(int ordinal) { return _inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return _inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return _inner.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return _inner.IsDBNull(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>Ganzzahlen kommen wie bei SQL CE als Int32, solange die Spalte nicht bigint ist.</summary>
        public override object GetValue(int ordinal)
        {
            var wert = _inner.GetValue(ordinal);
            if (wert is long && (long) wert >= int.MinValue && (long) wert <= int.MaxValue
                && (GetDataTypeName(ordinal) ?? string.Empty).IndexOf("bigint", StringComparison.OrdinalIgnoreCase) < 0)
                return (int) (long) wert;
            return wert;
        }

        public override int GetValues(object[] values)
        {
            var n = Math.Min(values.Length, FieldCount);
            for (var i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        /// <summary>
        /// These getters convert with Convert and the invariant culture, so they accept any
        /// convertible stored value, such as an Int64 or a numeric string, and GetDecimal,
        /// GetDateTime and GetGuid below also read text; SQL CE's reader does no conversion and
        /// throws InvalidCastException when the stored type does not match.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override char GetChar(int ordinal) { return Convert.ToChar(Roh(ordinal), CultureInfo.InvariantCulture); }
        public override string GetString(int ordinal) { return Convert.ToString(Roh(ordinal), CultureInfo.InvariantCulture); }

        public override decimal GetDecimal(int ordinal)
        {
            var wert = Roh(ordinal);
            return wert is string ? decimal.Parse((string) wert, NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(wert, CultureInfo.InvariantCulture);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return SqlCeFunktionen.Datum(Roh(ordinal));
        }

        public override Guid GetGuid(int ordinal)
        {
            var wert = Roh(ordinal);
            return wert is byte[] ? new Guid((byte[]) wert) : wert is Guid ? (Guid) wert : new Guid(Convert.ToString(wert, CultureInfo.InvariantCulture));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        private object Roh(int ordinal)
        {
            return _inner.GetValue(ordinal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
