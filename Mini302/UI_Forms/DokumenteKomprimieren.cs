/*
 * Lists the database's image documents in a grid with their stored sizes and, on request, converts
 * the checked ones to PDF and shrinks the database. OnFirstActivatePanel opens the shared context
 * _con and calls LoadData, which filters the document view to image extensions, fills sizes
 * through GetDokLength and pre-checks large rows. The toolbar handlers all work on the same
 * _dokumente list. They mark rows, unmark rows, preview the current row, or run KomprimiereDoks,
 * which converts checked rows, purges rows that have a DlDat, shrinks the file, reports sizes and
 * closes the panel.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSplashScreen;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_SplashWait;
using Pin.Mini302.Worker;
using Pin.Tools;

namespace Pin.Mini302.UI_Forms
{
    public partial class DokumenteKomprimieren : PinPanelChildV2
    {
        
        /// <summary>
        /// Parameterless constructor that passes menu id 0.
        /// </summary>
        public DokumenteKomprimieren() : this(0)
        {
        }

        
        public DokumenteKomprimieren(int menueId) : base(menueId)
        {
            this.CreateStandardButtons = false;
            this.ShowToolBar = true;
            this.ShowTitle = true;
            this.InitializeComponent();
            this.TitleText = "Datenbank/Dokumente komprimieren";
            this.MaskeIcon = Mini302.Resources.Icons.database_lightning;
            // The buttons are added once here, but every handler works on _dokumente, which stays
            // null until the panel is first activated.
            this.SetToolStripButtons();
            // Disposing the control also disposes the shared context _con.
            this.Disposed += OnDisposed;
        }

        
        public override void OnFirstActivatePanel()
        {
            // The context is created only once, so activating the panel again reuses it. LoadData
            // and the purge in KomprimiereDoks both run on it.
            if (this._con == null)
            {
                this._con = new Mini302Context(false);
            }

            this.LoadData();
            MessageBox.Show("Mit dieser Funktion können Sie Bilddokumente, die viel Speicherplatz belegen " +
                            "in platzsparende PDF-Dateien umwandeln und die Datenbankdatei komprimieren.\n" +
                            "Diese Funktion ist nicht umkehrbar.\nSie sollten vorher unbedingt eine " +
                            "Datensicherung machen!",
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        
        
        private void LoadData()
        {
            // Only documents whose Extension equals one of these strings are listed, so no other
            // document can ever be checked for conversion.
            string[] imageExtensions = { ".jpg", ".bmp", ".tif", ".tiff", ".gif", ".png" };
            this._dokumente = new BindingList<DokumentView>(DokumentView.GetView(this._con).Where(d => imageExtensions.Contains(d.Extension)).ToList());
            // Runs before the pre-check and fills SizeBytes on every row of the list just built.
            this.GetDokLength();
            // Rows of 0.3 MB or more start checked, so a 0.5 MB row is checked and a 0.29 MB row
            // is not. The user can change this in the Komprimieren column.
            this._dokumente.Where(d => d.SizeInMb >= 0.3).ForEach(d => d.Komprimieren = true);
            this.bsDokumente.DataSource = this._dokumente;
            this.gcDok.DataSource = this.bsDokumente;
        }

        
        /// <summary>
        /// Reads the byte length of each document's Inhalt column, one query per row, in a separate
        /// short-lived context while a wait form shows progress.
        /// </summary>
        private void GetDokLength()
        {
            SplashScreenManager.ShowForm(TordaLia.MainWindow, typeof(WaitKtLesen), false, false, false);
            SplashScreenManager.Default.SetWaitFormDescription("Berechne Dokumentgröße...");
            TordaLia.Logger.Info(String.Format("KomprimiereDoks: Berechne Länge für {0} Dokumente.",
                this._dokumente.Count));
            using (var tcon = new Mini302Context(false))
            {
                for (int i = 0; i < this._dokumente.Count; i++)
                {
                    SplashScreenManager.Default.SetWaitFormDescription(String.Format("Bearbeite Dokument {0} von {1}...", i + 1, this._dokumente.Count));
                    var doc = this._dokumente[i];
                    // DokumentId is bound to @p0. The query runs when FirstOrDefault enumerates
                    // it.
                    var l = tcon.Database.SqlQuery<int>("SELECT DATALENGTH(Inhalt) FROM Dokument WHERE DokumentId = @p0", doc.DokumentId);
                    // If no row matches, FirstOrDefault yields 0, so the size becomes 0.
                    doc.SizeBytes = l.FirstOrDefault();
                }

            }

            SplashScreenManager.CloseForm(false);
        }

        
        
        private void SetToolStripButtons()
        {
            this.AddStandardToolbarButton(PinMaskeButtons.Schliessen);
            // Start runs KomprimiereDoks. The other three buttons mark all rows, unmark all rows
            // and preview the current row.
            this.PanelToolStrip.Items.Add(new ToolStripButton("Start", Mini302.Resources.Icons.accept, this.KomprimiereDoks, ""));
            this.PanelToolStrip.Items.Add(new ToolStripButton("Alle markieren", Mini302.Resources.Icons.bullet_plus, this.MarkDoks, ""));
            this.PanelToolStrip.Items.Add(new ToolStripButton("Keine markieren", Mini302.Resources.Icons.bullet_minus, this.UnmarkDoks, ""));
            this.PanelToolStrip.Items.Add(new ToolStripButton("Vorschau", Mini302.Resources.Icons.magnifier, this.Preview, ""));
        }

        
        private void Preview(object sender, EventArgs e)
        {
            // Works only on the grid's current row and does nothing when there is none.
            var sel = this.bsDokumente.Current as DokumentView;
            if (sel == null)
            {
                return;
            }

            using (var tcon = new Mini302Context(false))
            {
                // Lookup only, nothing is saved, so change tracking is switched off.
                tcon.Configuration.AutoDetectChangesEnabled = false;
                var doc = tcon.Dokumente.Find(sel.DokumentId);
                if (doc != null)
                {
                    var ekvAsPdf = GespeicherteEinstellungen.EkvAnhaengeAlsPdf;
                    // Writes the stored document to disk, then a PDF version whose path is
                    // returned. Both files are temporary and deleted below.
                    DokumentWorker.WriteDokToDisk(doc, true);
                    var pdfFile = DokumentWorker.WriteDokToDiskAsPdf(doc);

                    var psi = new ProcessStartInfo { FileName = pdfFile };
                    using (var p = Process.Start(psi))
                    {
                        if (p != null)
                        {
                            // Waits for the viewer to exit so the files are not deleted while
                            // open. Process.Start returns null when no new process was started,
                            // and then deletion is attempted at once.
                            p.WaitForExit();
                            p.Close();
                        }
                    }

                    // Deletion errors, such as a file still being locked, are ignored.
                    try // to delete file
                    {
                        File.Delete(pdfFile);
                        File.Delete(doc.LocalPath);
                    }
                    catch { }
                    GespeicherteEinstellungen.EkvAnhaengeAlsPdf = ekvAsPdf;
                }
            }
        }

        private void MarkDoks(object sender, EventArgs e)
        {
            this.MarkUnmarkDoks(true);
        }

        private void UnmarkDoks(object sender, EventArgs e)
        {
            this.MarkUnmarkDoks(false);
        }

        
        private void MarkUnmarkDoks(bool markieren)
        {
            // Sets the flag on every row and rebinds so the grid shows the new values.
            this._dokumente.ForEach(d => d.Komprimieren = markieren);
            this.bsDokumente.DataSource = this._dokumente;
            this.gcDok.DataSource = this.bsDokumente;
        }

        
        private void KomprimiereDoks(object sender, EventArgs e)
        {
            // Commits a check box edit that is still open, so the count below includes the user's
            // last click.
            this.gvDok.PostEditor();
            // to compress
            var markedDocs = this._dokumente.Count(d => d.Komprimieren);
            // With nothing checked the user may still continue, and then only the purge and the
            // shrink run.
            if (markedDocs == 0 && MessageBox.Show("Nur Dokumente mit einem Haken in der Spalte \"Komprimieren\" werden in PDFs umgewandelt.\n" +
                                "Sie haben keine Dokumente ausgewählt. Wenn Sie fortfahren, wird nur die Datenbank komprimiert.\n" +
                                "Möchten Sie fortfahren?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }


            // With checked rows the user confirms the count first. Answering No returns before
            // anything is changed.
            if (markedDocs > 0 && MessageBox.Show(string.Format("Sollen die markierten {0} Dokumente in PDF-Dateien umgewandelt werden?", markedDocs),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Totals for the final report: the summed SizeInMb of converted documents before and
            // after conversion, and the file size before and after the shrink.
            double totalLenOld = 0;
            double totalLenNew = 0;
            double dbSizeOld = 0;
            double dbSizeNew = 0;

            var dbf = new DatabaseFunctions();
            // Measured before any change so the report can compare.
            dbSizeOld = dbf.DatabaseSizeInMb();

            SplashScreenManager.ShowForm(TordaLia.MainWindow, typeof(WaitKtLesen), false, false, false);
            SplashScreenManager.Default.SetWaitFormDescription("Komprimiere Dokumente...");

            TordaLia.Logger.Info(String.Format("KomprimiereDoks: Dokumentkomprimierung startet für {0} Dokumente.", markedDocs));
            var ekvAsPdf = GespeicherteEinstellungen.EkvAnhaengeAlsPdf;
            // The setting is cleared for the conversion loop and restored after it.
            GespeicherteEinstellungen.EkvAnhaengeAlsPdf = false;

            for (int i = 0; i < this._dokumente.Count; i++)
            {
                SplashScreenManager.Default.SetWaitFormDescription(String.Format("Bearbeite Dokument {0} von {1}...", i + 1, this._dokumente.Count));
                if (this._dokumente[i].Komprimieren)
                {
                    // Each document gets its own context, disposed after its save, so tracked
                    // entities do not pile up over the loop.
                    using (var tcon = new Mini302Context(false))
                    {
                        var doc = tcon.Dokumente.Find(this._dokumente[i].DokumentId);
                        // A row no longer found in the database is skipped and adds nothing to the
                        // totals.
                        if (doc == null)
                        {
                            continue;
                        }

                        // The old size is read before StoreDokument and the new size after it. A
                        // 2.40 MB image becoming a 0.35 MB PDF adds 2.40 to totalLenOld and 0.35
                        // to totalLenNew.
                        totalLenOld += doc.SizeInMb;
                        DokumentWorker.WriteDokToDisk(doc, true);
                        var pdfFile = DokumentWorker.WriteDokToDiskAsPdf(doc);

                        DokumentWorker.StoreDokument(doc, pdfFile);
                        totalLenNew += doc.SizeInMb;
                        // Saved per document, so documents converted before a later failure stay
                        // converted.
                        tcon.SaveChanges();

                        try // to delete file
                        {
                            File.Delete(pdfFile);
                            File.Delete(doc.LocalPath);
                        }
                        catch { }
                    }
                }

            }
            TordaLia.Logger.Info("KomprimiereDoks: PDF-Umwandlung abgeschlossen.");
            GespeicherteEinstellungen.EkvAnhaengeAlsPdf = ekvAsPdf;

            TordaLia.Logger.Info("KomprimiereDoks: Lösche gelöschte Dokumente.");
            // Permanently removes every Dokument row that has DlDat set, whether checked or not,
            // using the shared _con. The result is the number of deleted rows.
            var delFiles = this._con.Database.ExecuteSqlCommand("DELETE FROM Dokument WHERE DlDat IS NOT NULL");
            TordaLia.Logger.Info(String.Format("KomprimiereDoks: {0} gelöschte Dokumente endgültig gelöscht.", delFiles));

            TordaLia.Logger.Info("KomprimiereDoks: Verkleinere Datenbankdatei.");
            SplashScreenManager.Default.SetWaitFormDescription("Verkleinere Datenbank...");
            // The shrink runs after the purge so the space freed by the deleted rows can be
            // released, and the size is read again for the report.
            dbf.ShrinkDatabase();
            dbSizeNew = dbf.DatabaseSizeInMb();
            TordaLia.Logger.Info(string.Format("KomprimiereDoks: Datenbankdatei verkleinert. Größe alt: {0:F2} MB, neu: {1:F2} MB.",
                dbSizeOld, dbSizeNew));


            SplashScreenManager.CloseForm(false);

            MessageBox.Show(string.Format("Komprimierung abgeschlossen.\n\n" +
                                          "Ergebnisse:\n"+
                                          "Speicherplatz für Dokumente vor Komprimierung: {0:F2} MB \n" +
                                           "Speicherplatz für Dokumente nach Komprimierung: {1:F2} MB \n\n"+ 
                                           "Größe der Datenbank vor Komprimierung: {2:F2} MB \n"+
                                           "Größe der Datenbank nach Komprimierung: {3:F2} MB \n",
                    totalLenOld, totalLenNew, dbSizeOld, dbSizeNew),
                Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Information);

            TordaLia.Logger.Info("KomprimiereDoks: Komprimierung abgeschlossen.");
            // The panel closes after the summary, so the list, whose rows no longer match the
            // database, is not reused.
            this.Close();

        }


        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            if (this._con != null)
            {
                this._con.Dispose();
            }
        }


        /// <summary>
        /// Created on first activation and used to load the view and to purge deleted documents.
        /// </summary>
        private Mini302Context _con;
        /// <summary>
        /// The grid's rows, each carrying its size and Komprimieren flag. Null until LoadData runs.
        /// </summary>
        private BindingList<DokumentView> _dokumente;
    }
}
