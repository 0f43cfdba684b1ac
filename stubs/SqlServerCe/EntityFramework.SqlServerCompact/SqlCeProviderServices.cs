// Stand-in for the SQL Server Compact 4.0 EF6 provider (EntityFramework.SqlServerCompact) over SQLite: it generates no SQL
// of its own but hands manifest, SQL generation and the create script to EF6's SqlProviderServices; the commands it hands
// out are SqlCeCommands, which turn the T-SQL into SQLite's dialect when they run.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.Entity.SqlServerCompact
{
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "System.Data.SqlServerCe.4.0";
        private const string ManifestToken = "2012";

        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        private SqlCeProviderServices()
        {
        }

        /// <summary>
        /// The connection is ignored and the token is always "2012", SQL Server's, whereas the real
        /// SQL CE provider reports "4.0".
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return ManifestToken;
        }

        /// <summary>
        /// The manifestToken argument is ignored: the manifest is always EF6's SQL Server manifest
        /// for the fixed token, not the SQL CE provider's own manifest.
        /// </summary>
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(ManifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var abfrage = commandTree as DbQueryCommandTree;
            if (abfrage != null)
                commandTree = new DbQueryCommandTree(abfrage.MetadataWorkspace, abfrage.DataSpace, abfrage.Query.Accept(new SqlCeVerkettung()),
                    false, abfrage.UseDatabaseNullSemantics, abfrage.DisableFilterOverProjectionSimplificationForCustomFunctions);
            return new SqlCeCommandDefinition(SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree));
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            return SqlProviderServices.Instance.CreateDatabaseScript(ManifestToken, storeItemCollection);
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            new SqlCeEngine(connection.ConnectionString).CreateDatabase();
            using (var neu = new SqlCeConnection(connection.ConnectionString))
            {
                neu.Open();
                foreach (var anweisung in Regex.Split(DbCreateDatabaseScript(ManifestToken, storeItemCollection), @";\s*$", RegexOptions.Multiline))
                {
                    if (anweisung.Trim().Length == 0)
                        continue;
                    using (var command = neu.CreateCommand())
                    {
                        command.CommandText = anweisung;
                        if (commandTimeout.HasValue)
                            command.CommandTimeout = commandTimeout.Value;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(connection.DataSource);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            File.Delete(connection.DataSource);
        }
    }
}
