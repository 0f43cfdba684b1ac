/*
 * Works through the prescription edit form and the workers behind it against the shared test
 * database. Forms and dialogs are created with helpers from the base class and driven by setting
 * field values, validating and clicking. The results are read back through fresh Mini302Context
 * instances. Covered are saving a new prescription, position amounts and catalogue text, adding a
 * position tab and deleting. Also covered are recreating an invoice, copying, reading a card
 * reader file, ICD-10 search, the cost-estimate address and reason dialogs, and building a
 * prescription from a scan result.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mini302.Tests.Datenbank;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.UI_SelectFields;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Database.EF;
using SellaRen;
using Xunit;

namespace Mini302.Tests.Rezept
{
    /// <summary>
    /// Shares the Datenbank collection with the eKV tests, so these tests run one after another
    /// against the same database.
    /// </summary>
    [Collection("Datenbank")]
    public class RezeptBearbeitenTests : RezeptTestBasis, IClassFixture<DatenbankFixture>
    {
        [Fact]
        public void NeuesRezeptWirdUeberDieMaskeGespeichert()
        {
            GespeicherteEinstellungen.KeineRezeptNummerBeimSpeichernZeigen = true;
            GespeicherteEinstellungen.KeineRezeptWarnungZeigen = true;
            GespeicherteEinstellungen.KundeImmerImKundenstammSpeichern = true;
            // Id 0 together with a prepared Kopf opens the form for a new prescription.
            var form = NeueMaske(() => new RezeptEditForm(0, NeuesRezept("Neumann"), 110));
            // SaveClose saves and closes the form, so it is disposed afterwards.
            Klick(form, "SaveClose");
            Assert.True(form.IsDisposed);

            using (var con = new Mini302Context(false))
            {
                // The prescription is found by the patient's last name, which each test chooses
                // differently.
                var kopf = con.Koepfe.Include(k => k.Positionen).Single(k => k.Person.Nachname == "Neumann");
                Assert.Equal(18, kopf.Typ);
                Assert.False(string.IsNullOrEmpty(kopf.ExtKopfNo));
                Assert.Equal(IkKasse, kopf.Rezept.IkKasse);
                Assert.Equal("0899990001", kopf.Positionen.Single().Artikeldaten.HilfsmittelNummer);
                Assert.Equal("12345", kopf.Person.Hausadresse.Plz);
            }
        }

        [Fact]
        public void PositionZeigtNachDemVerlassenDerFelderBetraegeUndKatalogtextUndSpeichertSie()
        {
            GespeicherteEinstellungen.KeineRezeptNummerBeimSpeichernZeigen = true;
            GespeicherteEinstellungen.KeineRezeptWarnungZeigen = true;
            GespeicherteEinstellungen.KundeImmerImKundenstammSpeichern = true;
            // The catalogue path points into the stubs folder, relative to the source folder that
            // SystemFixture.Quellen returns.
            TordaLia.Ini.SetIniValue(IniType.Global, "System", "HimiKatalogXmlPfad", Path.Combine(Systemfunktionen.SystemFixture.Quellen(), "..", "..", "stubs", "UpdateServer", "Dateien", "hmv", "hmv.xml"));
            var form = NeueMaske(() => new RezeptEditForm(0, NeuesRezept("Rechner"), 110));
            // The position editor is found by walking up the parents of its price field until a
            // RezeptPosEdit is reached.
            Control pos = form.Controls.Find("dfEinzelPreis", true).First();
            while (!(pos is RezeptPosEdit)) pos = pos.Parent;
            foreach (var (feld, text) in new[] { ("dfEinzelPreis", "120"), ("dfBetragKasse", "100") })
            {
                var edit = Feld<TextEdit>(pos, feld);
                edit.Text = text;                                               // getippt
                edit.DoValidate();                                              // Feld verlassen
            }
            Feld<HimiNummerDropDown>(pos, "himiNummerDropDown1").EditValue = "0899990001 - Kopieeinlage Leder";   // aus dem Katalog gewählt

            Assert.Equal($"{240m:c}", Feld<TextEdit>(pos, "dfGesamtPreis").Text);          // 2 x 120
            Assert.Equal($"{20m:c}", Feld<TextEdit>(pos, "dfBetragVersicherter").Text);    // 120 - 100
            Assert.Equal("Kopieeinlage Leder", Feld<TextEdit>(pos, "textEdit2").Text);
            Klick(form, "SaveClose");
            using (var con = new Mini302Context(false))
            {
                var gespeichert = con.Koepfe.Include(k => k.Positionen).Single(k => k.Person.Nachname == "Rechner").Positionen.Single();
                // The 20 shown as the insured person's share is stored as EigenAnteil.
                Assert.Equal(20m, gespeichert.EigenAnteil);
                Assert.Equal("Kopieeinlage Leder", gespeichert.Artikeldaten.Bezeichnung);
            }
        }

        [Fact]
        public void KlickAufNeuZeigtDieNeuePosition()
        {
            var form = NeueMaske(() => new RezeptEditForm(0, NeuesRezept("Reiter"), 110));
            var reiter = Feld<XtraTabControl>(form, "tabControl");
            // The rectangle of the '(neu)' tab is taken from the tab control, and a left click at
            // its centre is sent through OnMouseDown.
            var neu = ((TabControl)reiter).GetTabRect(reiter.TabPages.IndexOf(reiter.TabPages.Single(p => p.Text == "(neu)")));
            Rufe(reiter, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, neu.X + neu.Width / 2, neu.Y + neu.Height / 2, 0));
            // DoEvents lets the messages raised by the click run before the assertions.
            Application.DoEvents();
            // die neue Position wird gezeigt, nicht die Felder der ersten unter dem Reiter der neuen
            Assert.Equal("Pos. 2", reiter.SelectedTabPage.Text);
            Assert.True(reiter.SelectedTabPage.Visible);
            Assert.False(reiter.TabPages.Single(p => p.Text == "Pos. 1").Visible);
            form.Dispose();
        }

        [Fact]
        public void LoeschenMarkiertRezeptUndDokumenteUndLoeschtDatenDesEinmalKunden()
        {
            var rezept = NeuesRezept("Loescher");
            // Automatisch marks the person as the one-time customer whose data the delete clears.
            rezept.Person.Automatisch = true;
            int id = Speichern(rezept);
            using (var con = new Mini302Context(false))
            {
                // A document attached to the prescription through BezugTable KOPF and its id; the
                // delete must mark it as well.
                con.Dokumente.Add(new Dokument { BezugTable = "KOPF", BezugId = id, Name = "Scan", Extension = ".pdf", Inhalt = new byte[] { 1 } });
                con.SaveChanges();
            }

            var form = NeueMaske(() => new RezeptEditForm(id, 110));
            // MaskeBeforeDelete must allow the delete (true) before RecordDelete runs.
            Assert.True((bool)Rufe(form, "MaskeBeforeDelete"));
            Rufe(form, "RecordDelete");
            form.Dispose();

            using (var con = new Mini302Context(false))
            {
                var kopf = con.Koepfe.Find(id);
                // Deleting sets DlDat instead of removing the row; the person's last name is
                // replaced and the insurance number emptied.
                Assert.NotNull(kopf.DlDat);
                Assert.Equal("(gelöscht)", kopf.Person.Nachname);
                Assert.Equal("", kopf.Person.KkMitgliedNr);
                Assert.All(con.Dokumente.Where(d => d.BezugId == id && d.BezugTable == "KOPF").ToList(), d => Assert.NotNull(d.DlDat));
            }
        }

        [Fact]
        public void AbgerechnetesRezeptErhaeltNeueRechnungMitAlterNummer()
        {
            int rezeptId = Speichern(NeuesRezept("Abrechner"));
            // An invoice to the cost bearer over this one prescription is created and saved.
            var rechnung = AbrechnungsWorker.CreateKassenRechnung(IkKasse, new List<int> { rezeptId });
            AbrechnungsWorker.SaveRechnung(rechnung);

            // RecreateKassenRechnung returns the id of a new invoice head.
            int neuId = AbrechnungsWorker.RecreateKassenRechnung(rechnung.KopfId);

            using (var con = new Mini302Context(false))
            {
                var alt = con.Koepfe.Find(rechnung.KopfId);
                var neu = con.Koepfe.Include(k => k.Positionen).Single(k => k.KopfId == neuId);
                Assert.NotEqual(alt.KopfId, neu.KopfId);
                Assert.NotNull(alt.DlDat);
                Assert.Null(neu.DlDat);
                // The new invoice keeps the old number, the old one is marked deleted, and the
                // lookups from the prescription lead to the new one.
                Assert.Equal(alt.ExtKopfNo, neu.ExtKopfNo);
                Assert.Equal(rezeptId, KopfWorker.GetRezeptIdFromRechPosId(neu.Positionen.Single().PositionId));
                Assert.Equal(neuId, KopfWorker.GetRechnungIdFromRezeptId(rezeptId));
            }
        }

        [Fact]
        public void KopieUebernimmtRezeptOhneNummerUndKvDatenNurAufWunsch()
        {
            var quelle = NeuesRezept("Kopierer");
            quelle.KostenZusageKennzeichen = "G-4711";
            quelle.KostenZusageDatum = DateTime.Today;
            int id = Speichern(quelle);

            // Copying with false leaves out the approval data; with true KostenZusageKennzeichen
            // is kept, and an unknown id yields null.
            var kopie = KopfWorker.CreateRezeptFromCopy(id, 3, false);
            // The copy has no KopfId, number or position ids, so saving it inserts new rows.
            Assert.Equal(0, kopie.KopfId);
            Assert.Equal("", kopie.ExtKopfNo);
            Assert.Equal(quelle.ExtKopfNo, kopie.CopiedFromExtKopfNo);
            Assert.True(kopie.IsCopy && kopie.Initialized);
            Assert.Equal("", kopie.KostenZusageKennzeichen);
            Assert.Equal("0899990001", kopie.Positionen.Single().Artikeldaten.HilfsmittelNummer);
            Assert.Equal(0, kopie.Positionen.Single().PositionId);
            Assert.Equal("G-4711", KopfWorker.CreateRezeptFromCopy(id, 3, true).KostenZusageKennzeichen);
            Assert.Null(KopfWorker.CreateRezeptFromCopy(999999, 3, true));

            // gespeichert wird die Kopie als neues Rezept; die Quelle bleibt
            int kopieId = Speichern(kopie);
            using (var con = new Mini302Context(false))
            {
                Assert.NotEqual(id, kopieId);
                // Saving gives the copy a number of its own, different from the source's.
                Assert.NotEqual(quelle.ExtKopfNo, con.Koepfe.Find(kopieId).ExtKopfNo);
                Assert.Single(con.Koepfe.Find(id).Positionen);
            }
        }

        [Fact]
        public void VersichertenkarteWirdGelesenUndInsRezeptUebernommen()
        {
            // Each run gets its own temporary folder with the card reader program copied in;
            // finally deletes the folder with its contents.
            var ordner = KartenleserOrdner();
            try
            {
                GespeicherteEinstellungen.CherryCardReaderPath = ordner;
                // Karte.txt holds one key=value line for each card field.
                File.WriteAllLines(Path.Combine(ordner, "Karte.txt"), new[]
                {
                    "Versicherten_ID=X110000001", "Vorname=Karl", "Nachname=Kartmann", "Geburtsdatum=02.03.1950", "Strasse=Ringweg",
                    "Hausnummer=5", "Postleitzahl=54321", "Ort=Kartstadt", "Kostentraegerkennung=101234567", "Kostentraeger=Musterkasse", "Versichertenart=3"
                });
                var rezept = NeuesRezept();
                var form = NeueMaske(() => new RezeptEditForm(0, rezept, 110));
                Klick(form, "KVLESEN");

                // die Maske zeigt die Daten der Karte vor dem Speichern
                Assert.Equal("X110000001", Feld<TextEdit>(form, "dfVersNummer").Text);
                Assert.Equal("3", Feld<TextEdit>(form, "dfVersStatus").Text);
                // The birth date 02.03.1950 is read day first: 2 March 1950.
                Assert.Equal(new DateTime(1950, 3, 2), Feld<DateEdit>(form, "dateEdit2").EditValue);
                form.Dispose();
                // The card values have reached the prescription object itself, checked here after
                // the form is disposed.
                Assert.Equal("Kartmann", rezept.Person.Nachname);
                // Street and house number from separate lines are joined with a space: Ringweg 5.
                Assert.Equal("Ringweg 5", rezept.Person.Hausadresse.Strasse);
                Assert.Equal("54321", rezept.Person.Hausadresse.Plz);
                Assert.Equal(IkKasse, rezept.Rezept.IkKasse);
            }
            finally
            {
                Directory.Delete(ordner, true);
            }
        }

        [Fact]
        public void Icd10SchluesselWirdGesuchtUndUebernommen()
        {
            // Knopf am Feld ICD-10 in der Maske, in der mitgelieferten Schlüsseldatei suchen, den ersten Treffer mit OK
            // übernehmen, die eigene Diagnose behalten
            var rezept = NeuesRezept();
            var form = NeueMaske(() => new RezeptEditForm(0, rezept, 110));
            var feld = Feld<ButtonEdit>(form, "selectIcd10");
            // Meldungen answers message boxes with No and fills the search dialog through
            // Formular: search text, then OK, and cancel if OK closed nothing.
            using (new Stammdaten.Meldungen(DialogResult.No)
            {
                Formular = dlg =>
                {
                    Feld<TextEdit>(dlg, "dfSuche").Text = "gonarthrose";
                    Feld<SimpleButton>(dlg, "pbOk").PerformClick();
                    if (dlg.DialogResult != DialogResult.OK) dlg.DialogResult = DialogResult.Cancel;   // ohne Treffer
                }
            })
                Rufe(feld, "OnClickButton", feld.Properties.Buttons[0]);
            Assert.Equal("M17.0", feld.Text);
            Assert.Equal("M17.0", rezept.Icd10);
            // Diagnose keeps the value NeuesRezept set, the same Gonarthrose the reason dialog
            // test reads.
            Assert.Equal("Gonarthrose", rezept.Diagnose);
            form.Dispose();
            // No key in the delivered list has an empty ICD-10 code.
            Assert.DoesNotContain(Icd10Worker.GetDiagnoseKeys(), k => k.Icd10 == "");
        }

        [Fact]
        public void KvAdresseFuerDieKasseGiltAuchFuerWeitereRezepte()
        {
            int erstesId = Speichern(NeuesRezept("Adressat"));
            using (var con = new Mini302Context(false))
            {
                var rezept = con.Koepfe.Find(erstesId);
                // The address is tied to the first prescription; InitKvAdresse fills it from the
                // cost bearer data, as its Herkunft shows.
                var kvAdresse = new KvAdresse { Rezept = rezept };
                con.KvAdressen.Add(kvAdresse);
                KostentraegerWorker.InitKvAdresse(IkKasse, kvAdresse);
                Assert.Equal("Automatisch ausgewählt aus Kostenträgern", kvAdresse.Herkunft);
                using (var dlg = NeuesFenster(() => new KvAdresseEditDlg(con, kvAdresse)))
                {
                    Feld<DevExpress.XtraEditors.CheckEdit>(dlg, "cbManuell").Checked = true;
                    Feld<DevExpress.XtraEditors.TextEdit>(dlg, "dfAdresse").EditValue = "Musterkasse Hilfsmittelzentrum";
                    Feld<DevExpress.XtraEditors.TextEdit>(dlg, "dfStrasse").EditValue = "Postfach 1";
                    Feld<DevExpress.XtraEditors.TextEdit>(dlg, "dfPlz").EditValue = "99999";
                    Feld<DevExpress.XtraEditors.TextEdit>(dlg, "dfOrt").EditValue = "Kassel";
                    // cbFuerKasse makes the manual address apply to the cost bearer, which the
                    // second InitKvAdresse below depends on.
                    Feld<DevExpress.XtraEditors.CheckEdit>(dlg, "cbFuerKasse").Checked = true;
                    dlg.ValidateChildren(); // wie beim Verlassen der Felder
                    Feld<DevExpress.XtraEditors.SimpleButton>(dlg, "pbOk").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }
                // Saving the context stores the address that the second lookup finds.
                con.SaveChanges();
            }

            var zweite = new KvAdresse();
            // A fresh address for the same IK now gets the manual values, with a different
            // Herkunft.
            KostentraegerWorker.InitKvAdresse(IkKasse, zweite);
            Assert.Equal("Allgemeine Überschreibung für Geschäftsstelle", zweite.Herkunft);
            Assert.Equal("Kassel", zweite.Ort);
            Assert.Equal("Musterkasse Hilfsmittelzentrum", zweite.Adresse);
        }

        [Fact]
        public void KvBegruendungWirdImGrossenFeldBearbeitet()
        {
            var rezept = NeuesRezept();
            using (var dlg = NeuesFenster(() => new KvGrundEditDlg(rezept)))
            {
                var memo = Feld<DevExpress.XtraEditors.MemoEdit>(dlg, "memoExEdit1");
                // The memo shows the prescription's Diagnose; validating writes the edited text
                // back to it.
                Assert.Equal("Gonarthrose", memo.Text);
                memo.EditValue = "Gonarthrose beidseits, Versorgung mit Bandage erforderlich";
                dlg.ValidateChildren();
                Assert.Equal("Gonarthrose beidseits, Versorgung mit Bandage erforderlich", rezept.Diagnose);
            }
        }

        [Fact]
        public void RezeptAusScanErgebnis()
        {
            // The values come as printed: a seven-digit cash number, spaces inside the insurance
            // and status numbers, LANR and BSNR prefixes, and a three-line address.
            var scan = new OcrResult
            {
                KassenNummer = "1234567", VersichertenNummer = "A 123 456 789", StatusNummer = "1000 1", GeburtsDatum = "01.01.1960",
                Adresse = "Scanner, Sabine\nLindenweg 3\n12345 Musterstadt", Datum = "05.02.2024", ArztNummer = "LANR 123456601", BetriebsstaetteNummer = "BSNR 123456789"
            };
            var kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE"); // Datumsangaben wie auf dem Rezept
            Kopf rezept;
            try
            {
                rezept = KopfWorker.CreateRezeptFromScanResult(scan, 0);
            }
            finally
            {
                // The previous culture is restored even if creating the prescription throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
            }

            Assert.Equal(IkKasse, rezept.Rezept.IkKasse); // "10" vor der gescannten Kassennummer
            Assert.Equal("A123456789", rezept.Person.KkMitgliedNr);
            // '1000 1' loses its space and becomes 10001.
            Assert.Equal("10001", rezept.Person.KkStatus);
            Assert.Equal("Scanner", rezept.Person.Nachname);
            Assert.Equal("Sabine", rezept.Person.Vorname);
            Assert.Equal("Lindenweg 3", rezept.Person.Hausadresse.Strasse);
            // 05.02.2024 read under de-DE is 5 February 2024.
            Assert.Equal(new DateTime(2024, 2, 5), rezept.Datum);
            // 'LANR 123456601' is reduced to its digits.
            Assert.Equal("123456601", rezept.Rezept.VertragsArztNummer);
            Assert.Equal(3, rezept.Positionen.Count);

            // A null scan result gives null.
            Assert.Null(KopfWorker.CreateRezeptFromScanResult(null, 0));
        }

        /// <summary>Ordner der Kartenlesersoftware mit dem Platzhalter ReadEgk32.exe aus stubs/ReadEgk32 (Projektverweis)</summary>
        private static string KartenleserOrdner()
        {
            // A GUID in N format, 32 hex digits, gives each call a folder of its own.
            var ordner = Path.Combine(Path.GetTempPath(), "readegk_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            // ReadEgk32.exe is copied from the test output folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReadEgk32.exe"), Path.Combine(ordner, "ReadEgk32.exe"));
            return ordner;
        }
    }
}
