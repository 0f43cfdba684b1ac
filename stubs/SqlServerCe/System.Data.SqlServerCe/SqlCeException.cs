// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the error of the database engine.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
