/*
 * Tests that send an insurer invoice's billing file, rebuild an invoice under its old number,
 * activate insurers for normal operation and continue the transfer numbering after a manual edit.
 * The UI tests open KassenRechnungDisplayForm or UebertragungsNummernEditDlg without showing them.
 * They reach private controls, handlers and contexts through Feld and reflection. MitMailOrdner
 * points the mail settings at a temporary folder, so a sent mail is written there as an .eml file;
 * afterwards it resets the dispatch setting and deletes that folder and new temp files. Results
 * are read through a new Mini302Context.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Tools;
using Mini302.Tests.Stammdaten;
using Xunit;

namespace Mini302.Tests.Abrechnung
{
    [Collection("Datenbank")]
    public class KassenRechnungVersandTests : IClassFixture<AbrechnungsFixture>
    {
        /// <summary>
        /// Walks from the object's own type up through its base types and looks on each level first
        /// for a field, then for a property of that name; DeclaredOnly per level is used because
        /// private members of a base type are not returned when asking the derived type. Throws
        /// MissingMemberException when no level has the name.
        /// </summary>
        private static object Feld(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
                var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        [Fact]
        public void Job27_Job34_UebertragenSchicktZipPerMailAnAsBremen()
        {
            MitMailOrdner((postausgang, start) =>
            {
                var rechnung = AbrechnungsFixture.NeueRechnung();
                AbrechnungsFixture.AlsAdmin();
                using (var maske = new KassenRechnungDisplayForm(rechnung.KopfId, 220))
                {
                    // CreateControl creates the handles without showing the form;
                    // OnFirstActivatePanel is then called by hand because no real activation
                    // happens.
                    maske.CreateControl();
                    maske.OnFirstActivatePanel();
                    var leiste = (ToolStrip)Feld(maske, "PanelToolStrip");
                    // The private click handler is invoked directly with the SENDFIRST item, in
                    // the event arguments a toolbar click passes.
                    typeof(KassenRechnungDisplayForm).GetMethod("PanelToolStripClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(maske, new object[] { new ToolStripItemClickedEventArgs(leiste.Items["SENDFIRST"]) });
                    // The dispatch date field must show today in the short date format of the
                    // current culture.
                    Assert.Equal(DateTime.Today.ToShortDateString(), ((Control)Feld(maske, "dfVersDat")).Text);
                }

                using (var con = new Mini302Context(false))
                {
                    var edr = con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId);
                    Assert.NotNull(edr.DatumVersand);
                    // Exactly one mail must have been written into the folder.
                    var mail = File.ReadAllText(Directory.GetFiles(postausgang, "*.eml").Single());
                    Assert.Contains("abrechnung@as-bremen.de", mail);
                    // The subject must be exactly the IK that also stands as sender in the UNB
                    // segment, ended by CRLF.
                    Assert.Contains("Subject: 330123456\r\n", mail);
                    // The mail must name the transfer file without its extension, prefixed by that
                    // IK and an underscore.
                    Assert.Contains("330123456_" + Path.GetFileNameWithoutExtension(edr.DateiNameUebertragung), mail);
                    Assert.True(con.Kostentraeger.Any(k => k.IkNummer == 330400027)); // AS Bremen als Kostenträger angelegt
                }
                // Only print output produced since start is searched, so output of earlier tests
                // is not picked up.
                var begleitschein = AbrechnungsFixture.GedruckterText("Begleitschein", start);
                Assert.Contains("Begleitschein zur Datenlieferung", begleitschein);
                Assert.Contains(rechnung.ExtKopfNo, begleitschein);
            });
        }

        [Fact]
        public void NeuUebertragenLegtDieKnoepfeDerNeuGeladenenRechnungNichtDoppeltAn()
        {
            MitMailOrdner((postausgang, start) =>
            {
                var rechnung = AbrechnungsFixture.NeueRechnung();
                AbrechnungsFixture.AlsAdmin();
                // The worker creates and sends the file first, so the form opens on an invoice
                // that has already been transferred.
                new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
                new PelnelixWorker().SendAbrechnung(rechnung.KopfId);
                // Meldungen answers the confirmation with Yes, so SENDNEW goes ahead.
                using (new Meldungen(DialogResult.Yes))   // "Wollen Sie die Daten jetzt neu übertragen?"
                using (var maske = Maske.Oeffnen(new KassenRechnungDisplayForm(rechnung.KopfId, 220)))
                {
                    Maske.Klick(maske, "SENDNEW");
                    // Unnamed items such as separators are left out before the check.
                    var knoepfe = ((ToolStrip)Feld(maske, "PanelToolStrip")).Items.Cast<ToolStripItem>().Select(i => i.Name).Where(n => n != "").ToList();
                    Assert.Contains("SENDNEW", knoepfe);
                    // Comparing with Distinct fails if the toolbar of the reloaded invoice holds
                    // any button name twice.
                    Assert.Equal(knoepfe.Distinct(), knoepfe);
                }
            });
        }

        // Abrechnungsversand per Mail in einen Ordner; danach Versandweg zurück und Ordner, Abrechnungsdaten, Auftragsdatei und ZIP gelöscht
        private static void MitMailOrdner(Action<string, DateTime> test)
        {
            // A fresh folder name per run keeps mails of earlier runs out of the count.
            var postausgang = Path.Combine(Path.GetTempPath(), "mail_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(postausgang);
            // Target 3 with a passed server test and the folder as server name sends the mail into
            // the folder; the finally block sets the target back to 1 and clears the test flag.
            GespeicherteEinstellungen.AbrechnungsVersandziel = 3;
            GespeicherteEinstellungen.MailServerTestSuccess = true;
            GespeicherteEinstellungen.MailServerName = postausgang;
            // Start is taken before the test, so cleanup can tell its temp files from older ones
            // by write time.
            var start = DateTime.Now;
            try
            {
                test(postausgang, start);
            }
            finally
            {
                GespeicherteEinstellungen.AbrechnungsVersandziel = 1;
                GespeicherteEinstellungen.MailServerTestSuccess = false;
                Directory.Delete(postausgang, true);
                // Only temp files with SOL in the name written since start are deleted.
                foreach (var datei in Directory.GetFiles(Path.GetTempPath(), "*SOL*").Where(d => File.GetLastWriteTime(d) >= start))
                    File.Delete(datei);
            }
        }

        [Fact]
        public void Job34_NeuUebertragenErsetztRechnungUnterGleicherNummer()
        {
            var alt = AbrechnungsFixture.NeueRechnung();
            var worker = new PelnelixWorker();
            worker.CreateAbrechnung(alt.KopfId);

            // unter der Rückfrage von "Neu übertragen"
            int neuId = AbrechnungsWorker.RecreateKassenRechnung(alt.KopfId);
            worker.CreateAbrechnung(neuId);

            using (var con = new Mini302Context(false))
            {
                var neu = con.Koepfe.Find(neuId);
                // The replacement gets a new KopfId but keeps ExtKopfNo, the old invoice is marked
                // with DlDat, and both carry the same prescription positions in the same order.
                Assert.NotEqual(alt.KopfId, neuId);
                Assert.Equal(alt.ExtKopfNo, neu.ExtKopfNo);
                Assert.NotNull(con.Koepfe.Find(alt.KopfId).DlDat);
                Assert.Equal(alt.Positionen.Select(p => p.VorgaengerPositionId), neu.AktiveRezeptPositionen.Select(p => p.VorgaengerPositionId));
                // Each invoice has exactly one file, and index 5 of its UNB segment must differ,
                // so the rebuilt file takes a new transfer number.
                var nummern = new[] { alt.KopfId, neuId }.Select(id => con.PelnelixDateiReferenzen.Single(r => r.KopfId == id).Daten.Split('+')[5]).ToArray();
                Assert.NotEqual(nummern[0], nummern[1]);
            }
        }

        [Fact]
        public void Job29_FreigeschalteteKasseWirdImNormalbetriebAbgerechnet()
        {
            // über die Datenannahmestelle werden alle angeschlossenen Kassen freigeschaltet, eine unbekannte IK nicht
            Assert.False(KostentraegerWorker.AddToNormalbetrieb(101234567, AbrechnungsFixture.IkMandant).Success);
            var info = KostentraegerWorker.AddToNormalbetrieb(AbrechnungsFixture.IkDaMit, AbrechnungsFixture.IkMandant);
            Assert.True(info.Success);
            // KtsToAdd must then hold only the fixture's insurer.
            Assert.Equal(new[] { AbrechnungsFixture.IkKasse }, info.KtsToAdd.Select(k => k.IkNummer));

            var rechnung = AbrechnungsFixture.NeueRechnung();
            new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
            using (var con = new Mini302Context(false))
                Assert.EndsWith("+2'", con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId).Daten.Split('\n')[0].TrimEnd());
        }

        [Fact]
        public void Job35_UebertragungsnummernNennenDieAnnahmestelleUndDieGeaenderteWirdFortgesetzt()
        {
            // A first file is created so that a numbering row exists for the fixture's acceptance
            // office when the dialog loads.
            new PelnelixWorker().CreateAbrechnung(AbrechnungsFixture.NeueRechnung().KopfId);
            using (var dlg = new UebertragungsNummernEditDlg())
            {
                // The grid sits inside the private gcUn control, so Feld is applied twice.
                var tabelle = (DataGridView)Feld(Feld(dlg, "gcUn"), "Tabelle");
                // FormattedValue is the text the cell shows, not the stored value.
                Assert.Contains(tabelle.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[1].FormattedValue, "DAV Mit")); // Spalte "Annahmestelle"
                // The row for IkDaMit is changed in the dialog's own list and saved through the
                // dialog's private context.
                var nummer = ((System.Collections.Generic.List<PelnelixDateiNummer>)((BindingSource)Feld(dlg, "bsUn")).DataSource)
                    .Single(n => n.IkDaMit == AbrechnungsFixture.IkDaMit);
                nummer.LetzteNummer = 41;
                ((Mini302Context)Feld(dlg, "_con")).SaveChanges(); // "Speichern" nach der Rückfrage
            }
            var rechnung = AbrechnungsFixture.NeueRechnung();
            new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
            using (var con = new Mini302Context(false))
                Assert.Equal("00042", con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId).Daten.Split('+')[5]);
        }
    }
}
