// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    // Shows its MainView's rows in a DataGridView that fills the control
    public class GridControl : Control, ISupportInitialize
    {
        public const int NewItemRowHandle = -2147483647;
        internal const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            Tabelle = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersVisible = false, MultiSelect = false,
                AutoGenerateColumns = false, BackgroundColor = System.Drawing.SystemColors.Window,
            };
            Tabelle.DragEnter += (s, e) => OnDragEnter(e);
            Tabelle.DragOver += (s, e) => OnDragOver(e);
            Tabelle.DragDrop += (s, e) => OnDragDrop(e);
            Tabelle.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Tabelle);
        }

        internal DataGridView Tabelle { get; }

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// Stored only, as this stub shows no detail views, whereas DevExpress uses it to hide
        /// automatically created detail levels.
        /// </summary>
        public bool ShowOnlyPredefinedDetails { get; set; }
        // The printing library is always present in this stand-in
        public bool IsPrintingAvailable => true;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; mainView?.DatenGeaendert(); }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView?.Anzeigen(false);
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.GridControl = this;
                value.Anzeigen(true);
            }
        }

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set { base.AllowDrop = value; Tabelle.AllowDrop = value; }
        }

        /// <summary>
        /// Nothing is deferred here, whereas DevExpress suspends updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => mainView?.DatenGeaendert();

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            mainView?.DatenGeaendert();
        }

        public void ExportToPdf(string filePath) => TableFileWriter.WritePdf(filePath, Export());

        // Prints on the default printer; where there is none, writes the PDF to the temp folder
        public void Print()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) { PdfOhneDrucker(false); return; }
            using (var dokument = CreatePrintDocument()) dokument.Print();
        }

        // Lets the user choose the printer (none installed: the PDF goes into the temp folder as with Print)
        public void PrintDialog()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) { PdfOhneDrucker(false); return; }
            using (var dokument = CreatePrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = dokument, UseEXDialog = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) dokument.Print();
        }

        // Where no printer is installed (System.Drawing cannot preview then) the PDF is written and opened instead
        public void ShowPrintPreview()
        {
            // With a printer installed, the WinForms PrintPreviewDialog is shown instead of
            // DevExpress's own preview window with its toolbar.
            if (PrinterSettings.InstalledPrinters.Count == 0) { PdfOhneDrucker(true); return; }
            using (var dokument = CreatePrintDocument())
            using (var vorschau = new PrintPreviewDialog { Document = dokument, Width = 900, Height = 700 })
                vorschau.ShowDialog(FindForm());
        }

        internal string PdfOhneDrucker(bool oeffnen)
        {
            var datei = Path.Combine(Path.GetTempPath(), (string.IsNullOrEmpty(Name) ? "Tabelle" : Name) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
            ExportToPdf(datei);
            if (oeffnen)
                try { Process.Start(datei); }
                catch (Exception e) when (e is Win32Exception || e is InvalidOperationException) { }
            return datei;
        }

        // For the printing stand-in (PrintableComponentLink with Component = this grid)
        internal PrintDocument CreatePrintDocument() => new TablePrintDocument(Export());

        internal ExportTable Export() => mainView?.ErzeugeExport() ?? new ExportTable();
    }
}
