// Stand-in for the SQL Server Compact 4.0 EF6 provider (EntityFramework.SqlServerCompact) over SQLite: EF6's SQL generator
// writes string concatenation as "+", which SQLite reads as addition; this visitor marks each concatenation in the
// command tree so that the T-SQL rewrite (System.Data.SqlServerCe) can turn it into "||".
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.SqlServerCe;

namespace System.Data.Entity.SqlServerCompact
{
    internal sealed class SqlCeVerkettung : DefaultExpressionVisitor
    {
        public override DbExpression Visit(DbFunctionExpression expression)
        {
            var ergebnis = base.Visit(expression);
            var funktion = ergebnis as DbFunctionExpression;
            if (funktion == null || funktion.Function.FullName != "Edm.Concat" || funktion.Arguments.Count != 2)
                return ergebnis;
            return EdmFunctions.Concat(EdmFunctions.Concat(funktion.Arguments[0], DbExpression.FromString(SqlCeDialect.VerkettungsMarker)), funktion.Arguments[1]);
        }
    }
}
