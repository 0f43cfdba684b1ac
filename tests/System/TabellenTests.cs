/*
 * Tests the "Tabelle" menu functions on a KostenTraegerSelectForm placed in a plain window: an
 * Excel export read back with NPOI, printing checked through the pdftotext tool, and grid options
 * and column layout taken from GespeicherteEinstellungen and kept in the ini. Output files are
 * found in the temp folder by their write time. The constructor makes sure a known Kostentraeger
 * row exists for the content checks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_SelectForms;
using Xunit;

namespace Mini302.Tests.Systemfunktionen
{
    /// <summary>
    /// Menü "Tabelle" (Abschnitt I) an der Kostenträger-Tabelle des Hauptfensters: Excel-Export, Drucken, Optionen, Layout
    /// </summary>
    [Collection("Datenbank")]
    public class TabellenTests : IClassFixture<SystemFixture>
    {
        /// <summary>
        /// xUnit runs the constructor before each test. The Any check makes sure the row with IK
        /// 109999990 is added only once.
        /// </summary>
        public TabellenTests()
        {
            using (var con = new Mini302Context(false))
            {
                if (!con.Kostentraeger.Any(k => k.IkNummer == 109999990))
                {
                    con.Kostentraeger.Add(new Kostentraeger { IkNummer = 109999990, Kassenart = "AO", Bezeichnung = "Testkasse Tabelle" });
                    con.SaveChanges();
                }
            }
        }

        /// <summary>
        /// The window and the control get fixed names before Show. Pop runs after Show, and
        /// DoEvents then processes the pending messages.
        /// </summary>
        private static KostenTraegerSelectForm Tabelle(Form fenster)
        {
            var tabelle = new KostenTraegerSelectForm { Name = "ktSelect", Dock = DockStyle.Fill };
            fenster.Name = "tabKt";
            fenster.Controls.Add(tabelle);
            fenster.Show();
            tabelle.Pop();
            Application.DoEvents();
            return tabelle;
        }

        /// <summary>
        /// Returns the most recently written file matching the pattern whose write time is at or
        /// after seit. Last() throws when no such file exists.
        /// </summary>
        private static string NeueDatei(DateTime seit, string muster) =>
            Directory.GetFiles(Path.GetTempPath(), muster).Where(f => File.GetLastWriteTime(f) >= seit).OrderBy(File.GetLastWriteTime).Last();

        [Fact]
        public void ExcelExportSchreibtDieTabelle()
        {
            // Starting one second back lets a file written within the same second still count as
            // new.
            var seit = DateTime.Now.AddSeconds(-1);
            using (var fenster = new Form())
            {
                try
                {
                    Tabelle(fenster).ExcelExport();
                }
                catch (Win32Exception)
                {
                    // hier ist kein Programm für .xlsx-Dateien installiert, das die Datei anzeigen könnte
                }
            }
            var datei = NeueDatei(seit, "*.xlsx");
            using (var stream = File.OpenRead(datei))
            {
                var blatt = new XSSFWorkbook(stream).GetSheetAt(0);
                // Walks rows 0 through LastRowNum and skips rows NPOI returns as null. All cells
                // are flattened into strings.
                var werte = Enumerable.Range(0, blatt.LastRowNum + 1).Select(blatt.GetRow).Where(r => r != null)
                                      .SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
                Assert.Contains("Testkasse Tabelle", werte);
                // The IK number must appear as the cell text "109999990".
                Assert.Contains("109999990", werte);
            }
            File.Delete(datei);
        }

        [Fact]
        public void DruckenOhneDruckerSchreibtPdf()
        {
            // With the preview switched off, Drucken prints directly; without a printer the test
            // expects a new PDF in the temp folder.
            GespeicherteEinstellungen.DruckVorschau = false;
            var seit = DateTime.Now.AddSeconds(-1);
            using (var fenster = new Form())
                Tabelle(fenster).Drucken();

            var pdf = NeueDatei(seit, "*.pdf");
            // pdftotext with "-" as its output argument writes the extracted text to standard
            // output, which is searched for the test row.
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                Assert.Contains("Testkasse Tabelle", p.StandardOutput.ReadToEnd());
            File.Delete(pdf);
        }

        [Fact]
        public void OptionenUndLayoutAusDenEinstellungen()
        {
            GespeicherteEinstellungen.TabelleShowGroupPanel = true;
            GespeicherteEinstellungen.TabelleShowAutoFilter = true;
            // All three settings are set before the first window is built, because the grid reads
            // them when it is created.
            GespeicherteEinstellungen.TabelleLayoutSpeichern = true;
            using (var fenster = new Form())
            {
                var view = Tabelle(fenster).GetGridView();
                Assert.True(view.OptionsView.ShowGroupPanel);
                Assert.True(view.OptionsView.ShowAutoFilterRow);

                // Width 333 and a hidden Ort column are saved into the ini and expected back in
                // the second window.
                view.Columns["Bezeichnung"].Width = 333;
                view.Columns["Ort"].Visible = false;
                ((BaseSelectForm)fenster.Controls[0]).SaveLayoutToIni();
            }
            using (var fenster = new Form())
            {
                var view = Tabelle(fenster).GetGridView();
                Assert.Equal(333, view.Columns["Bezeichnung"].Width);
                Assert.False(view.Columns["Ort"].Visible);
                ((BaseSelectForm)fenster.Controls[0]).DeleteLayoutFromIni();
            }
            // The group panel is switched off before the third window, which must then build its
            // grid without it.
            GespeicherteEinstellungen.TabelleShowGroupPanel = false;
            using (var fenster = new Form())
            {
                var view = Tabelle(fenster).GetGridView();
                Assert.True(view.Columns["Ort"].Visible);
                Assert.False(view.OptionsView.ShowGroupPanel);
            }
        }
    }
}
