// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView (DevExpress WinForms is not available here)
using System.ComponentModel;
using DevExpress.XtraGrid.Export;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initialisierung;

        protected BaseView()
        {
            FormatConditions = new StyleFormatConditionCollection(this);
        }

        public string Name { get; set; }
        public StyleFormatConditionCollection FormatConditions { get; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
                DatenGeaendert();
            }
        }

        protected bool InInitialisierung => initialisierung > 0;

        public void BeginInit() => initialisierung++;

        public void EndInit()
        {
            if (--initialisierung <= 0) { initialisierung = 0; DatenGeaendert(); }
        }

        // The grid shows this view now (or no longer): bind to its table and data
        internal abstract void Anzeigen(bool aktiv);

        // Data source, columns or sorting changed: read the rows again
        internal abstract void DatenGeaendert();

        // Only the look changed (captions, widths, appearances, format conditions)
        internal abstract void LayoutChangedIntern();

        // What the view shows, for export and print
        internal abstract ExportTable ErzeugeExport();
    }
}
