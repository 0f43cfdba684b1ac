// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: how SqlCeEngine.Repair treats damaged rows.
namespace System.Data.SqlServerCe
{
    public enum RepairOption
    {
        /// <summary>
        /// Only this member exists here; the real enum also has DeleteCorruptedRows and other
        /// options.
        /// </summary>
        RecoverCorruptedRows = 1
    }
}
