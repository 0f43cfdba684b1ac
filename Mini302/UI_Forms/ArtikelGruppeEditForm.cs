/*
 * Shows ArtikelGruppen rows in an editable grid bound to an Entity Framework context's local
 * cache, with toolbar buttons to cancel, save, export to Excel and print. The context is created
 * only on first activation. LoadData then loads the rows whose DlDat is null and binds the Local
 * collection, so grid edits and new rows land directly in tracked entities. OK runs Save, which
 * commits pending grid input, flags nameless rows and writes all changes in one SaveChanges call.
 * The context is disposed when the panel is disposed.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Tools;
using Pin.Tools.Resources;
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.UI_Forms
{
    public class ArtikelGruppeEditForm : PinPanelChildV2
    {
        /// <summary>
        /// Stays null until OnFirstActivatePanel runs, and both LoadData and Save depend on it
        /// being set by then.
        /// </summary>
        private Datenbank.Mini302Context _con;
        private PrintingSystem _printingSystem;
        private PrintableComponentLink _printableComponentLink;
        private IContainer components;
        private BindingSource bsArtikelGruppe;
        private DevExpress.XtraGrid.GridControl gcAg;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAg;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAnDat;
        private DevExpress.XtraGrid.Columns.GridColumn colChDat;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkDeleted;

        public ArtikelGruppeEditForm() : this(0)
        {
        }

        public ArtikelGruppeEditForm(int menueId) : base(menueId)
        {
            CreateStandardButtons = false;
            ShowToolBar           = true;
            ShowTitle             = true;

            InitializeComponent();

            TitleText = "Artikelgruppen bearbeiten";

            // Rows added through the bottom new-item row go into the Local collection and are
            // inserted on SaveChanges.
            gvAg.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gvAg.OptionsView.ShowGroupPanel     = false;
            SetToolStripButtons();

            Disposed   += ArtikelGruppeEditForm_Disposed;
            MaskeIcon  =  Icons.package;
        }

        public override void OnFirstActivatePanel()
        {
            _con = new Datenbank.Mini302Context(false);
            LoadData();
        }

        private void LoadData()
        {
            // Load fills the tracked set, so Local afterwards holds only rows with DlDat null plus
            // any rows added later in the grid.
            _con.ArtikelGruppen.Where(g => g.DlDat == null).Load();
            bsArtikelGruppe.DataSource = _con.ArtikelGruppen.Local.ToBindingList();
        }

        private void SetToolStripButtons()
        {
            AddStandardToolbarButton(PinMaskeButtons.Abbrechen);
            AddStandardToolbarButton(PinMaskeButtons.OK);
            AddStandardToolbarButton(PinMaskeButtons.Seperator);
            // The item names "XLS" and "PRINTTABLE" are the strings PanelToolStripClicked compares
            // against, so the two places must stay in step.
            var seperator = new ToolStripButton("Excel-Export", PinStandardIcons.table_excel, null, "XLS");
            PanelToolStrip.Items.Add(seperator);
            seperator = new ToolStripButton("Tabelle drucken", PinStandardIcons.table_print, null, "PRINTTABLE");
            PanelToolStrip.Items.Add(seperator);
        }

        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == PinMaskeButtons.Abbrechen.ToString())
            {
                Close();
                return;
            }
            if (e.ClickedItem.Name == PinMaskeButtons.OK.ToString())
            {
                // Save has no false path, so OK closes the panel unless SaveChanges throws.
                if (Save())
                    Close();
                return;
            }
            if (e.ClickedItem.Name == "XLS")
            {
                ExcelExport();
                return;
            }
            if (e.ClickedItem.Name == "PRINTTABLE")
            {
                Drucken();
                return;
            }
            base.PanelToolStripClicked(e);
        }

        protected virtual void ExcelExport()
        {
            // GetTempFileName creates an empty file, and the export goes to a second path with
            // ".xls" appended. Process.Start then opens that file with its associated program.
            var temp = System.IO.Path.GetTempFileName() + ".xls";
            gvAg.OptionsPrint.AutoWidth = false;
            gvAg.ExportToXls(temp);
            System.Diagnostics.Process.Start(temp);
        }

        protected virtual void Drucken()
        {
            if (!gcAg.IsPrintingAvailable) return;
            InitializePrintingSystem();
            _printableComponentLink.ShowPreview();
        }

        private void InitializePrintingSystem()
        {
            // The printing system and link are built once on the first print and reused for every
            // later preview.
            if (_printingSystem != null) return;
            _printingSystem           = new PrintingSystem();
            _printableComponentLink   = new PrintableComponentLink(_printingSystem);
            _printableComponentLink.PaperKind  = PaperKind.A4;
            _printableComponentLink.Component = gcAg;
        }

        private bool Save()
        {
            // Pushes an open cell editor and the focused row into the bound entity first;
            // otherwise the last typed value would be missing from SaveChanges.
            gvAg.PostEditor();
            gvAg.UpdateCurrentRow();
            // Rows whose Name is null or empty, such as a blank new row, are given MarkDeleted =
            // true rather than being removed from the context.
            _con.ArtikelGruppen.Local.Where(t => string.IsNullOrEmpty(t.Name)).ToList()
                 .ForEach(s => s.MarkDeleted = true);
            _con.SaveChanges();
            Dirty = false;
            return true;
        }

        private void ArtikelGruppeEditForm_Disposed(object sender, EventArgs e)
        {
            // The context is released here on the Disposed event, separately from the designer
            // components handled in Dispose(bool).
            _con?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsArtikelGruppe = new System.Windows.Forms.BindingSource(this.components);
            this.gcAg = new DevExpress.XtraGrid.GridControl();
            this.gvAg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAnDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikelGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAg)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbTitel
            // 
            this._lbTitel.Size = new System.Drawing.Size(0, 13);
            this._lbTitel.TabIndex = 3;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this.gcAg);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Size = new System.Drawing.Size(515, 366);
            this._panel.TabIndex = 1;
            // 
            // bsArtikelGruppe
            // 
            this.bsArtikelGruppe.DataSource = typeof(Pin.Mini302.Datenbank.Daten.ArtikelGruppe);
            // 
            // gcAg
            // 
            this.gcAg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAg.DataSource = this.bsArtikelGruppe;
            this.gcAg.Location = new System.Drawing.Point(5, 21);
            this.gcAg.MainView = this.gvAg;
            this.gcAg.Name = "gcAg";
            this.gcAg.Size = new System.Drawing.Size(505, 340);
            this.gcAg.TabIndex = 0;
            this.gcAg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAg});
            // 
            // gvAg
            // 
            this.gvAg.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAnDat,
            this.colChDat,
            this.colMarkDeleted});
            this.gvAg.GridControl = this.gcAg;
            this.gvAg.Name = "gvAg";
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 258;
            // 
            // colAnDat
            // 
            this.colAnDat.Caption = "Angelegt";
            this.colAnDat.FieldName = "AnDat";
            this.colAnDat.Name = "colAnDat";
            this.colAnDat.OptionsColumn.AllowEdit = false;
            this.colAnDat.OptionsColumn.AllowFocus = false;
            this.colAnDat.OptionsColumn.ReadOnly = true;
            this.colAnDat.Visible = true;
            this.colAnDat.VisibleIndex = 1;
            this.colAnDat.Width = 70;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "Geändert";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.OptionsColumn.AllowEdit = false;
            this.colChDat.OptionsColumn.AllowFocus = false;
            this.colChDat.OptionsColumn.ReadOnly = true;
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 2;
            this.colChDat.Width = 66;
            // 
            // colMarkDeleted
            // 
            this.colMarkDeleted.Caption = "Löschen?";
            this.colMarkDeleted.FieldName = "MarkDeleted";
            this.colMarkDeleted.Name = "colMarkDeleted";
            this.colMarkDeleted.Visible = true;
            this.colMarkDeleted.VisibleIndex = 3;
            this.colMarkDeleted.Width = 93;
            // 
            // ArtikelGruppeEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._lbTitel);
            this.Name = "ArtikelGruppeEditForm";
            this.Size = new System.Drawing.Size(515, 366);
            this.Controls.SetChildIndex(this._lbTitel, 0);
            this.Controls.SetChildIndex(this._panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsArtikelGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
