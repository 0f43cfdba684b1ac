// Stand-in for DevExpress.XtraGrid.Columns.GridColumn (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string fieldName = "", caption = "";
        private int visibleIndex = -1, width = 75, sortIndex = -1, groupIndex = -1;
        private ColumnSortOrder sortOrder;
        private RepositoryItem columnEdit;
        private RepositoryItemTextEdit standardEdit;
        private UnboundColumnType unboundType;

        public GridColumn()
        {
            OptionsColumn.Changed += (s, e) => Geaendert();
        }

        internal GridView View { get; set; }
        internal PropertyDescriptor Eigenschaft { get; set; }

        public string Name { get; set; }
        public string CustomizationCaption { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();

        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.DatenGeaendert(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Geaendert(); } }
        public int Width { get => width; set { width = value; Geaendert(); } }
        public UnboundColumnType UnboundType { get => unboundType; set { unboundType = value; View?.DatenGeaendert(); } }
        // a change of the editor's settings (e.g. its combo box items) reaches the cells
        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set
            {
                if (columnEdit != null) columnEdit.Changed -= EditorGeaendert;
                columnEdit = value;
                if (value != null) value.Changed += EditorGeaendert;
                Geaendert();
            }
        }

        // The editor the cells use: ColumnEdit or the column's own text editor
        public RepositoryItemTextEdit RealColumnEdit =>
            columnEdit as RepositoryItemTextEdit ?? (standardEdit ?? (standardEdit = new RepositoryItemTextEdit()));

        /// <summary>
        /// DevExpress gives an unbound column the type its UnboundType names (Integer gives int,
        /// DateTime gives DateTime); this stub gives string for UnboundType.String and object for
        /// every other unbound kind.
        /// </summary>
        public Type ColumnType =>
            Eigenschaft?.PropertyType ?? (unboundType == UnboundColumnType.String ? typeof(string) : typeof(object));

        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; Geaendert(); }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View?.NaechsterSichtbarerIndex() ?? 0) : -1;
            }
        }

        // Setting a SortIndex sorts the column ascending if it was not sorted; -1 ends its sorting
        public int SortIndex
        {
            get => sortIndex;
            set
            {
                sortIndex = value < 0 ? -1 : value;
                if (sortIndex < 0) sortOrder = ColumnSortOrder.None;
                else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending;
                View?.DatenGeaendert();
            }
        }

        // Sorting a column that was not sorted adds it after the sorted ones
        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                if (value != ColumnSortOrder.None && sortIndex < 0) sortIndex = View?.NaechsterSortIndex() ?? 0;
                if (value == ColumnSortOrder.None) sortIndex = -1;
                sortOrder = value;
                View?.DatenGeaendert();
            }
        }

        public int GroupIndex { get => groupIndex; set { groupIndex = value < 0 ? -1 : value; View?.DatenGeaendert(); } }

        internal string Ueberschrift => caption.Length > 0 ? caption : fieldName;

        // Editable when the view, the column and the data allow it
        internal bool Bearbeitbar =>
            OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly && !(ColumnEdit?.ReadOnly ?? false) &&
            (unboundType != UnboundColumnType.Bound || Eigenschaft != null && !Eigenschaft.IsReadOnly);

        internal string Anzeigetext(object wert)
        {
            if (wert == null || wert is DBNull) return "";
            if (DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString))
                return DisplayFormat.GetDisplayText(wert);
            if (columnEdit != null) return columnEdit.GetDisplayText(wert);
            if (wert is DateTime d) return d.ToString("d");
            return wert.ToString();
        }

        private void Geaendert() => View?.LayoutChangedIntern();
        private void EditorGeaendert(object sender, EventArgs e) => Geaendert();
    }
}
