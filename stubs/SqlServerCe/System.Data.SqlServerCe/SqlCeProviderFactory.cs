// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the ADO.NET provider factory,
// registered as invariant System.Data.SqlServerCe.4.0; it also hands out the EF6 provider services.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SQLiteParameter();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == null || serviceType.FullName != "System.Data.Entity.Core.Common.DbProviderServices")
                return null;
            var services = Type.GetType("System.Data.Entity.SqlServerCompact.SqlCeProviderServices, EntityFramework.SqlServerCompact", false);
            return services == null ? null : services.GetField("Instance").GetValue(null);
        }
    }
}
