/*
 * Panel that shows one grid row per report, where the user picks a printer from the installed
 * printers and sets a copy count, then writes the list back on Save. An empty printer value is
 * shown as the "(Windows Standard)" placeholder on load and turned back into an empty string
 * before writing, so the placeholder itself is never stored. The grid is bound directly to
 * _printerSettings, so cell edits change those objects in place. Only the menueId constructor
 * loads data and adds the Save button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Pin.Tools.Resources;

namespace Pin.Tools.PinPrinting
{
    public class PinPrinterEditSetting : PinPanelChildV2
    {
        /// <summary>
        /// Display text for an empty Printer value; it is also the first entry of the printer combo
        /// box.
        /// </summary>
        private const string PRINTER_Standard = "(Windows Standard)";

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gcPrinter;
        private GridView gvPrinter;
        private DevExpress.XtraGrid.Columns.GridColumn colForm;
        private DevExpress.XtraGrid.Columns.GridColumn colPrinter;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colCopies;

        /// <summary>
        /// Grid data source, edited in place by the grid and passed as is to WritePrinterSettings.
        /// </summary>
        private List<PinPrinterSetting> _printerSettings = new List<PinPrinterSetting>();

        private void InitializeComponent()
        {
            this.gcPrinter = new DevExpress.XtraGrid.GridControl();
            this.gvPrinter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colForm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrinter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colCopies = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPrinter
            // 
            this.gcPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gcPrinter.Location = new System.Drawing.Point(3, 42);
            this.gcPrinter.MainView = this.gvPrinter;
            this.gcPrinter.Name = "gcPrinter";
            this.gcPrinter.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gcPrinter.Size = new System.Drawing.Size(623, 325);
            this.gcPrinter.TabIndex = 2;
            this.gcPrinter.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrinter});
            // 
            // gvPrinter
            // 
            this.gvPrinter.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colForm,
            this.colPrinter,
            this.colCopies});
            this.gvPrinter.GridControl = this.gcPrinter;
            this.gvPrinter.Name = "gvPrinter";
            // 
            // colForm
            // 
            this.colForm.Caption = "Formular";
            this.colForm.Name = "colForm";
            this.colForm.OptionsColumn.AllowEdit = false;
            this.colForm.OptionsColumn.AllowFocus = false;
            this.colForm.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colForm.Visible = true;
            this.colForm.VisibleIndex = 0;
            this.colForm.Width = 161;
            // 
            // colPrinter
            // 
            this.colPrinter.Caption = "Drucker";
            this.colPrinter.ColumnEdit = this.repositoryItemComboBox1;
            this.colPrinter.Name = "colPrinter";
            this.colPrinter.Visible = true;
            this.colPrinter.VisibleIndex = 1;
            this.colPrinter.Width = 254;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // colCopies
            // 
            this.colCopies.Caption = "Anz.Kopien";
            this.colCopies.Name = "colCopies";
            this.colCopies.Visible = true;
            this.colCopies.VisibleIndex = 2;
            this.colCopies.Width = 68;
            // 
            // PinPrinterEditSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcPrinter);
            this.Name = "PinPrinterEditSetting";
            this.Size = new System.Drawing.Size(629, 370);
            this.Controls.SetChildIndex(this.gcPrinter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        /// <summary>
        /// Builds the controls only: no printers, no settings, no validation and no Save button.
        /// </summary>
        public PinPrinterEditSetting() : base(0)
        {
            InitializeComponent();
        }

        public PinPrinterEditSetting(int menueId)
            : base(menueId)
        {
            InitializeComponent();

            LoadPrinterNames();
            LoadPrinterSettings();

            gvPrinter.OptionsView.ShowGroupPanel = false;
            gvPrinter.OptionsSelection.EnableAppearanceFocusedRow = false;

            // Its click arrives in PanelToolStripClicked, which saves and closes.
            AddStandardToolbarButton(PinPanelChildV2.PinMaskeButtons.Save);
        }

        /// <summary>
        /// Reads the settings, replaces empty printers with the placeholder, then binds the columns
        /// by index in the order InitializeComponent added them: colForm, colPrinter, colCopies.
        /// </summary>
        private void LoadPrinterSettings()
        {
            PinPrinterSettings ps = new PinPrinterSettings();
            _printerSettings = ps.ReadPrinterSettings();
            foreach (PinPrinterSetting setting in _printerSettings)
            {
                if (String.IsNullOrEmpty(setting.Printer))
                {
                    setting.Printer = PRINTER_Standard;
                }
            }

            gvPrinter.Columns[0].FieldName = "ReportName";
            gvPrinter.Columns[0].OptionsColumn.AllowEdit = false;
            gvPrinter.Columns[1].FieldName = "Printer";
            gvPrinter.Columns[1].OptionsColumn.AllowEdit = true;
            gvPrinter.Columns[2].FieldName = "NumberOfCopies";
            gvPrinter.Columns[2].OptionsColumn.AllowEdit = true;
            gvPrinter.Columns[0].Caption = PinMaskeStrings.psReport;
            gvPrinter.Columns[1].Caption = PinMaskeStrings.psPrinter;
            gvPrinter.Columns[2].Caption = PinMaskeStrings.psCopies;
            

            gcPrinter.DataSource = _printerSettings;
            // DisableTextEditor limits the printer cell to the names in the list, with no free
            // typing.
            repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Subscribed here, so validation is active only for panels built with a menueId.
            gvPrinter.ValidatingEditor += gvPrinter_ValidatingEditor;
        }

        /// <summary>
        /// Checks only the copies column. A value is accepted when it converts to an int of zero or
        /// more: "3" and "0" pass, while "-2" fails and "abc" fails because its conversion
        /// exception sets copies to -1.
        /// </summary>
        private void gvPrinter_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (gvPrinter.FocusedColumn.Name != colCopies.Name) { return; }

            string number = e.Value.ToString();
            int copies = 0;
            try
            {
                copies = Convert.ToInt32(number);
            }
            catch
            {
                copies = -1;
            }
            if (copies < 0)
            {
                e.Valid = false;
                e.ErrorText = PinMaskeStrings.psCopiesError;
                return;
            }
            e.Valid = true;
        }


        /// <summary>
        /// Cancel closes without saving, Save writes and then closes, and any other button goes to
        /// the base handler.
        /// </summary>
        protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == PinMaskeButtons.Cancel.ToString())
            {
                Close();
                return;
            }
            if (e.ClickedItem.Name == PinMaskeButtons.Save.ToString())
            {
                SavePrinterSettings();
                Close();
                return;
            }

            base.PanelToolStripClicked(e);
        }

        private void SavePrinterSettings()
        {
            // PostEditor commits a value still open in a cell editor to the bound object; without
            // it the last edit would not be written.
            gvPrinter.PostEditor();
            foreach (PinPrinterSetting setting in _printerSettings)
            {
                // Reverses the load-time mapping so the stored printer value is empty for the
                // Windows standard printer.
                if (setting.Printer == PRINTER_Standard)
                {
                    setting.Printer = "";
                }
            }
            PinPrinterSettings ps = new PinPrinterSettings();
            ps.WritePrinterSettings(_printerSettings);
        }

        /// <summary>
        /// Fills the combo with the placeholder first, then each installed printer name in
        /// enumeration order.
        /// </summary>
        private void LoadPrinterNames()
        {
            repositoryItemComboBox1.Items.Add(PRINTER_Standard);
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                repositoryItemComboBox1.Items.Add(PrinterSettings.InstalledPrinters[i]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


    /// <summary>
    /// One grid row: ReportKey names the ini section, ReportName is the display text, an empty
    /// Printer means the standard printer, and NumberOfCopies is the copy count.
    /// </summary>
    public class PinPrinterSetting
    {
        public string ReportKey { get; set; }
        public string ReportName {get; set; }
        public string Printer { get; set; }
        public int NumberOfCopies { get; set; }
    }
}
