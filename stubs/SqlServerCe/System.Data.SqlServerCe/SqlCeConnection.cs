// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a connection to one database file,
// wrapping a SQLiteConnection. SQL CE keywords SQLite does not know (Password, Max Database Size, ...) are accepted and ignored.
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SQLiteConnection _inner = new SQLiteConnection();
        private string _connectionString = string.Empty;

        public SqlCeConnection()
        {
            _inner.StateChange += (s, e) => OnStateChange(e);
        }

        public SqlCeConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        internal SQLiteConnection Inner
        {
            get { return _inner; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? string.Empty;
                _inner.ConnectionString = new SQLiteConnectionStringBuilder { DataSource = DataSource }.ConnectionString;
            }
        }

        /// <summary>Der Pfad der Datenbankdatei (wie bei SQL CE).</summary>
        public override string Database
        {
            get { return DataSource; }
        }

        public override string DataSource
        {
            get { return DateiPfad(_connectionString); }
        }

        public override string ServerVersion
        {
            // A fixed version string in this stub, whereas SQL Server Compact reports the version
            // of the engine it has loaded.
            get { return "4.0.8876.1"; }
        }

        public override ConnectionState State
        {
            get { return _inner.State; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return SqlCeProviderFactory.Instance; }
        }

        public override void Open()
        {
            if (!File.Exists(DataSource))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + DataSource + " ]", null);
            try
            {
                _inner.Open();
            }
            catch (SQLiteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
            SqlCeFunktionen.Binden(_inner);
        }

        public override void Close()
        {
            _inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // RepeatableRead and every level other than Serializable and ReadCommitted reach
            // SQLite as Unspecified in this stub, whereas SQL Server Compact supports
            // RepeatableRead as a level of its own.
            if (isolationLevel != IsolationLevel.Serializable && isolationLevel != IsolationLevel.ReadCommitted)
                isolationLevel = IsolationLevel.Unspecified;
            return new SqlCeTransaction(this, _inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Pfad der Datei aus einer SQL-CE-Verbindungszeichenfolge, |DataDirectory| aufgelöst.</summary>
        internal static string DateiPfad(string connectionString)
        {
            var pfad = new SqlCeConnectionStringBuilder(connectionString).DataSource ?? string.Empty;
            const string dataDirectory = "|DataDirectory|";
            if (pfad.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase))
            {
                var verzeichnis = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                pfad = Path.Combine(verzeichnis, pfad.Substring(dataDirectory.Length).TrimStart('\\', '/'));
            }
            return pfad;
        }
    }
}
