// Stand-in for the SQL Server Compact 4.0 EF6 provider (EntityFramework.SqlServerCompact) over SQLite: a command
// definition that hands out SqlCeCommands with the text and parameters of the SQL Server command EF6 generated.
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.SqlServerCe;

namespace System.Data.Entity.SqlServerCompact
{
    internal sealed class SqlCeCommandDefinition : DbCommandDefinition
    {
        private readonly DbCommandDefinition _vorlage;

        public SqlCeCommandDefinition(DbCommandDefinition vorlage)
        {
            _vorlage = vorlage;
        }

        public override DbCommand CreateCommand()
        {
            var vorlage = _vorlage.CreateCommand();
            var command = new SqlCeCommand { CommandText = vorlage.CommandText, CommandType = vorlage.CommandType };
            foreach (DbParameter p in vorlage.Parameters)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = p.ParameterName;
                parameter.DbType = p.DbType == DbType.DateTime2 ? DbType.DateTime : p.DbType;
                parameter.Size = p.Size;
                parameter.Direction = p.Direction;
                parameter.IsNullable = p.IsNullable;
                parameter.Value = p.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
