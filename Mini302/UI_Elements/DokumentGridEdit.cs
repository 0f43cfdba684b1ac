/*
 * Shows the documents linked to one record in a DevExpress grid that is bound through bsDok to a
 * BindingList and backed by the control's own Mini302Context. LoadDoks replaces the list with the
 * documents found for a table name and id. New files come from the file dialog, the scanner, drag
 * and drop (including Outlook attachments written to temporary folders) or Word templates, and all
 * of them go through AddDokument, which adds each entity to both the list and the context.
 * SaveDoks stamps the table and id on every listed document, stores files that have a local path,
 * and then calls SaveChanges once. HasChanges reads the context's change tracker, and the context
 * is disposed together with the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Pin.Tools;
using Pin.Tools.Helpers.Office;
using Pin.Tools.Resources;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Mini302.Scan;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Elements
{
    /// <summary>
    /// DevExpress GridControl, das eine Dokumentliste anzeigt. Per Drag and Drop und Toolbar-Button können neue 
    /// Dokumente hinzugefügt werden.
    /// Das Control hat einen eigenen Mini302Context und muss nicht im restlichen Datenmodell gehalten werden.
    /// </summary>
    public class DokumentGridEdit : XtraUserControl
    {
        /// <summary>
        /// Private context created in the constructor and disposed in OnDisposed; every document
        /// added here is attached to it, so SaveDoks and HasChanges both work on this one context.
        /// </summary>
        protected Mini302Context _con;
        /// <summary>
        /// The list the grid shows through bsDok; LoadDoks replaces the instance, so
        /// bsDok.DataSource must be reset each time a new list is created.
        /// </summary>
        protected BindingList<Pin.Mini302.Datenbank.Daten.Dokument> _doks;
        /// <summary>
        /// Templates fetched by AddSerienbriefButton; each template menu item carries one of them
        /// in its Tag.
        /// </summary>
        private List<Pin.Mini302.Datenbank.Daten.Dokument> _vorlagenDokumente;
        /// <summary>
        /// Person given to AddSerienbriefButton and passed on to SerienbriefWorker.ErstelleDokument
        /// by both template handlers.
        /// </summary>
        private Pin.Mini302.Datenbank.Daten.Person _person;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.BindingSource bsDok;
        private DevExpress.XtraGrid.GridControl gcDok;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDok;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colExtension;
        private DevExpress.XtraGrid.Columns.GridColumn colAnDat;
        private DevExpress.XtraGrid.Columns.GridColumn colChDat;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkDeleted;
        protected System.Windows.Forms.ToolStrip toolDok;
        private DevExpress.XtraGrid.Columns.GridColumn colEkvDok;
        /// <summary>
        /// Read-only column bound to Size, shown with the caption "Größe".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        public DokumentGridEdit()
        {
            InitializeComponent();
            _con = new Mini302Context(false);
            _doks = new BindingList<Pin.Mini302.Datenbank.Daten.Dokument>();
            // Binds an empty list at once, so documents can be added before LoadDoks is ever
            // called, for example for a record that has no id yet.
            bsDok.DataSource = _doks;
            gvDok.DoubleClick += OnTableDokDoubleClick;
            // Drop support is enabled on the grid itself; DragEnter decides which data is
            // accepted, and DragDrop turns it into documents.
            gcDok.AllowDrop = true;
            gcDok.DragEnter += gcDok_DragEnter;
            gcDok.DragDrop += gcDok_DragDrop;
            // Runs after InitializeComponent because it fills toolDok, which the designer code
            // creates.
            CreateMainToolBar();
            // The Disposed event disposes the context; Dispose(bool) below only disposes the
            // designer components.
            this.Disposed += OnDisposed;
        }

        void OnDisposed(object sender, EventArgs eventArgs)
        {
            _con?.Dispose();
        }
        /// <summary>
        /// Lädt alle existierenden Dokumente, die mit dem entsprechenden Objekt (Tabelle) verknüpft sind.
        /// </summary>
        public void LoadDoks(string bezugTable, int bezugId)
        {
            // Upper-casing makes loading and saving use the same spelling, e.g. "person" and
            // "Person" both become "PERSON".
            bezugTable = bezugTable.ToUpper();
            // ToList copies the query result into the BindingList, so later additions go only to
            // this new list and the context.
            _doks = new BindingList<Pin.Mini302.Datenbank.Daten.Dokument>(DokumentWorker.GetDoks(_con, bezugId, bezugTable).ToList());
            bsDok.DataSource = _doks;
        }
        /// <summary>
        /// Speichert alle Dokumente, die mit einer Tabelle verknüpft sind zurück in die Datenbank
        /// </summary>
        public void SaveDoks(string bezugTable, int bezugId)
        {

            // Zuordnungen setzen
            bezugTable = bezugTable.ToUpper();
            // Every listed document, loaded or new, gets the given table and id; this lets a new
            // record collect documents first and receive its id on save.
            for (var i = 0; i < _doks.Count; i++)
            {
                _doks[i].BezugTable = bezugTable;
                _doks[i].BezugId = bezugId;

                // Only documents with a local path have file content to store; the others only get
                // their link fields updated.
                if (!string.IsNullOrWhiteSpace(_doks[i].LocalPath))
                {
                    var speicherWiederholen = true;
                    // The loop repeats while storing throws IOException and the user answers Yes;
                    // any other exception leaves SaveDoks before SaveChanges is reached.
                    while (speicherWiederholen)
                    {
                        try
                        {
                            DokumentWorker.StoreDokument(_doks[i], _doks[i].LocalPath);
                            speicherWiederholen = false;
                        }
                        catch (IOException ioe)
                        {
                            TordaLia.Logger.Warn(
                                $"DokumentWorker.StoreDokument, auf die Datei {_doks[i].Name}, ID={_doks[i].DokumentId} konnte nicht zugegriffen werden: {ioe.Message}");
                            // Yes starts another attempt on the same document; No ends the loop
                            // for this document and moves on to the next one.
                            speicherWiederholen =
                                System.Windows.Forms.MessageBox.Show("Auf das Dokument \"" + _doks[i].Name +
                                                                     "\" mit dem Dateinamen \"" +
                                                                     Path.GetFileName(_doks[i].LocalPath)
                                                                     + "\" kann nicht zugegriffen werden. Wahrscheinlich ist es noch in einer anderen Anwendung geöffnet. " +
                                                                     "\n\nSchliessen Sie diese Anwendung und klicken auf \"Ja\" für einen neuen Speicherversuch." +
                                                                     "\n\nKlicken Sie auf \"Nein\", um das Dokument nicht zu speichern.",
                                    Application.ProductName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;

                            // Abbruch, ohne wieder zu holen? 
                            if (!speicherWiederholen && _doks[i].DokumentId == 0)
                            {
                                // Gespeichertes Dok löschen
                                _doks[i].MarkDeleted = true;
                            }
                        }
                    }
                }
            }

            // A single SaveChanges writes the link fields, the new documents and any MarkDeleted
            // flags set above.
            _con.SaveChanges();
        }
        /// <summary>
        /// Erzungt ein neues Dokument aus den angegebenen Daten
        /// </summary>
        /// <param name="sourcePath">Pfad zu einer Datei auf der Festplatte), die als Dokument gehalten werden soll</param>
        /// <param name="noStore">Nicht auf den Datentraeger verschieben, da die Datei hier schon direkt nach der Erstellung erzeugt wurde</param>
        public Pin.Mini302.Datenbank.Daten.Dokument AddDokument(string name, string sourcePath, bool noStore = false)
        {
            // With noStore the file is not stored here, so the caller sets LocalPath and Extension
            // itself, as both template handlers do; SaveDoks stores it later from LocalPath.
            var d = new Pin.Mini302.Datenbank.Daten.Dokument();
            if (!noStore)
                DokumentWorker.StoreDokument(d, sourcePath);
            d.Name = name;
            // Adding to the list shows the document in the grid; adding to the context marks it
            // Added, so SaveChanges inserts it and HasChanges reports true.
            _doks.Add(d);
            _con.Dokumente.Add(d);
            return d;
        }

        public List<Pin.Mini302.Datenbank.Daten.Dokument> GetDokumentListe()
        {
            // PostEditor commits a value still open in a cell editor, so a name typed but not yet
            // confirmed is included in the returned list.
            gvDok.PostEditor();
            return _doks.ToList();
        }

        #region private
        // Öffnet das gerade selektierte Dokument in der mit der Datei verbundenen Anwendung
        protected virtual void OnTableDokDoubleClick(object sender, EventArgs e)
        {
            // Current is null when the list is empty, so the pattern fails and nothing opens; the
            // OPEN button also calls this with null arguments.
            if (bsDok.Current is Pin.Mini302.Datenbank.Daten.Dokument d)
            {
                DokumentWorker.OpenDocument(d);
            }
        }
        // Toolbar erzeugen
        protected virtual void CreateMainToolBar()
        {
            toolDok.GripStyle = ToolStripGripStyle.Hidden;
            toolDok.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // The item name passed as the fourth argument is the key DokToolClick switches on and
            // is also used here to look the item up for its tooltip.
            toolDok.Items.Add(new ToolStripButton("", PinStandardIcons.page_white_add, DokToolClick, "NEU"));
            toolDok.Items["NEU"].ToolTipText = "Neues Dokument hinzufügen";
            toolDok.Items.Add(new ToolStripButton("", PinStandardIcons.folder, DokToolClick, "OPEN"));
            toolDok.Items["OPEN"].ToolTipText = "Ausgewähltes Dokument öffnen";
            toolDok.Items.Add(new ToolStripButton("", Icons.image_add, DokToolClick, "SCAN"));
            toolDok.Items["SCAN"].ToolTipText = "Dokument von Scanner lesen";
            toolDok.Items.Add(new ToolStripButton("", Icons.page_white_acrobat, DokToolClick, "TOPDF"));
            toolDok.Items["TOPDF"].ToolTipText = "Markiertes Dokument in PDF-Format umwandeln";
        }
        /// <summary>
        /// Dokumenttemplates werden als Buttons angezeigt und können als Basis für neues Dokument verwendet werden
        /// </summary>
        public void AddSerienbriefButton(Pin.Mini302.Datenbank.Daten.Person person)
        {
            // Each call fetches the templates again, replaces the stored person and adds one more
            // SERIE drop-down button to the toolbar.
            _vorlagenDokumente = DokumentWorker.GetVorlagenDokumente();
            _person = person;

            var vorlagenButton = new ToolStripDropDownButton("", PinStandardIcons.Word2010, null, "SERIE")
            {
                ToolTipText = "Neues Word-Dokument aus Vorlage"
            };
            // Each template gets a submenu with two actions; both carry the template in Tag so the
            // shared click handlers know which template was chosen.
            foreach (var vorlage in _vorlagenDokumente)
            {
                var menuItem = new ToolStripMenuItem(vorlage.Name, PinStandardIcons.Word2010) { Tag = vorlage };
                vorlagenButton.DropDownItems.Add(menuItem);

                var menuAsWord = new ToolStripMenuItem("Ausgabe in ein Word-Dokument", PinStandardIcons.page_white_word,
                                                 DokAusVorlageErstellenClick, FormDokFunktionen.WordEinDokument.ToString())
                { Tag = vorlage, ToolTipText = "Ein Worddokument mit Kundendaten erzeugen und zur weiteren Bearbeitung öffnen" };
                var menuAsPdf = new ToolStripMenuItem("Ausgabe in ein PDF-Dokument", PinStandardIcons.pdfIcon,
                                                 PdfAusVorlageErstellenClick, FormDokFunktionen.WordEinDokument.ToString())
                { Tag = vorlage, ToolTipText = "Ein Worddokument mit Kundendaten erzeugen, als PDF speichern und der Dokumentliste hinzufügen." };

                menuItem.DropDownItems.Add(menuAsWord);
                menuItem.DropDownItems.Add(menuAsPdf);
            }
            toolDok.Items.Add(vorlagenButton);
        }

        // Nur erzeugen ohne Druck
        void PdfAusVorlageErstellenClick(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem item)
            {
                if (item.Tag is Pin.Mini302.Datenbank.Daten.Dokument vorlage)
                {
                    // The generated file is added with noStore, and its own extension is taken
                    // from the returned path rather than from the template.
                    var gefiltert = SerienbriefWorker.ErstelleDokument(vorlage.DokumentId, _person, FormDokFunktionen.WordPdf, true);
                    var dok = AddDokument(vorlage.Name, gefiltert, true);
                    dok.LocalPath = gefiltert;
                    dok.Extension = Path.GetExtension(gefiltert);
                    // Opens the generated file with the application associated with its extension.
                    Process.Start(dok.LocalPath);
                }
            }
        }

        // Nur erzeugen
        void DokAusVorlageErstellenClick(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem item)
            {
                if (item.Tag is Pin.Mini302.Datenbank.Daten.Dokument vorlage)
                {
                    // Unlike the PDF handler, the extension is copied from the template, and the
                    // file is not opened here.
                    var word = SerienbriefWorker.ErstelleDokument(vorlage.DokumentId, _person, FormDokFunktionen.WordEinDokument, false);
                    var dok = AddDokument(vorlage.Name, word, true);
                    dok.LocalPath = word;
                    dok.Extension = vorlage.Extension;
                }
            }
        }
        /// <summary>
        /// Blendet die eKV Spalte und deren Steuerelement aus dem Feld aus. Wird aktuell an Dokumenten nicht unterstuetzt
        /// </summary>
        public void HideEkvColumn()
        {
            // Hides the column and also removes it from the customization form, so the user cannot
            // show it again.
            gvDok.Columns.ColumnByFieldName("MitEkvSenden").Visible = false;
            gvDok.Columns.ColumnByFieldName("MitEkvSenden").OptionsColumn.ShowInCustomizationForm = false;
        }
        /// <summary>
        /// Wird von außen abgefragt, z.B, für den SaveButton: Hat sich seit dem Aufruf von LoadDocs etwas in der DB geändert?
        /// </summary>
        public bool HasChanges
        {
            get
            {
                // Only Modified and Added entries count; documents from AddDokument stay Added
                // until SaveDoks, and entities in the Deleted state are not reported.
                return _con.ChangeTracker.Entries().Any(e => e.State == EntityState.Modified || e.State == EntityState.Added);
            }
        }
        // Menuclick
        protected virtual void DokToolClick(object sender, EventArgs e)
        {
            if (sender is ToolStripItem tsi)
            {
                // The cases match the item names given in CreateMainToolBar; unknown names are
                // ignored, so subclasses that add items must override this method too.
                switch (tsi.Name)
                {
                    case "NEU":
                        AddDokWithDialog();
                        break;
                    case "OPEN":
                        // Reuses the double-click handler, which only reads bsDok.Current.
                        OnTableDokDoubleClick(null, null);
                        break;
                    case "SCAN":
                        GetDocumentFromScanner();
                        break;
                    case "TOPDF":
                        ConvertDoksToPdf();
                        break;
                }
            }
        }

        // Besonderes Feature fuer Scans im JPEG Format: Diese in PDF umwandeln, nachdem sie als Anhang zur Person gespeichert wurden
        private void ConvertDoksToPdf()
        {
            if (bsDok.Current is Pin.Mini302.Datenbank.Daten.Dokument d)
            {
                // A document without a local path is written to disk first, because the extension
                // test below reads LocalPath.
                if (string.IsNullOrEmpty(d.LocalPath))
                {
                    DokumentWorker.WriteDokToDisk(d, false);
                }
                // The comparison ignores case, so "SCAN.JPG" matches ".jpg".
                if (new[] { ".jpg", ".bmp", ".tif", ".gif", ".png" }.Contains(Path.GetExtension(d.LocalPath),
                                                                              StringComparer.InvariantCultureIgnoreCase))
                {
                    var meldung = $"Möchten Sie das Dokument \"{d.Name}\" in eine PDF-Datei umwandeln?";

                    if (MessageBox.Show(meldung, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    var pdfPath = DokumentWorker.WriteDokToDiskAsPdf(d);
                    // The PDF is stored into the same entity and LocalPath is redirected, so a
                    // later SaveDoks stores the PDF rather than the image.
                    DokumentWorker.StoreDokument(d, pdfPath);

                    d.LocalPath = pdfPath;
                }
                else
                {
                    MessageBox.Show("Nur Bild-Dateien können in PDF-Dateien umgewandelt werden.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // Toolbutton für das Scannen abarbeiten
        void GetDocumentFromScanner()
        {
            var sw = new ScanWorker();
            // The stored setting caps the scan size in megabytes; a null or empty result adds
            // nothing.
            var scfn = sw.ScanWithOptionalShrink(Einstellungen.GespeicherteEinstellungen.MaxScanSizeMb);

            if (!string.IsNullOrEmpty(scfn))
            {
                // Every scan gets the name "Scan", which the user can change in the grid.
                AddDokument("Scan", scfn);
            }
        }
        // Toolbutton für das Hinzufügen abarbeiten
        void AddDokWithDialog()
        {
            using (var o = new OpenFileDialog())
            {
                o.Title = @"Dokument(e) zum Hinzufügen auswählen";
                o.Multiselect = true;
                if (o.ShowDialog() == DialogResult.OK)
                {
                    foreach (var t in o.FileNames)
                    {
                        // Paths that no longer exist are skipped; the name drops the folder and
                        // extension, e.g. "C:\a\Bericht.docx" becomes "Bericht".
                        if (File.Exists(t))
                            AddDokument(Path.GetFileNameWithoutExtension(t), t);
                    }
                }
            }
        }

        void gcDok_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops and file descriptors get the Copy effect; otherwise Effect stays
            // unchanged and the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true) || e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        void gcDok_DragDrop(object sender, DragEventArgs e)
        {
            string[] s;
            var tempnames = new List<string>();
            var deletenames = new List<string>();
            // Explorer drops supply paths directly; these files are used where they are and are
            // never deleted.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                s = (string[])e.Data.GetData(DataFormats.FileDrop);
                tempnames.AddRange(s);
            }
            else if (e.Data.GetDataPresent("FileGroupDescriptorW"))
            {
                // from outlook
                var oDataObject = new OutlookDataObject(e.Data);
                // Names and contents are parallel arrays, matched by index.
                var fileNames = (string[])oDataObject.GetData("FileGroupDescriptorW");
                var fileStreams = (MemoryStream[])oDataObject.GetData("FileContents");
                for (var fileInd = 0; fileInd < fileNames.Length; fileInd++)
                {
                    var fileName = fileNames[fileInd];
                    var fileStream = fileStreams[fileInd];
                    // A fresh folder for each attachment keeps files with the same name from
                    // overwriting each other and lets the folder be removed afterwards.
                    var tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(tempDir);
                    // GetFileName strips any folder part from the attachment name before it is
                    // combined with the temporary folder.
                    fileName = Path.Combine(tempDir, Path.GetFileName(fileName));
                    var fs = File.Create(fileName);
                    fileStream.WriteTo(fs);
                    fs.Close();
                    tempnames.Add(fileName);
                    deletenames.Add(fileName);
                }
            }

            // AddDokument stores each file at once, so the temporary copies can be deleted after
            // this loop.
            foreach (var temp in tempnames)
            {
                AddDokument(Path.GetFileNameWithoutExtension(temp), temp);
            }
            // Failures while deleting are ignored, so a locked file and its folder stay in the
            // temp directory.
            foreach (var temp in deletenames)
            {
                try
                {
                    File.Delete(temp);
                    Directory.Delete(Path.GetDirectoryName(temp));
                }
                catch
                {
                    // ignored
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes only the designer components; the context is released by the Disposed handler
        /// registered in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: bsDok is typed to Dokument, the grid sorts by ChDat descending so the
        /// most recently changed documents come first, and the AnDat column is created but not made
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsDok = new System.Windows.Forms.BindingSource(this.components);
            this.gcDok = new DevExpress.XtraGrid.GridControl();
            this.gvDok = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEkvDok = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAnDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChDat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolDok = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.bsDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDok)).BeginInit();
            this.SuspendLayout();
            // 
            // bsDok
            // 
            this.bsDok.DataSource = typeof(Pin.Mini302.Datenbank.Daten.Dokument);
            // 
            // gcDok
            // 
            this.gcDok.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDok.DataSource = this.bsDok;
            this.gcDok.Location = new System.Drawing.Point(3, 28);
            this.gcDok.MainView = this.gvDok;
            this.gcDok.Name = "gcDok";
            this.gcDok.Size = new System.Drawing.Size(480, 220);
            this.gcDok.TabIndex = 0;
            this.gcDok.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDok});
            // 
            // gvDok
            // 
            this.gvDok.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colExtension,
            this.colEkvDok,
            this.colAnDat,
            this.colChDat,
            this.colMarkDeleted,
            this.gridColumn1});
            this.gvDok.GridControl = this.gcDok;
            this.gvDok.Name = "gvDok";
            this.gvDok.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colChDat, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 223;
            // 
            // colExtension
            // 
            this.colExtension.Caption = "Typ";
            this.colExtension.FieldName = "Extension";
            this.colExtension.Name = "colExtension";
            this.colExtension.OptionsColumn.AllowEdit = false;
            this.colExtension.OptionsColumn.ReadOnly = true;
            this.colExtension.Visible = true;
            this.colExtension.VisibleIndex = 1;
            this.colExtension.Width = 39;
            // 
            // colEkvDok
            // 
            this.colEkvDok.Caption = "Für eKV";
            this.colEkvDok.FieldName = "MitEkvSenden";
            this.colEkvDok.Name = "colEkvDok";
            this.colEkvDok.Visible = true;
            this.colEkvDok.VisibleIndex = 3;
            this.colEkvDok.Width = 81;
            // 
            // colAnDat
            // 
            this.colAnDat.Caption = "Angelegt";
            this.colAnDat.FieldName = "AnDat";
            this.colAnDat.Name = "colAnDat";
            this.colAnDat.OptionsColumn.AllowEdit = false;
            this.colAnDat.OptionsColumn.ReadOnly = true;
            this.colAnDat.Width = 142;
            // 
            // colChDat
            // 
            this.colChDat.Caption = "Geändert";
            this.colChDat.FieldName = "ChDat";
            this.colChDat.Name = "colChDat";
            this.colChDat.OptionsColumn.AllowEdit = false;
            this.colChDat.OptionsColumn.ReadOnly = true;
            this.colChDat.Visible = true;
            this.colChDat.VisibleIndex = 4;
            this.colChDat.Width = 111;
            // 
            // colMarkDeleted
            // 
            this.colMarkDeleted.Caption = "Löschen?";
            this.colMarkDeleted.FieldName = "MarkDeleted";
            this.colMarkDeleted.Name = "colMarkDeleted";
            this.colMarkDeleted.Visible = true;
            this.colMarkDeleted.VisibleIndex = 5;
            this.colMarkDeleted.Width = 97;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Größe";
            this.gridColumn1.FieldName = "Size";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 103;
            // 
            // toolDok
            // 
            this.toolDok.Location = new System.Drawing.Point(0, 0);
            this.toolDok.Name = "toolDok";
            this.toolDok.Size = new System.Drawing.Size(486, 25);
            this.toolDok.TabIndex = 1;
            this.toolDok.Text = "toolStrip1";
            // 
            // DokumentGridEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolDok);
            this.Controls.Add(this.gcDok);
            this.Name = "DokumentGridEdit";
            this.Size = new System.Drawing.Size(486, 251);
            ((System.ComponentModel.ISupportInitialize)(this.bsDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
