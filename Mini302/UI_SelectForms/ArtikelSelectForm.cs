/*
 * Lists articles in a DevExpress grid for picking one, and opens the chosen article in its edit
 * window. Pop loads the rows from a fresh Mini302Context into bsArtikel, which feeds gridControl1
 * and gridView1. OpenCurrentRecord reads the current row from bsArtikel and, in dialog mode, calls
 * Pop again to refresh the grid.
 */
using System.Data;
using System.Windows.Forms;

namespace Pin.Mini302.UI_SelectForms
{
    using System.Linq;
    using DevExpress.XtraGrid.Views.Grid;
    using Datenbank.Daten;
    using Datenbank.Einstellungen;
    using Einstellungen;
    using Helper;
    using Mini302.Datenbank;

    public class ArtikelSelectForm : BaseSelectForm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

       

        public ArtikelSelectForm()
        {
            InitializeComponent();
            // The column is found by its field name, the nested path bound in InitializeComponent,
            // so changing that path breaks this lookup.
            gridView1.Columns["Artikeldaten.ExtArtikelNo"].SortIndex = 0;
            gridControl1.ShowOnlyPredefinedDetails = true;
        }

        /// <summary>
        /// Stellt die Daten in das Raster dar.
        /// </summary>
        public override void Pop()
        {
            // Remember the first visible row so the reload does not throw the user back to the
            // top.
            int vonZeile = gridView1.TopRowIndex;

            _con = new Mini302Context(false);
            _con.Configuration.AutoDetectChangesEnabled = false;

            // Deleted articles (DlDat set) appear only when TabelleShowDeletedData is on; articles
            // flagged Automatisch are always left out. AsNoTracking keeps the loaded rows out of
            // the change tracker.
            IQueryable<Artikel> tmp = _con.Artikel.AsNoTracking().Where(a => (a.DlDat == null | GespeicherteEinstellungen.TabelleShowDeletedData) && !a.Automatisch);

            // ToList runs the query once, so the grid binds to an in-memory list.
            bsArtikel.DataSource = tmp.ToList();


            // If the reload returned fewer rows, the old index may no longer exist and the grid
            // keeps its default position.
            if (gridView1.IsValidRowHandle(vonZeile))
            {
                gridView1.TopRowIndex = vonZeile;
            }

        }



        public override GridView GetGridView()
        {
            return gridView1;
        }

        protected override void OpenCurrentRecord()
        {
            // With an empty list Current is null and no window opens.
            if (bsArtikel.Current is Artikel artikel)
            {
                WindowCreator.CreateWindow((int) Menue.M302Menue.Artikel_Edit, artikel.ArtikelId, this);
                if (GlobaleEinstellungen.DialogModus) Pop();
            }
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


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsArtikel = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bsArtikel
            // 
            this.bsArtikel.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Artikel);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsArtikel;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ShowOnlyPredefinedDetails = true;
            this.gridControl1.Size = new System.Drawing.Size(454, 263);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Artikel Nr";
            this.gridColumn1.CustomizationCaption = "Artikel Nr";
            this.gridColumn1.FieldName = "Artikeldaten.ExtArtikelNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 52;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Hilfsmittel Nr";
            this.gridColumn2.CustomizationCaption = "Hilfsmittel Nr";
            this.gridColumn2.FieldName = "Artikeldaten.HilfsmittelNummer";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 76;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Bezeichnung";
            this.gridColumn3.CustomizationCaption = "Bezeichnung";
            this.gridColumn3.FieldName = "Artikeldaten.Bezeichnung";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 134;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Brutto ";
            this.gridColumn4.CustomizationCaption = "Brutto";
            this.gridColumn4.FieldName = "Artikeldaten.StandardPreisBrutto";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 51;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Artikelgruppe";
            this.gridColumn5.FieldName = "ArtikelGruppe.Name";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 123;
            // 
            // ArtikelSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "ArtikelSelectForm";
            this.Size = new System.Drawing.Size(454, 263);
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private BindingSource bsArtikel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    }
}
