/*
 * Drives the eKV path of Mini302 against an EgekoServer that each test instance starts. The
 * constructor points the stored Egeko settings at that server, and Dispose stops it before the
 * base cleanup. The tests save a prescription from the base class, create an eKV record for it and
 * run EkvWorker.VersandStarten to send, cancel or retrieve, while the server decides in between.
 * The stored Ekv, its positions, mails and documents are then read back through fresh
 * Mini302Context instances. Further tests import a prescription from an Egeko number, open the eKV
 * list and status controls, and check shown amounts and mail read marks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using EgekoStandIn;
using Mini302.Tests.Datenbank;
using Mini302.Tests.Stammdaten;
using Pin.EKV;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Datenbank.Worker;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Elements;
using Pin.Mini302.UI_SelectForms;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Security;
using Xunit;

namespace Mini302.Tests.Rezept
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, so these tests and the other
    /// database tests take turns on the shared database.
    /// </summary>
    [Collection("Datenbank")]
    public class EkvTests : RezeptTestBasis, IClassFixture<DatenbankFixture>
    {
        /// <summary>
        /// Started on port 0 with user sani and password geheim; the constructor copies its address
        /// and these credentials into GespeicherteEinstellungen.
        /// </summary>
        private readonly EgekoServer _egeko = new EgekoServer(0, "sani", "geheim");

        public EkvTests()
        {
            GespeicherteEinstellungen.EgekoXmlServiceUri = _egeko.Adresse.ToString();
            GespeicherteEinstellungen.EgekoUser = "sani";
            GespeicherteEinstellungen.EgekoPwd = "geheim";
            // Attachment checking is switched off for every send in these tests.
            GespeicherteEinstellungen.EkvAnhaengePruefen = false;
        }

        public override void Dispose()
        {
            // The server is stopped before the base class does its own cleanup.
            _egeko.Dispose();
            base.Dispose();
        }

        private static Pin.Mini302.Datenbank.Daten.Ekv LadeEkv(int ekvId)
        {
            // A new context for each lookup reads the row from the database instead of from a
            // context that may hold an older state.
            using (var con = new Mini302Context(false))
                return con.Ekvs.Find(ekvId);
        }

        [Fact]
        public void EkvWirdZumGespeichertenRezeptErstellt()
        {
            var rezept = NeuesRezept("Erstling");
            // An unsaved prescription is refused with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => KopfWorker.CreateEkvForRezept(rezept));
            Speichern(rezept);

            // CreateEkvForRezept returns the new EkvId, which LadeEkv then loads.
            var ekv = LadeEkv(KopfWorker.CreateEkvForRezept(rezept));
            Assert.Equal(rezept.KopfId, ekv.RezeptId);
            // A new eKV waits to be sent: its next action is SENDEN and Versenden is set.
            Assert.Equal(EgekoKvOps.SENDEN, ekv.NaechsteAktion);
            Assert.True(ekv.Versenden);
            Assert.Equal(rezept.KopfId, KopfWorker.GetRezeptIdFromEkvId(ekv.EkvId));
        }

        [Fact]
        public void EkvWirdGesendetEntschiedenUndGenehmigungAbgeholt()
        {
            var rezept = NeuesRezept("Sender");
            Speichern(rezept);
            int ekvId = KopfWorker.CreateEkvForRezept(rezept);

            // One run sends the waiting eKV; afterwards it has an Egeko number, waits for
            // retrieval (ABHOLEN) and counts as in processing at Egeko.
            Assert.Equal(EkvWorkerResult.Success, new EkvWorker().VersandStarten());
            var ekv = LadeEkv(ekvId);
            Assert.False(string.IsNullOrEmpty(ekv.EgekoNummer));
            Assert.Equal(EgekoKvOps.ABHOLEN, ekv.NaechsteAktion);
            Assert.True(ekv.BeiEgekoInBearbeitung);

            // The server records an approval, which the next run fetches.
            _egeko.Entscheiden(ekv.EgekoNummer, "Genehmigt", "wie beantragt");
            Assert.Equal(EkvWorkerResult.Success, new EkvWorker().VersandStarten());
            ekv = LadeEkv(ekvId);
            Assert.Equal((int)EgekoKvStatus.Genehmigt, ekv.EgekoStatus);
            // 119 = 2 × 59.5, the quantity and gross unit price that the import test reads back
            // for the same kind of position.
            Assert.Equal(119m, ekv.GenehmigungsWertBrutto);
            Assert.Equal("wie beantragt", ekv.BemerkungEntscheidung);
            using (var con = new Mini302Context(false))
            {
                // Fetching the approval also fills the prescription's KostenZusageKennzeichen and
                // stores the server's mails under the Egeko number.
                Assert.False(string.IsNullOrEmpty(con.Koepfe.Find(rezept.KopfId).KostenZusageKennzeichen));
                Assert.NotEmpty(con.EkvMails.Where(m => m.EgekoNummer == ekv.EgekoNummer).ToList());

                // Genehmigungsschreiben (Job 23): wird für den Betrachter in eine Datei geschrieben
                var schreiben = con.Dokumente.Find(ekv.GenehmigungsDokumentId.Value);
                Assert.True(ekv.GenehmigungsSchreibenVorhanden);
                // With attachments not converted to PDF, the file written for viewing must hold
                // exactly the stored bytes.
                GespeicherteEinstellungen.EkvAnhaengeAlsPdf = false;
                Assert.Equal(schreiben.Inhalt, File.ReadAllBytes(DokumentWorker.WriteDokToDisk(schreiben)));
            }
        }

        [Fact]
        public void OhneZugangsdatenFragtDerVersandDanachUndStornoWirdGesendet()
        {
            var rezept = NeuesRezept("Storno");
            Speichern(rezept);
            int ekvId = KopfWorker.CreateEkvForRezept(rezept);

            // An empty password and a wrong one both end as MissingCredentials; only the matching
            // password lets the run succeed.
            GespeicherteEinstellungen.EgekoPwd = "";
            Assert.Equal(EkvWorkerResult.MissingCredentials, new EkvWorker().VersandStarten());
            GespeicherteEinstellungen.EgekoPwd = "falsch";
            Assert.Equal(EkvWorkerResult.MissingCredentials, new EkvWorker().VersandStarten());
            GespeicherteEinstellungen.EgekoPwd = "geheim";
            Assert.Equal(EkvWorkerResult.Success, new EkvWorker().VersandStarten());
            using (var con = new Mini302Context(false))
            {
                // die gesendeten Positionen gehören über EkvId zum eKV, der abgewiesene Versand (401) hinterlässt keine
                Assert.Equal(rezept.Positionen.Count, con.EkvPositionen.Count(p => p.EkvId == ekvId));
                // No position may refer to an EkvId that has no Ekv row.
                Assert.Empty(con.EkvPositionen.Where(p => !con.Ekvs.Any(e => e.EkvId == p.EkvId)).ToList());
            }

            // wie RezeptEditForm.MaskeBeforeDelete nach "Ja": Storno vormerken und senden
            using (var con = new Mini302Context(false))
            {
                var ekv = con.Ekvs.Find(ekvId);
                // The next run reads STORNO as the next action and sends the cancellation.
                ekv.NaechsteAktion = EgekoKvOps.STORNO;
                con.SaveChanges();
            }
            Assert.Equal(EkvWorkerResult.Success, new EkvWorker().VersandStarten());
            // After the cancellation the status is Storniert and the eKV is no longer in
            // processing at Egeko.
            Assert.Equal((int)EgekoKvStatus.Storniert, LadeEkv(ekvId).EgekoStatus);
            Assert.False(LadeEkv(ekvId).BeiEgekoInBearbeitung);
        }

        [Fact]
        public void RezeptWirdAusEinemEkvBeiEgekoImportiert()
        {
            var rezept = NeuesRezept("Importeur");
            Speichern(rezept);
            int ekvId = KopfWorker.CreateEkvForRezept(rezept);
            new EkvWorker().VersandStarten();
            var egekoNo = LadeEkv(ekvId).EgekoNummer;

            // ImportEkv builds a prescription object from the data held at Egeko for that number.
            var neu = new EkvWorker().ImportEkv(egekoNo);
            Assert.Equal(egekoNo, neu.EkvImportEgekoNo);
            Assert.True(neu.IsEkvImport);
            Assert.Equal(IkKasse, neu.Rezept.IkKasse);
            // The doctor number comes from the eKV that was sent for the saved prescription.
            Assert.Equal("123456601", neu.Rezept.VertragsArztNummer);
            var pos = neu.AktiveRezeptPositionen.Single();
            Assert.Equal("0899990001", pos.Artikeldaten.HilfsmittelNummer);
            Assert.Equal(2, pos.Menge);
            Assert.Equal(59.5m, pos.EinzelPreisBrutto);
            // The import messages report the open state at Egeko and that the insured person was
            // matched.
            Assert.Contains("Offen", neu.EkvImportMeldungen);
            Assert.Contains("zugeordnet", neu.EkvImportMeldungen); // Versichertennummer ist im Kundenstamm
            Assert.Null(neu.Person); // kein neuer, leerer Kunde neben dem zugeordneten
            using (var con = new Mini302Context(false))
                Assert.Equal("A123456789", con.Personen.Find(neu.PersonId).KkMitgliedNr);

            // An unknown Egeko number yields null instead of a prescription.
            Assert.Null(new EkvWorker().ImportEkv("EG99999999"));
        }

        [Fact]
        public void Job19_Job24_RezeptAusGenehmigtemEkvHatGueltigesGenehmigungskennzeichenUndDieGesendetenBetraege()
        {
            var rezept = NeuesRezept("Genehmigter");
            rezept.Positionen[0].KassenBetragBrutto = 49.5m; // je Stück 10,00 Eigenanteil
            rezept.Positionen[0].EigenAnteil = 10m;
            rezept.Positionen[0].ZuzahlungsBetrag = 9.9m;
            Speichern(rezept);
            int ekvId = KopfWorker.CreateEkvForRezept(rezept);
            new EkvWorker().VersandStarten();
            var egekoNo = LadeEkv(ekvId).EgekoNummer;
            _egeko.Entscheiden(egekoNo, "Genehmigt", "");

            var neu = new EkvWorker().ImportEkv(egekoNo);
            // Importing an approved eKV sets the approval date to today.
            Assert.Equal(DateTime.Today, neu.KostenZusageDatum);
            var pos = neu.AktiveRezeptPositionen.Single();
            // The three amounts sent with the eKV arrive unchanged in the imported position.
            Assert.Equal(new[] { 49.5m, 10m, 9.9m }, new[] { pos.KassenBetragBrutto, pos.EigenAnteil, pos.ZuzahlungsBetrag });
            // No warning on KostenZusageKennzeichen means the imported approval mark passes the
            // prescription validation.
            using (var con = new Mini302Context(false))
                Assert.DoesNotContain(KopfValidator.RezeptWarnings(con, neu, false, false).ValidationErrors,
                    e => e.PropertyName == nameof(Kopf.KostenZusageKennzeichen));
        }

        [Fact]
        public void EkvAusDerEkvListeZeigtSeinenStatusUndDieListeUeberstehtSeinLoeschen()
        {
            // Two prescriptions, each with an eKV, give the list at least two rows.
            foreach (var name in new[] { "Erster", "Zweiter" })
            {
                var rezept = NeuesRezept(name);
                Speichern(rezept);
                KopfWorker.CreateEkvForRezept(rezept);
            }
            // The product type and dialog mode are changed for the list form and restored in
            // finally; an admin access controller is also installed.
            var vorher = ProductOptions.ProductType;
            ProductOptions.ProductType = ProductType.Vollversion;
            GlobaleEinstellungen.DialogModus = true;
            TordaLia.AccessController = new PinAccessControl(new List<IPinAnwendung>()) { RunAsAdmin = true };
            string seite = null;
            RezeptEkvEdit status = null;
            try
            {
                using (var fenster = new Form())
                using (var dialoge = new Meldungen(DialogResult.Yes))
                {
                    var tabelle = new EkvSelectForm { Dock = DockStyle.Fill };
                    fenster.Controls.Add(tabelle);
                    fenster.Show();
                    // After Pop, the form's bsEkv binding source is read through Maske.Mitglied
                    // and its last row is selected.
                    tabelle.Pop();
                    var liste = (BindingSource)Maske.Mitglied(tabelle, "bsEkv");
                    int anzahl = liste.Count;
                    liste.Position = anzahl - 1;
                    // Doppelklick (Job 22): das Rezept lädt im Dialogmodus, bevor sein Fenster erscheint; dort "eKV löschen"
                    dialoge.Formular = f =>
                    {
                        // The handler clears itself first, so it runs for the first form only.
                        dialoge.Formular = null;
                        var reiter = Feld<XtraTabControl>(f, "tabControl").SelectedTabPage;
                        seite = reiter.Text;
                        status = reiter.Controls.OfType<RezeptEkvEdit>().SingleOrDefault();
                        // The click and the close are posted with BeginInvoke, so they run on the
                        // form's message loop after this handler returns.
                        f.BeginInvoke((Action)(() =>
                        {
                            status?.Controls.OfType<SimpleButton>().Single(k => k.Text == "eKV löschen").PerformClick();
                            f.Close();
                        }));
                    };
                    // OpenCurrentRecord opens the selected row; the handler records the selected
                    // tab and the status control before the delete.
                    Maske.Aufruf(tabelle, "OpenCurrentRecord");
                    Assert.Equal("eKV-Status", seite);
                    Assert.NotNull(status);
                    Assert.Equal(anzahl - 1, liste.Count);  // die Liste ist neu geladen, ohne den gelöschten eKV
                }
            }
            finally
            {
                ProductOptions.ProductType = vorher;
                GlobaleEinstellungen.DialogModus = false;
            }
        }

        [Fact]
        public void EkvStatusZeigtDenGenehmigtenBetragAlsWaehrung()
        {
            var rezept = NeuesRezept("Betrag");
            Speichern(rezept);
            int ekvId = KopfWorker.CreateEkvForRezept(rezept);
            using (var con = new Mini302Context(false))
            {
                // The approved amount is written directly, without a send, to test only how it is
                // shown.
                con.Ekvs.Find(ekvId).GenehmigungsWertBrutto = 119m;
                con.SaveChanges();
            }
            // 119m.ToString("c") uses the current culture, the same format a TextEdit in the
            // status control must show.
            using (var status = new RezeptEkvEdit(ekvId))
                Assert.Contains(status.Controls.OfType<TextEdit>(), t => t.Text == 119m.ToString("c"));
        }

        [Fact]
        public void EkvStatusUndNachrichtenWerdenAngezeigtUndGelesen()
        {
            var rezept = NeuesRezept("Leser");
            Speichern(rezept);
            int ekvId = KopfWorker.CreateEkvForRezept(rezept);
            using (var con = new Mini302Context(false))
            {
                var ekv = con.Ekvs.Find(ekvId);
                // The Egeko number links the two mails to this eKV; M1 is dated yesterday and M2
                // today.
                ekv.EgekoNummer = "EG77770001";
                con.EkvMails.Add(new EkvMail { EgekoNummer = "EG77770001", EgekoMailKey = "M1", VersandDatum = DateTime.Today.AddDays(-1), Titel = "alt", Text = "Rückfrage" });
                con.EkvMails.Add(new EkvMail { EgekoNummer = "EG77770001", EgekoMailKey = "M2", VersandDatum = DateTime.Today, Titel = "neu", Text = "Genehmigt" });
                con.SaveChanges();
            }

            using (var status = new RezeptEkvEdit(ekvId))
                Assert.Contains(status.Controls.OfType<DevExpress.XtraEditors.TextEdit>(), t => Equals(t.EditValue, "EG77770001"));
            using (var mails = new RezeptEkvMailEdit("EG77770001"))
            {
                // CreateControl makes the mail control load; only the mail it shows gets a
                // LeseDatum.
                mails.CreateControl();
                using (var con = new Mini302Context(false))
                {
                    Assert.NotNull(con.EkvMails.Single(m => m.EgekoMailKey == "M2").LeseDatum); // die neueste wird angezeigt
                    Assert.Null(con.EkvMails.Single(m => m.EgekoMailKey == "M1").LeseDatum);
                }
            }
        }
    }
}
