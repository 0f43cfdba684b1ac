/*
 * Maintenance helpers for a SQL Server Compact database file. Each method opens its own
 * Mini302Context through the default constructor, so the connection string carries the size limit
 * and password. Each one does nothing, or returns 0 or false, when the connection is not a
 * SqlCeConnection.
 */
using System.Data.SqlServerCe;
using System.IO;
using Pin.Mini302.Datenbank.Einstellungen;

namespace Pin.Mini302.Datenbank.Worker
{
    public class DatabaseFunctions
    {
        public double DatabaseSizeInMb()
        {
            using (var ctx = new Mini302Context())
            {
                if (!(ctx.Database.Connection is SqlCeConnection)) return 0;
                var cnn = (SqlCeConnection) ctx.Database.Connection;
                // For SqlCe, Database holds the path of the .sdf file, so the size measured is
                // that file's on disk.
                var fi = new FileInfo(cnn.Database);


                // Bytes divided by 1024 * 1024, so 524288000 bytes give 500.0.
                return fi.Length / (1024d * 1024d);
            }

        }

        public double DatabaseSizeInGb()
        {
            // Derived from the MB value, so a database that is not Compact also yields 0.
            return DatabaseSizeInMb() / 1024d;
        }

        public void ShrinkDatabase()
        {
            using (var ctx = new Mini302Context())
            {
                if (!(ctx.Database.Connection is SqlCeConnection)) return;
                var engine = new SqlCeEngine(ctx.Database.Connection.ConnectionString);
                engine.Shrink();

            }
        }

        public void RepairDatabase()
        {
            using (var ctx = new Mini302Context())
            {
                if (!(ctx.Database.Connection is SqlCeConnection)) return;
                var engine = new SqlCeEngine(ctx.Database.Connection.ConnectionString);
                // The engine repairs the database named by the same connection string, and
                // RecoverCorruptedRows has it try to keep corrupted rows rather than drop them.
                engine.Repair(ctx.Database.Connection.ConnectionString,RepairOption.RecoverCorruptedRows);

            }
        }

        public bool DatabaseIsSqlCe()
        {
            using (var ctx = new Mini302Context())
            {
                return ctx.Database.Connection is SqlCeConnection;
            }

        }

    }
}
