// Stand-in for DevExpress.XtraEditors.Controls.LookUpColumnInfo (DevExpress WinForms is not available here)
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    // A column of a LookUpEdit's drop-down list
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
        {
            FieldName = fieldName;
            Visible = visible;
        }

        internal string FieldName { get; }
        internal bool Visible { get; }
    }
}
