/*
 * Grid form for choosing a prescription (Rezept). An instant-feedback source loads rows into the
 * grid page by page, and each of its queries gets its own database context, which is disposed when
 * the source dismisses that query. The focused row's KopfId is the record key used to open the
 * edit window or to load the full view.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;

namespace Pin.Mini302.UI_SelectForms
{
    public class RezeptSelectForm : BaseSelectForm
    {
        public RezeptSelectForm() : base() {
            InitializeComponent();

            // Newest dates come first by default.
            gvRezept.Columns["Datum"].SortIndex = 0;
            gvRezept.Columns["Datum"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            // The source asks for a query through GetQueryable and releases it through
            // DismissQueryable. Both handlers must be attached before it becomes the grid's data
            // source.
            efbRezept.GetQueryable += EfbRezeptOnGetQueryable;
            efbRezept.DismissQueryable += EfbRezeptOnDismissQueryable;
            gcRezept.DataSource = efbRezept;
        }

        private void EfbRezeptOnDismissQueryable(object sender, DevExpress.Data.Linq.GetQueryableEventArgs e) {
            ((Mini302Context)e.Tag)?.Dispose();
        }

        private void EfbRezeptOnGetQueryable(object sender, DevExpress.Data.Linq.GetQueryableEventArgs e) {
            var _c = new Mini302Context(false);
            // Storing the context in Tag lets the dismiss handler dispose the same instance.
            e.Tag = _c;

            // The stored setting decides whether deleted prescriptions are included.
            e.QueryableSource =
                RezeptView.GetAlleRezepte(_c, GespeicherteEinstellungen.TabelleShowDeletedData);
        }

        public override GridView GetGridView() {
            return gvRezept;
        }

        /// <summary>
        /// Refreshes the feedback source so it queries again, then redraws the grid.
        /// </summary>
        public override void Pop() {
            efbRezept.Refresh();
            gvRezept.RefreshData();
        }

        protected override void OpenCurrentRecord() {
            var _id = GetCurrentId();

            if (_id > 0) {
                // In dialog mode the list is reloaded after the edit window is created, so changes
                // show up in the grid.
                WindowCreator.CreateWindow((int)M302Menue.Rezept_Edit, _id, this);
                if(GlobaleEinstellungen.DialogModus) Pop();
            }
        }

        public override int GetCurrentId() {
            string _fieldName = nameof(RezeptView.KopfId);

            var _value = gvRezept.GetFocusedRowCellValue(_fieldName);

            // Rows that are still loading give NotLoadedObject instead of a key, so they count as
            // no selection, the same as an empty grid.
            if (_value == null || _value is DevExpress.Data.NotLoadedObject) {
                return 0;
            }

            return (int)_value;
        }

        public RezeptView GetSelectedRezeptView() {
            var _id = GetCurrentId();

            if (_id > 0) {
                // Uses the form's _con context, not a context made by the feedback source. Returns
                // null when the key matches no view row.
                return RezeptView.GetRezeptViewWithKopfId(_con,_id).FirstOrDefault();
            }

            return null;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcRezept = new DevExpress.XtraGrid.GridControl();
            this.gvRezept = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRezeptNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersicherter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersichertenNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAbrechnungsDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeaendertAm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.efbRezept = new DevExpress.Data.Linq.EntityInstantFeedbackSource();
            ((System.ComponentModel.ISupportInitialize)(this.gcRezept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRezept)).BeginInit();
            this.SuspendLayout();
            // 
            // gcRezept
            // 
            this.gcRezept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRezept.Location = new System.Drawing.Point(0, 0);
            this.gcRezept.MainView = this.gvRezept;
            this.gcRezept.Name = "gcRezept";
            this.gcRezept.Size = new System.Drawing.Size(489, 312);
            this.gcRezept.TabIndex = 0;
            this.gcRezept.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRezept});
            // 
            // gvRezept
            // 
            this.gvRezept.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRezeptNr,
            this.colDatum,
            this.colIkKasse,
            this.colKasse,
            this.colVersicherter,
            this.colVersichertenNr,
            this.colAbrechnungsDatum,
            this.colGeaendertAm});
            this.gvRezept.GridControl = this.gcRezept;
            this.gvRezept.Name = "gvRezept";
            // 
            // colRezeptNr
            // 
            this.colRezeptNr.FieldName = "RezeptNr";
            this.colRezeptNr.Name = "colRezeptNr";
            this.colRezeptNr.Visible = true;
            this.colRezeptNr.VisibleIndex = 0;
            // 
            // colDatum
            // 
            this.colDatum.FieldName = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.Visible = true;
            this.colDatum.VisibleIndex = 1;
            // 
            // colIkKasse
            // 
            this.colIkKasse.FieldName = "IkKasse";
            this.colIkKasse.Name = "colIkKasse";
            this.colIkKasse.Visible = true;
            this.colIkKasse.VisibleIndex = 2;
            // 
            // colKasse
            // 
            this.colKasse.FieldName = "Kasse";
            this.colKasse.Name = "colKasse";
            this.colKasse.Visible = true;
            this.colKasse.VisibleIndex = 3;
            // 
            // colVersicherter
            // 
            this.colVersicherter.FieldName = "Versicherter";
            this.colVersicherter.Name = "colVersicherter";
            this.colVersicherter.Visible = true;
            this.colVersicherter.VisibleIndex = 4;
            // 
            // colVersichertenNr
            // 
            this.colVersichertenNr.FieldName = "VersichertenNr";
            this.colVersichertenNr.Name = "colVersichertenNr";
            this.colVersichertenNr.Visible = true;
            this.colVersichertenNr.VisibleIndex = 5;
            // 
            // colAbrechnungsDatum
            // 
            this.colAbrechnungsDatum.FieldName = "AbrechnungsDatum";
            this.colAbrechnungsDatum.Name = "colAbrechnungsDatum";
            this.colAbrechnungsDatum.Visible = true;
            this.colAbrechnungsDatum.VisibleIndex = 6;
            // 
            // colGeaendertAm
            // 
            this.colGeaendertAm.Caption = "Letzte Änd.";
            this.colGeaendertAm.FieldName = "GeaendertAm";
            this.colGeaendertAm.Name = "colGeaendertAm";
            this.colGeaendertAm.Visible = true;
            this.colGeaendertAm.VisibleIndex = 7;
            // 
            // efbRezept
            // 
            this.efbRezept.DesignTimeElementType = typeof(Pin.Mini302.Datenbank.Views.RezeptView);
            this.efbRezept.KeyExpression = "KopfId";
            // 
            // RezeptSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcRezept);
            this.Name = "RezeptSelectForm";
            this.Size = new System.Drawing.Size(489, 312);
            ((System.ComponentModel.ISupportInitialize)(this.gcRezept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRezept)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcRezept;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRezept;
        private GridColumn colRezeptNr;
        private GridColumn colDatum;
        private GridColumn colIkKasse;
        private GridColumn colKasse;
        private GridColumn colVersicherter;
        private GridColumn colVersichertenNr;
        private GridColumn colAbrechnungsDatum;
        private GridColumn colGeaendertAm;
        /// <summary>
        /// KeyExpression "KopfId" matches the field that GetCurrentId reads from the focused row.
        /// </summary>
        private DevExpress.Data.Linq.EntityInstantFeedbackSource efbRezept;
    }
}
