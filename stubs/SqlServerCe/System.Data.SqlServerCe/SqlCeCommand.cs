// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a command, wrapping a SQLiteCommand;
// its T-SQL text is turned into SQLite's dialect when it runs (SqlCeDialect).
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SQLiteCommand _inner = new SQLiteCommand();
        private SqlCeConnection _connection;
        private SqlCeTransaction _transaction;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return _inner.CommandTimeout; }
            set { _inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _inner.CommandType; }
            set { _inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _inner.UpdatedRowSource; }
            set { _inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (SqlCeConnection) value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set
            {
                _transaction = (SqlCeTransaction) value;
                _inner.Transaction = _transaction == null ? null : _transaction.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _inner.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        /// <summary>
        /// Prepare does nothing here, unlike SQL CE's command, which compiles the statement on the
        /// data source; here each run translates the text anew.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override int ExecuteNonQuery()
        {
            return Ausfuehren(() => _inner.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Ausfuehren(() => new SqlCeDataReader(_inner.ExecuteReader(behavior)));
        }

        private T Ausfuehren<T>(Func<T> ausfuehren)
        {
            _inner.CommandText = SqlCeDialect.ToSqlite(CommandText);
            try
            {
                return ausfuehren();
            }
            catch (SQLiteException e)
            {
                // SQL CE reports its own error text; here the SqlCeException carries SQLite's
                // message with the translated SQL appended in brackets.
                throw new SqlCeException(e.Message + " [ " + _inner.CommandText + " ]", e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
