// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: maintenance of a database file
// (create, shrink, compact, repair) on SQLite's VACUUM, VACUUM INTO and PRAGMA integrity_check.
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString)
        {
            _connectionString = connectionString;
        }

        private string Pfad
        {
            get { return SqlCeConnection.DateiPfad(_connectionString); }
        }

        public void CreateDatabase()
        {
            if (File.Exists(Pfad))
                throw new SqlCeException("File already exists. Try using a different database name. [ File name = " + Pfad + " ]", null);
            SQLiteConnection.CreateFile(Pfad);
        }

        public void Shrink()
        {
            Ausfuehren("VACUUM");
        }

        /// <summary>Komprimiert in eine neue Datei; ohne andere Zieldatei an Ort und Stelle (ein Kennwort wird nicht gesetzt).</summary>
        public void Compact(string destConnectionString)
        {
            var ziel = string.IsNullOrEmpty(destConnectionString) ? null : SqlCeConnection.DateiPfad(destConnectionString);
            if (string.IsNullOrEmpty(ziel) || SelbeDatei(ziel))
                Ausfuehren("VACUUM");
            else
                Ausfuehren("VACUUM INTO '" + ziel.Replace("'", "''") + "'");
        }

        /// <summary>Prüft die Datei; ist sie beschädigt, werden die lesbaren Zeilen in eine neue Datei übernommen.</summary>
        public void Repair(string connectionString, RepairOption options)
        {
            if (Ausfuehren("PRAGMA integrity_check") == "ok")
                return;
            var neu = Pfad + ".repair";
            File.Delete(neu);
            Ausfuehren("VACUUM INTO '" + neu.Replace("'", "''") + "'");
            File.Copy(neu, Pfad, true);
            File.Delete(neu);
        }

        private bool SelbeDatei(string pfad)
        {
            return string.Equals(Path.GetFullPath(pfad), Path.GetFullPath(Pfad), StringComparison.Ordinal);
        }

        private string Ausfuehren(string sql)
        {
            using (var connection = new SqlCeConnection(_connectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        public void Dispose()
        {
        }
    }
}
