/*
 * Covers CSV import of customers, creating and deleting companies, and creating program users,
 * each through its dialog or screen as a user would. Modal questions are answered by Dialoge with
 * the answer each test sets, other dialogs are filled through Dialoge.Formular, and the results
 * are read back from a fresh context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.CsvImport;
using Pin.Mini302.UI_Dialogs;
using Pin.Mini302.UI_Forms;
using Pin.Mini302.Worker;
using Pin.Tools.Database.EF;
using Pin.Tools.Security.UI;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Jobs 52–54: CSV-Import, Mandanten, Programmbenutzer
    [Collection("Datenbank")]
    public class VerwaltungTests : MitDatenbank
    {
        [Fact]
        public void CsvImportLegtKundenAnUndUeberspringtVorhandeneNummern()
        {
            using (var con = new Mini302Context(false))
            {
                // A customer with number K-1 exists before the import, so the file's first row
                // collides with it.
                var vorhanden = new Person { Nachname = "Schon", ExtPersonNo = "K-1", MandantId = Pin.Mini302.Datenbank.Einstellungen.GlobaleEinstellungen.CurrentMandantId };
                Pin.Mini302.Datenbank.Worker.PersonWorker.InitializeKunde(vorhanden);
                con.Personen.Add(vorhanden);
                con.SaveChanges();
            }
            // GetTempFileName creates an empty file; the finally block deletes it.
            var datei = Path.GetTempFileName();
            // Semicolon-separated with a header row; dates are day first, so 03.04.1960 must
            // become 3 April 1960.
            File.WriteAllText(datei, "KundeNr;Vorname;Nachname;Geburtsdatum;Ort\nK-1;Anna;Doppelt;01.02.1950;A-Stadt\nK-2;Bernd;Import;03.04.1960;B-Dorf\n");
            // Runs a new dialog with the given key choice each time, so the second run starts from
            // a fresh mapping.
            void Importieren(int schluessel)
            {
                // Yes answers every question the import asks.
                Dialoge.Antwort = DialogResult.Yes;
                using (var dlg = new CsvImportDlg())
                {
                    ((Control)Maske.Mitglied(dlg, "dfImportPfad")).Text = datei;
                    // Rebuilds the field list; each field is then mapped to the CSV column of the
                    // same name.
                    Maske.Aufruf(dlg, "ResetMapping");                       // wie nach der Dateiauswahl
                    foreach (var m in (List<FeldMapping>)((BindingSource)Maske.Mitglied(dlg, "bsMap")).DataSource)
                        m.CsvFeldName = m.Mini302FeldName;                   // Zuordnung in der Tabelle
                    ((RadioGroup)Maske.Mitglied(dlg, "rgKey")).EditValue = schluessel;
                    Maske.Aufruf(Maske.Mitglied(dlg, "pbStart"), "OnClick", EventArgs.Empty);
                }
            }
            try
            {
                // With key choice 1 the row for the existing K-1 must not become a new person, so
                // no "Doppelt" may exist, while the message still reports 2 rows.
                Importieren(1);
                Assert.Contains(Dialoge.Texte, t => t.Contains("2 Datensätze importiert"));
                using (var con = new Mini302Context(false))
                {
                    Assert.False(con.Personen.Any(p => p.Nachname == "Doppelt"));
                    var neu = con.Personen.Single(p => p.Nachname == "Import");
                    Assert.Equal("K-2", neu.ExtPersonNo);
                    Assert.Equal(new DateTime(1960, 4, 3), neu.GeburtsDatum);
                    Assert.Equal("B-Dorf", neu.Hausadresse.Ort);
                }

                // "Mini302-Daten ersetzen": der vorhandene Kunde K-1 bekommt die Daten der Datei
                Importieren(2);
                // After choice 2 K-1 carries the file's name and town, and K-2 from the first run
                // exists only once.
                using (var con = new Mini302Context(false))
                {
                    var ersetzt = con.Personen.Single(p => p.ExtPersonNo == "K-1");
                    Assert.Equal("Doppelt", ersetzt.Nachname);
                    Assert.Equal("A-Stadt", ersetzt.Hausadresse.Ort);
                    Assert.Single(con.Personen.Where(p => p.ExtPersonNo == "K-2").ToList());
                }
            }
            finally
            {
                // Deletes the temp file even when an assertion fails.
                File.Delete(datei);
            }
        }

        [Fact]
        public void MandantAnlegenHauptmandantLoeschenLetztenBehalten()
        {
            // Yes confirms both deletions and every other question.
            Dialoge.Antwort = DialogResult.Yes;
            int neuId;
            using (var form = Maske.Oeffnen(new MandantEditForm(0, 380)))
            {
                var m = (Mandant)Maske.Mitglied(form, "_mandant");
                m.Name = "Filiale Nord";
                m.EigeneIk = 330000002;
                m.Strasse = "Nordweg 1";
                m.Plz = "24103";
                m.Ort = "Kiel";
                Maske.Klick(form, "SaveClose");
                // MandantId is set by saving; the check below needs a positive id.
                neuId = m.MandantId;
            }
            Assert.True(neuId > 0);

            int haupt = GespeicherteEinstellungen.HauptMandantId;
            // Deleting the main company passes the main role to the remaining one, here the new
            // company.
            Assert.True(new MandantWorker().DeleteMandant(haupt));
            Assert.Equal(neuId, GespeicherteEinstellungen.HauptMandantId);
            Assert.Contains(Dialoge.Texte, t => t.Contains("Neuer Hauptmandant ist"));

            // The last remaining company cannot be deleted; the method returns false and shows a
            // message.
            Assert.False(new MandantWorker().DeleteMandant(neuId));
            Assert.Contains(Dialoge.Texte, t => t.Contains("weil er der letzte Mandant ist"));
            using (var con = new Mini302Context(false))
                Assert.Equal(new[] { neuId }, con.Mandanten.Where(x => x.DlDat == null).Select(x => x.MandantId).ToArray());
        }

        [Fact]
        public void ProgrammbenutzerAnlegen()
        {
            // The user dialog opens modally from UsrAdd; the handler fills both password fields
            // with the same value and confirms through PbOk_Click.
            Dialoge.Formular = dlg =>
            {
                ((Control)Maske.Mitglied(dlg, "_tbLoginName")).Text = "anna";
                ((Control)Maske.Mitglied(dlg, "_tbName")).Text = "Anna Admin";
                ((Control)Maske.Mitglied(dlg, "_tbKennwort")).Text = "geheim";
                ((Control)Maske.Mitglied(dlg, "_tbKennwort2")).Text = "geheim";
                Maske.Aufruf(dlg, "PbOk_Click");
            };
            using (var form = new PinBenutzerEditForm(390, "Mini302Context"))
            {
                // The form is never shown, so its Load handler is called by hand before the
                // buttons are used.
                Maske.Aufruf(form, "PinBenutzerEditForm_Load", form, EventArgs.Empty);
                Maske.Klick(form, "UsrAdd");
                Maske.Klick(form, "Save");
            }
            // Reads the users through a PinUserContext on the same connection name the form was
            // given.
            using (var con = new PinUserContext("Mini302Context"))
            {
                var u = con.Users.Single(x => x.LoginName == "anna");
                Assert.Equal("Anna Admin", u.Name);
                Assert.False(u.IstGruppe);
            }
        }
    }
}
