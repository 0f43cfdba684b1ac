/*
 * Drives the customer screen through Maske: creating a customer fills the bound Person, checks the
 * suggested salutation and saves, and the tests then read the record back from a new context.
 * Further tests check the layout in window mode, anonymizing on delete, and the rules of
 * PersonValidator.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.UI_Forms;
using Pin.Tools;
using Xunit;

namespace Mini302.Tests.Stammdaten
{
    // Job 48: Kunde anlegen/bearbeiten (Menü 240, KundeEditForm)
    [Collection("Datenbank")]
    public class KundeTests : MitDatenbank
    {
        /// <summary>
        /// Opens an empty customer screen (id 0), writes into its bound Person directly and saves
        /// with SaveClose; returns the PersonId that saving assigned.
        /// </summary>
        private static int NeuerKunde(string nachname)
        {
            using (var form = Maske.Oeffnen(new KundeEditForm(0, 240)))
            {
                var person = (Person)Maske.Mitglied(form, "_person");
                person.Nachname = nachname;          // in der Reihenfolge der Felder
                person.Vorname = "Erika";
                person.GeburtsDatum = new DateTime(1960, 5, 1);
                person.Geschlecht = "W";
                person.Hausadresse.Strasse = "Hauptstr. 1";
                person.Hausadresse.Plz = "12345";
                person.Hausadresse.Ort = "Musterstadt";
                // die Maske zeigt die eingesetzte Briefanrede vor dem Speichern
                Assert.Equal($"Sehr geehrte Frau {nachname},", form.Controls.Find("dfAnrede", true).Single().Text);
                // Klick first refreshes the bindings so the screen sees the values written above.
                Maske.Klick(form, "SaveClose");
                return person.PersonId;
            }
        }

        [Fact]
        public void NeuerKundeWirdMitNummerAnschriftUndAnredeGespeichert()
        {
            int id = NeuerKunde("Musterfrau");
            using (var con = new Mini302Context(false))
            {
                // Addresses and contacts are loaded eagerly because Hausadresse and Kontakte are
                // read after the query.
                var p = con.Personen.Include(x => x.Adressen).Include(x => x.Kontakte).Single(x => x.PersonId == id);
                Assert.False(string.IsNullOrEmpty(p.ExtPersonNo));
                // NeuerKunde never sets Anschrift; saving must build it from first and last name,
                // "Erika" + " " + "Musterfrau".
                Assert.Equal("Erika Musterfrau", p.Hausadresse.Anschrift);
                Assert.Equal("Hauptstr. 1", p.Hausadresse.Strasse);
                Assert.Equal("Sehr geehrte Frau Musterfrau,", p.Kontakte[0].BriefAnrede);
            }
        }

        [Fact]
        public void KundeImFensterZeigtTitelUndLeisteUeberDenFeldern()
        {
            // Fenstermodus: der Fensterverwalter zeigt die Maske im Hauptfenster und aktiviert sie danach zum ersten Mal
            var fensterverwalter = new PinWinCtrl();
            // The main window is shown so the split container and the screen inside it get real
            // sizes before the bounds are compared.
            using (var hauptfenster = new Form { Width = 900, Height = 700 })
            using (var bereiche = new SplitContainerControl { Dock = DockStyle.Fill, Parent = hauptfenster })
            {
                fensterverwalter.MaskePanel = bereiche.Panel2;
                hauptfenster.Show();
                fensterverwalter.AddOrShowPanel(() => new KundeEditForm(0, 240), 240, 0, IntPtr.Zero, false);
                var maske = (KundeEditForm)fensterverwalter.GetActiveWindow().Maske;
                var titel = (Control)Maske.Mitglied(maske, "_lbTitel");
                var leiste = (Control)Maske.Mitglied(maske, "PanelToolStrip");
                // Expects from top to bottom title, tool strip and field panel without overlap; on
                // failure the message lists the three bounds.
                Assert.True(titel.Bottom <= leiste.Top && leiste.Bottom <= maske.Panel.Top, $"Titel {titel.Bounds}, Leiste {leiste.Bounds}, Felder {maske.Panel.Bounds}");
            }
        }

        [Fact]
        public void LoeschenAnonymisiertDenKunden()
        {
            int id = NeuerKunde("Loeschmich");
            // The delete confirmation is answered by Dialoge with its default answer, OK.
            using (var form = Maske.Oeffnen(new KundeEditForm(id, 240)))
                Maske.Aufruf(form, "RecordDelete");   // unter der Rückfrage "Soll der Kunde ... gelöscht werden?"
            using (var con = new Mini302Context(false))
            {
                var p = con.Personen.Find(id);
                // Either flag counts as deleted; the changed last name shows the data were
                // anonymized, not only marked.
                Assert.True(p.MarkDeleted || p.DlDat != null);
                Assert.NotEqual("Loeschmich", p.Nachname);
            }
        }

        [Fact]
        public void PruefungVerlangtNachnameUndWarntBeiUnvollstaendigerKasse()
        {
            using (var con = new Mini302Context(false))
            {
                var p = new Person();
                Pin.Mini302.Datenbank.Worker.PersonWorker.InitializeKunde(p);
                con.Personen.Add(p);
                // Without a last name the freshly initialized customer is invalid.
                Assert.False(PersonValidator.Validate(con, p).IsValid);
                p.Nachname = "Muster";
                p.IkKasse = 101234567;
                Assert.True(PersonValidator.Validate(con, p).IsValid);
                // With a cost bearer but no member number the record stays valid and only a
                // warning for KkMitgliedNr is raised.
                Assert.Contains(PersonValidator.Warnings(con, p).ValidationErrors, e => e.PropertyName == "KkMitgliedNr");
            }
        }
    }
}
