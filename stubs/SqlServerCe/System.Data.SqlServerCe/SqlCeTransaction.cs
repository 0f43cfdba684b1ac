// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a transaction, wrapping SQLite's.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;

        internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        internal SQLiteTransaction Inner { get; private set; }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            // Database errors here come up as SQLite's own exceptions, whereas SQL Server Compact
            // raises SqlCeException.
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
