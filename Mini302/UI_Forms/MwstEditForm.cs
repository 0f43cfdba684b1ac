/*
 * Shows the MwstSatz records whose DlDat is null in an editable grid, where the user can add rows,
 * save, export to Excel or print a preview. The data context is created on first panel activation,
 * not in the constructor, so LoadData and Save only work after OnFirstActivatePanel has run. Grid
 * edits reach the context through a binding list tied to its local cache, and Save writes them
 * back in one SaveChanges call. Toolbar clicks are routed by item Name, and the context is
 * released when the control is disposed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrintingLinks;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Tools;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Forms
{
  public class MwstEditForm : PinPanelChildV2
  {
    /// <summary>
    /// Null until OnFirstActivatePanel runs, and disposed in MwstEditForm_Disposed.
    /// </summary>
    private Mini302Context _con;

    /// <summary>
    /// Created on the first print together with _printableComponentLink, then reused for later
    /// prints.
    /// </summary>
    private DevExpress.XtraPrinting.PrintingSystem _printingSystem;
    private DevExpress.XtraPrinting.PrintableComponentLink _printableComponentLink;
    private System.ComponentModel.IContainer components;
    private BindingSource bsMwst;
    private DevExpress.XtraGrid.GridControl gcMw;
    private GridView gvMw;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colAnDat;
    private DevExpress.XtraGrid.Columns.GridColumn colChDat;
    private DevExpress.XtraGrid.Columns.GridColumn colMarkDeleted;
    private DevExpress.XtraGrid.Columns.GridColumn colMwstProzent;

    public MwstEditForm() : this(0)
    {
    }

    public MwstEditForm(int menueId) : base(menueId)
    {
      CreateStandardButtons = false;
      ShowToolBar = true;
      ShowTitle = true;
      InitializeComponent();
      TitleText = @"Mwst-Sätze bearbeiten";
      // The new-item row lets the user append rates; a new row left with no name and rate 0 is
      // flagged MarkDeleted in Save.
      gvMw.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
      gvMw.OptionsView.ShowGroupPanel = false;
      SetToolStripButtons();
      Disposed += MwstEditForm_Disposed;
      MaskeIcon = Icons.package;
    }

    public override void OnFirstActivatePanel()
    {
      _con = new Mini302Context(false);
      LoadData();
    }

    private void LoadData()
    {
      // Only entries with a null DlDat enter the local cache; ToBindingList stays in sync with
      // Local, so rows added in the grid become added entities of the context.
      _con.MwstSaetze.Where(g => g.DlDat==null).Load();
      bsMwst.DataSource = _con.MwstSaetze.Local.ToBindingList();
    }

    private void SetToolStripButtons()
    {
      AddStandardToolbarButton(PinMaskeButtons.Abbrechen);
      AddStandardToolbarButton(PinMaskeButtons.Speichern);
      AddStandardToolbarButton(PinMaskeButtons.Neu);
      // The names "XLS" and "PRINTTABLE" are the keys matched in PanelToolStripClicked, which is
      // why no click handler is passed here.
      ToolStripButton toolStripButton = new ToolStripButton("Excel-Export", PinStandardIcons.table_excel, null, "XLS");
      PanelToolStrip.Items.Add(toolStripButton);
      toolStripButton = new ToolStripButton("Tabelle drucken", PinStandardIcons.table_print, null, "PRINTTABLE");
      PanelToolStrip.Items.Add(toolStripButton);
    }

    protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
    {
      // Names not matched below, such as the Neu button, fall through to the base handler.
      if (e.ClickedItem.Name == PinMaskeButtons.Abbrechen.ToString())
      {
        Close();
        return;
      }
      if (e.ClickedItem.Name == PinMaskeButtons.Speichern.ToString())
      {
        // Save always returns true, so the panel closes after every save; an exception from
        // SaveChanges is not caught here.
        if (Save())
          Close();
        return;
      }
			if(e.ClickedItem.Name == "XLS")
			{
				ExcelExport();
				return;
			}
			if(e.ClickedItem.Name == "PRINTTABLE")
			{
				Drucken();
				return;
			}
			base.PanelToolStripClicked(e);
			return;
		}

		protected virtual void ExcelExport()
		{
			// Appending ".xls" gives a new path beside the empty temp file that GetTempFileName
			// creates; the export is then opened with the application registered for that
			// extension.
			var file = System.IO.Path.GetTempFileName() + ".xls";
			gvMw.OptionsPrint.AutoWidth = false;
			gvMw.ExportToXls(file);
			System.Diagnostics.Process.Start(file);
		}

		protected virtual void Drucken()
		{
			// Returns silently when the grid reports that printing is not available.
			if(!gcMw.IsPrintingAvailable)
			{
				return;
			}
			this.InitializePrintingSystem();
			this._printableComponentLink.ShowPreview();
		}

		/// <summary>
		/// Initialize printing system.
		/// </summary>
		private void InitializePrintingSystem()
		{
			// Only the first call builds the link bound to gcMw; later calls keep the existing
			// one.
			if(this._printingSystem == null)
			{
				this._printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
				this._printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this._printingSystem);
				this._printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
				this._printableComponentLink.Component = gcMw;
			}
		}

    private bool Save()
    {
      // Commits the open cell editor and the focused row to the bound object before Local is read.
      gvMw.PostEditor();
      gvMw.UpdateCurrentRow();
      //Save.
      _con.MwstSaetze.Local.Where(t => string.IsNullOrEmpty(t.Name) && t.MwstProzent == 0).ToList().ForEach(s => s.MarkDeleted = true);
      // The line above flags rows with an empty or null Name and a rate of 0 as MarkDeleted; a row
      // with an empty name and 5 % is kept as it is.
      _con.SaveChanges();

      Dirty = false;
      return true;
    }

    private void MwstEditForm_Disposed(object sender, EventArgs e)
    {
      // The null check is needed because the panel can be disposed without ever being activated,
      // which leaves _con null.
      _con?.Dispose();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.bsMwst = new System.Windows.Forms.BindingSource(this.components);
      this.gcMw = new DevExpress.XtraGrid.GridControl();
      this.gvMw = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAnDat = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMarkDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMwstProzent = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
      this._panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bsMwst)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcMw)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvMw)).BeginInit();
      this.SuspendLayout();
      // 
      // _lbTitel
      // 
      this._lbTitel.Size = new System.Drawing.Size(0, 13);
      this._lbTitel.TabIndex = 3;
      // 
      // _panel
      // 
      this._panel.Controls.Add(this.gcMw);
      this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panel.Size = new System.Drawing.Size(515, 366);
      this._panel.TabIndex = 1;
      // 
      // bsMwst
      // 
      this.bsMwst.DataSource = typeof(Pin.Mini302.Datenbank.Daten.MwstSatz);
      // 
      // gcMw
      // 
      this.gcMw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gcMw.DataSource = this.bsMwst;
      this.gcMw.Location = new System.Drawing.Point(5, 21);
      this.gcMw.MainView = this.gvMw;
      this.gcMw.Name = "gcMw";
      this.gcMw.Size = new System.Drawing.Size(505, 340);
      this.gcMw.TabIndex = 0;
      this.gcMw.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMw});
      // 
      // gvMw
      // 
      this.gvMw.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAnDat,
            this.colChDat,
            this.colMarkDeleted,
            this.colMwstProzent});
      this.gvMw.GridControl = this.gcMw;
      this.gvMw.Name = "gvMw";
      // 
      // colName
      // 
      this.colName.FieldName = "Name";
      this.colName.Name = "colName";
      this.colName.Visible = true;
      this.colName.VisibleIndex = 1;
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
      this.colAnDat.VisibleIndex = 2;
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
      this.colChDat.VisibleIndex = 3;
      this.colChDat.Width = 66;
      // 
      // colMarkDeleted
      // 
      this.colMarkDeleted.Caption = "Löschen?";
      this.colMarkDeleted.FieldName = "MarkDeleted";
      this.colMarkDeleted.Name = "colMarkDeleted";
      this.colMarkDeleted.Visible = true;
      this.colMarkDeleted.VisibleIndex = 4;
      this.colMarkDeleted.Width = 93;
      // 
      // colMwstProzent
      // 
      this.colMwstProzent.Caption = "Satz in %";
      this.colMwstProzent.FieldName = "MwstProzent";
      this.colMwstProzent.Name = "colMwstProzent";
      this.colMwstProzent.Visible = true;
      this.colMwstProzent.VisibleIndex = 0;
      // 
      // MwstEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._panel);
      this.Controls.Add(this._lbTitel);
      this.Name = "MwstEditForm";
      this.Size = new System.Drawing.Size(515, 366);
      this.Controls.SetChildIndex(this._lbTitel, 0);
      this.Controls.SetChildIndex(this._panel, 0);
      ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
      this._panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bsMwst)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcMw)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvMw)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
