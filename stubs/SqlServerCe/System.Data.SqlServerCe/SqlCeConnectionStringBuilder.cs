// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: connection string of a database file.
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlCeConnectionStringBuilder()
        {
        }

        public SqlCeConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get { return Lesen("Data Source") ?? Lesen("DataSource"); }
            set { this["Data Source"] = value; }
        }

        public int MaxDatabaseSize
        {
            get { return Convert.ToInt32(Lesen("Max Database Size") ?? "256", CultureInfo.InvariantCulture); }
            set { this["Max Database Size"] = value; }
        }

        public bool Encrypt
        {
            get { return Convert.ToBoolean(Lesen("Encrypt") ?? "false", CultureInfo.InvariantCulture); }
            set { this["Encrypt"] = value; }
        }

        public string Password
        {
            get { return Lesen("Password"); }
            set { this["Password"] = value; }
        }

        private string Lesen(string key)
        {
            object value;
            return TryGetValue(key, out value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }
    }
}
