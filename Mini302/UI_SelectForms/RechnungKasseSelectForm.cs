/*
 * Lists KassenRechnungView rows newest first and opens the focused one in the Kassenrechnung edit
 * window. Pop loads the view through a fresh untracked context into bsKassenRechnung, which feeds
 * the grid. The Versand date and file columns get their text while the grid paints, after
 * LoadVersandDaten is called with the same _con and the row object.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.UI_SelectForms
{
    public class RechnungKasseSelectForm : Mini302.UI_SelectForms.BaseSelectForm
    {
        #region Designer erzeugt
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraGrid.GridControl gcKassenRechnung;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKassenRechnung;
        private System.Windows.Forms.BindingSource bsKassenRechnung;
        private DevExpress.XtraGrid.Columns.GridColumn colRechnungNr;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colIkKasse;
        private DevExpress.XtraGrid.Columns.GridColumn colKasse;
        private DevExpress.XtraGrid.Columns.GridColumn colVersandDatum;
        private DevExpress.XtraGrid.Columns.GridColumn colVersandDatei;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcKassenRechnung = new DevExpress.XtraGrid.GridControl();
            this.bsKassenRechnung = new System.Windows.Forms.BindingSource(this.components);
            this.gvKassenRechnung = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRechnungNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIkKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersandDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersandDatei = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcKassenRechnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKassenRechnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKassenRechnung)).BeginInit();
            this.SuspendLayout();
            // 
            // gcKassenRechnung
            // 
            this.gcKassenRechnung.DataSource = this.bsKassenRechnung;
            this.gcKassenRechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKassenRechnung.Location = new System.Drawing.Point(0, 0);
            this.gcKassenRechnung.MainView = this.gvKassenRechnung;
            this.gcKassenRechnung.Name = "gcKassenRechnung";
            this.gcKassenRechnung.Size = new System.Drawing.Size(460, 244);
            this.gcKassenRechnung.TabIndex = 0;
            this.gcKassenRechnung.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKassenRechnung});
            // 
            // bsKassenRechnung
            // 
            this.bsKassenRechnung.DataSource = typeof(Pin.Mini302.Datenbank.Views.KassenRechnungView);
            // 
            // gvKassenRechnung
            // 
            this.gvKassenRechnung.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRechnungNr,
            this.colDatum,
            this.colIkKasse,
            this.colKasse,
            this.colVersandDatum,
            this.colVersandDatei});
            this.gvKassenRechnung.GridControl = this.gcKassenRechnung;
            this.gvKassenRechnung.Name = "gvKassenRechnung";
            // 
            // colRechnungNr
            // 
            this.colRechnungNr.FieldName = "RechnungNr";
            this.colRechnungNr.Name = "colRechnungNr";
            this.colRechnungNr.Visible = true;
            this.colRechnungNr.VisibleIndex = 0;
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
            // colVersandDatum
            // 
            this.colVersandDatum.Caption = "Vers.Datum";
            this.colVersandDatum.FieldName = "VersandDatum";
            this.colVersandDatum.Name = "colVersandDatum";
            this.colVersandDatum.Visible = true;
            this.colVersandDatum.VisibleIndex = 4;
            // 
            // colVersandDatei
            // 
            this.colVersandDatei.Caption = "Vers.Datei";
            this.colVersandDatei.FieldName = "VersandDatei";
            this.colVersandDatei.Name = "colVersandDatei";
            this.colVersandDatei.Visible = true;
            this.colVersandDatei.VisibleIndex = 5;
            // 
            // RechnungKasseSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcKassenRechnung);
            this.Name = "RechnungKasseSelectForm";
            this.Size = new System.Drawing.Size(460, 244);
            ((System.ComponentModel.ISupportInitialize)(this.gcKassenRechnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKassenRechnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKassenRechnung)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public RechnungKasseSelectForm()
            : base()
        {
            InitializeComponent();

            // Datum descending as the first sort column puts the newest rows on top.
            gvKassenRechnung.Columns["Datum"].SortIndex = 0;
            gvKassenRechnung.Columns["Datum"].SortOrder = ColumnSortOrder.Descending;

            // The handler replaces the text of the two Versand columns at paint time.
            gvKassenRechnung.CustomDrawCell += GvKassenRechnungCustomDrawCell;
        }

        private void GvKassenRechnungCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative row handles belong to non-data rows such as group rows, which have no
            // KassenRechnungView behind them.
            if (e.RowHandle >= 0)
            {
                if (e.Column.FieldName == "VersandDatum" || e.Column.FieldName == "VersandDatei")
                {
                    var row = gvKassenRechnung.GetRow(e.RowHandle) as KassenRechnungView;
                    if (row == null)
                        return;

                    // Called on every paint of these cells; the row's Versand values are read only
                    // after this call.
                    KassenRechnungView.LoadVersandDaten(_con, row);
                    if (e.Column.FieldName == "VersandDatum")
                    {
                        // Only the painted text changes; the value the grid sorts and filters on
                        // stays what the list held.
                        e.DisplayText = row.VersandDatum.ToString();
                    }
                    else
                    {
                        e.DisplayText = row.VersandDatei;
                    }
                }
            }
        }

        public override void Pop()
        {
            var topRowIndex = gvKassenRechnung.TopRowIndex;

            _con = new Mini302Context(false);
            _con.Configuration.AutoDetectChangesEnabled = false;

            // The saved TabelleShowDeletedData setting is passed through to GetView.
            bsKassenRechnung.DataSource = KassenRechnungView.GetView(_con, GespeicherteEinstellungen.TabelleShowDeletedData).ToList();

            // Keeps the scroll position of the previous load when that row is still valid after
            // reloading.
            if (gvKassenRechnung.IsValidRowHandle(topRowIndex))
            {
                gvKassenRechnung.TopRowIndex = topRowIndex;
            }
        }

        public override GridView GetGridView()
        {
            return gvKassenRechnung;
        }

        protected override void OpenCurrentRecord()
        {
            var cur = bsKassenRechnung.Current as KassenRechnungView;
            if (cur != null)
            {
                WindowCreator.CreateWindow((int)M302Menue.Kassenrechnung_Edit, cur.KopfId, this);

                // In DialogModus the list reloads once CreateWindow returns.
                if (GlobaleEinstellungen.DialogModus)
                {
                    Pop();
                }
            }
        }

        public override int GetCurrentId()
        {
            var cur = bsKassenRechnung.Current as KassenRechnungView;
            if (cur != null)
            {
                return cur.KopfId;
            }

            // With no current row the base class decides the id.
            return base.GetCurrentId();
        }
    }
}
