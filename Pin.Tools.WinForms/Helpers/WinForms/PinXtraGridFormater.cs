/*
 * Adds DevExpress grid styling: expression-based format conditions that strike out and tint data
 * whose flag column is true, or shade it red when HasError is true, plus numeric display formats
 * for columns. The strike-out overloads all end in FormatDeletedExpressionAsStrikeOut, and both N2
 * overloads end in SetColumnFormat. The grid-wide N2 overload touches only decimal columns. Each
 * call appends a new condition to the view, so calling a method twice adds a second identical
 * condition.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;

namespace Pin.Tools.Helpers.WinForms
{
    public class PinXtraGridFormater
    {
        public void FormatDeletedAsStrikeOut(BaseView grid)
        {
            // The default field name yields the expression "[MarkedForDelete] == true".
            FormatDeletedAsStrikeOut(grid, "MarkedForDelete");
        }

        public void FormatDeletedAsStrikeOut(BaseView grid, string deleteField)
        {
            // The field name is wrapped in brackets as a column reference, e.g. "IsDeleted"
            // becomes "[IsDeleted] == true".
            FormatDeletedExpressionAsStrikeOut(grid, $"[{deleteField}] == true");
        }

        public void FormatDeletedExpressionAsStrikeOut(BaseView grid, string deleteExpression)
        {
            StyleFormatCondition c = new StyleFormatCondition();
            // The strike-out font is derived from the grid control's font so family and size match
            // the rest of the grid; each Use flag must be set or the matching appearance value is
            // not applied.
            c.Appearance.Font = new Font(grid.GridControl.Font, FontStyle.Strikeout);
            c.Appearance.Options.UseFont = true;
            c.Appearance.ForeColor = Color.Tomato;
            c.Appearance.Options.UseForeColor = true;
            c.Condition = FormatConditionEnum.Expression;
            c.Expression = deleteExpression;
            grid.FormatConditions.Add(c);
        }

        public void FormatErrorAsRed(BaseView grid)
        {
            StyleFormatCondition c = new StyleFormatCondition();
            c.Appearance.BackColor = Color.Salmon;
            c.Appearance.Options.UseBackColor= true;
            c.Condition = FormatConditionEnum.Expression;
            // The column name is fixed, so the bound data must expose a HasError field for this
            // condition to match.
            c.Expression = "[HasError] == true";
            grid.FormatConditions.Add(c);
        }

        public void SetColumnFormatN2(GridColumn col)
        {
            SetColumnFormat(col, "n2");
        }

        public void SetColumnFormatN2(GridView gv)
        {
            foreach(GridColumn c in gv.Columns)
            {
                // Both decimal and decimal? are checked because a nullable column reports decimal?
                // as its type; double, float and integer columns are left unchanged.
                if (c.ColumnType == typeof(decimal) || c.ColumnType == typeof(decimal?))
                {
                    SetColumnFormatN2(c);
                }
            }
        }

        public void SetColumnFormat(GridColumn col, string format)
        {
            FormatInfo info = new FormatInfo();
            info.FormatType = FormatType.Numeric;
            info.FormatString = format;
            col.DisplayFormat.Assign(info);
            // The same format is assigned to the column's effective editor so values look the same
            // while editing as while displayed.
            col.RealColumnEdit.EditFormat.Assign(info);
        }


    }
}
