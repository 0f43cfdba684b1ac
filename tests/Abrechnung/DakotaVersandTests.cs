using System;
using System.IO;
using System.Linq;
using Mini302.Tests.Edifact;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Worker;
using Pin.Pelnelix.Edifact.Utilities;
using Xunit;
using DakotaProgramm = Pin.Pelnelix.Edifact.Dakota.Dakota;
using Einstellungen = Pin.Mini302.UI_Setup.ProgrammEinstellungenEdit;

namespace Mini302.Tests.Abrechnung
{
    // dakota-Platzhalter (stubs/Dakota) für den Hauptmandanten eingerichtet
    [Collection("Datenbank")]
    public class DakotaVersandTests : IClassFixture<AbrechnungsFixture>
    {
        public DakotaVersandTests()
        {
            DakotaPlatzhalter.Einrichten(AbrechnungsFixture.IkMandant);
        }

        [Fact]
        public void Job26_DakotaVersandDerAbrechnungsdateiMitProtokoll()
        {
            var rechnung = AbrechnungsFixture.NeueRechnung();
            // Builds the billing file for the invoice. Single below then requires exactly one file
            // reference per invoice.
            new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
            using (var con = new Mini302Context(false))
            {
                var edr = con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId);
                // was SendAbrechnungWithDakota hinter IstDakotaAbrechnungsbereit (Lizenz) tut
                DakotaWorker.WriteAbrechnungsDatei(edr);
                // The main Mandant's certificate is set before Versand, which the test expects to
                // succeed afterwards.
                Assert.True(DakotaWorker.SetzeZertifikatAufHauptmandant());
                Assert.True(DakotaWorker.Versand());
                var protokoll = DakotaWorker.GetProtocolEntryForFile(edr.DateiNameUebertragung, edr.IkPhysisch);
                Assert.Contains("Datei übertragen: ok", protokoll);
                // The sent copy lies in the send folder under a subfolder named by IkPhysisch.
                // Read as Windows-1252, it must equal the stored data exactly.
                Assert.Equal(edr.Daten, File.ReadAllText(Path.Combine(DakotaProgramm.GetVersandDir(), edr.IkPhysisch.ToString(), edr.DateiNameUebertragung),
                    System.Text.Encoding.GetEncoding(1252)));
                // A file name with no transfer gives a text containing "kein Eintrag" rather than
                // an exception.
                Assert.Contains("kein Eintrag", DakotaWorker.GetProtocolEntryForFile("TSOL0999", edr.IkPhysisch));
            }
        }

        [Fact]
        public void Job26_OhneDakotaLizenzWirdNichtVersendet()
        {
            // With this product type the test expects every send attempt to be refused.
            ProductOptions.ProductType = ProductType.FreieVersionABDA;
            var rechnung = AbrechnungsFixture.NeueRechnung();
            var worker = new PelnelixWorker();
            Assert.Throws<PelnelixGeneralException>(() => worker.SendAbrechnung(rechnung.KopfId)); // noch keine Abrechnungsdatei
            worker.CreateAbrechnung(rechnung.KopfId);
            // The second attempt fails with a billing file present and send target 2. It gives the
            // generic message checked below.
            GespeicherteEinstellungen.AbrechnungsVersandziel = 2;
            var ex = Assert.Throws<PelnelixGeneralException>(() => worker.SendAbrechnung(rechnung.KopfId));
            Assert.Equal("Fehler beim Abrechnungsversand", ex.Message);
            using (var con = new Mini302Context(false))
                Assert.Null(con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId).DatumVersand);
            Assert.Empty(Directory.GetFiles(DakotaProgramm.GetDatenDir(), "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void Job39_DakotaSicherungUndKopieInDenSicherungsordner()
        {
            // A unique folder per run: format "N" gives 32 hex digits without hyphens.
            var ziel = Path.Combine(Path.GetTempPath(), "dksich_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ziel);
            try
            {
                GespeicherteEinstellungen.AutoSavePath = ziel;
                // A successful backup stamps today's date into LetzteSicherungDakota.
                Assert.True(DakotaWorker.Sicherung());
                Assert.Equal(DateTime.Today, GespeicherteEinstellungen.LetzteSicherungDakota.Date);
                Assert.True(DakotaWorker.CopySicherung(ziel));
                var dle = Directory.GetFiles(ziel, "*.DLE").Single();
                // "PK" opens every local file header of a ZIP archive, so the .DLE file is a ZIP.
                Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(dle), 0, 2)); // ZIP des dakota-Systemordners

                GespeicherteEinstellungen.AutoSavePath = "";
                Assert.False(DakotaWorker.CopySicherung(ziel)); // ohne eingestellten Sicherungspfad keine Kopie
            }
            finally
            {
                // Runs even when an assertion fails, so the temp folder does not pile up.
                Directory.Delete(ziel, true);
            }
        }

        [Fact]
        public void Job40_StammdatenUpdateHoltAnnahmestellen()
        {
            var quelle = Path.Combine(DakotaPlatzhalter.Verzeichnis, "stammquelle");
            Directory.CreateDirectory(quelle);
            // A master data source holding one acceptance office section renamed to "DAV Neu".
            File.WriteAllLines(Path.Combine(quelle, "annahmest.Ini"), new[] { "[109905003]", "Name=DAV Neu" }, System.Text.Encoding.GetEncoding(1252));
            File.AppendAllLines(Path.Combine(DakotaProgramm.GetSystemDir(), "Konfig.Ini"), new[] { "STAMMQUELLE=" + quelle }, System.Text.Encoding.GetEncoding(1252));

            Assert.True(DakotaWorker.StammdatenUpdate());
            Assert.Equal(DateTime.Today, GespeicherteEinstellungen.LetztesUpdateDakota.Date);
            // The new name must end up in the system folder's annahmest.Ini.
            Assert.Contains("DAV Neu", File.ReadAllText(Path.Combine(DakotaProgramm.GetSystemDir(), "annahmest.Ini"), System.Text.Encoding.GetEncoding(1252)));
        }

        [Fact]
        public void Job42_EinstellungenZeigenDakotaVersionUndZertifikate()
        {
            // Admin rights must be set before the mask is built.
            AbrechnungsFixture.AlsAdmin();
            using (var edit = new Einstellungen())
            {
                // PopDakota fills the version label and the certificate binding source read below.
                typeof(Einstellungen).GetMethod("PopDakota", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(edit, null);
                var f = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var text = ((DevExpress.XtraEditors.LabelControl)typeof(Einstellungen).GetField("lbDakotaVersion", f).GetValue(edit)).Text;
                // The cast assumes the binding source holds a List<DakotaZertifikat>; any other
                // type throws InvalidCastException.
                var zert = (System.Collections.Generic.List<Pin.Pelnelix.Edifact.Dakota.DakotaZertifikat>)((System.Windows.Forms.BindingSource)typeof(Einstellungen).GetField("bsZert", f).GetValue(edit)).DataSource;
                Assert.EndsWith(" installiert", text);
                Assert.DoesNotContain("Fehler", text);
                // A default certificate for the main Mandant must be listed and valid beyond
                // today.
                Assert.Contains(zert, z => z.IkNummer == AbrechnungsFixture.IkMandant && z.Standard && z.GueltigBis > DateTime.Today);
            }
        }

        [Fact]
        public void Job30_UeberschriebeneAnnahmestelleErsetztDenVerweis()
        {
            // Leaves only the section for 109905099 in the master data. That is why 109905003
            // later counts as an office without a dakota certificate.
            File.WriteAllLines(Path.Combine(DakotaProgramm.GetSystemDir(), "annahmest.Ini"), new[] { "[PKCS_IK109905099]", "Name=DAV Ohne" }, System.Text.Encoding.GetEncoding(1252));
            AbrechnungsFixture.AlsAdmin();
            using (var maske = new Pin.Mini302.UI_Forms.AnnahmestellenUeberschreibungEditForm(0, 350))
            {
                // Creating the control and activating the panel load _au, which is then read by
                // reflection.
                maske.CreateControl();
                maske.OnFirstActivatePanel();
                var au = (Pin.Mini302.Datenbank.Daten.AnnahmestellenUeberschreibung)typeof(Pin.Mini302.UI_Forms.AnnahmestellenUeberschreibungEditForm)
                    .GetField("_au", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(maske);
                au.IkKostentraeger = AbrechnungsFixture.IkKasse;
                au.IkDaMit = AbrechnungsFixture.IkDaOhne;
                // The save goes through the toolbar handler with the "SaveClose" item, as a click
                // would.
                var leiste = (System.Windows.Forms.ToolStrip)typeof(Pin.Tools.PinPanelChildV2).GetProperty("PanelToolStrip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(maske);
                typeof(Pin.Mini302.UI_Forms.AnnahmestellenUeberschreibungEditForm).GetMethod("PanelToolStripClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(maske, new object[] { new System.Windows.Forms.ToolStripItemClickedEventArgs(leiste.Items["SaveClose"]) });
            }
            var rechnung = AbrechnungsFixture.NeueRechnung();
            new PelnelixWorker().CreateAbrechnung(rechnung.KopfId);
            using (var con = new Mini302Context(false))
            {
                // The billing file's logical IK must now be the overriding office, 109905099.
                Assert.Equal(AbrechnungsFixture.IkDaOhne, con.PelnelixDateiReferenzen.Single(r => r.KopfId == rechnung.KopfId).IkLogisch);

                // eine zweite Überschreibung für dieselbe Kasse und eine Annahmestelle ohne dakota-Stammsatz werden abgewiesen
                var fehler = Pin.Mini302.Datenbank.Validators.AnnahmestellenUeberschreibungValidator.Validate(con,
                    new Pin.Mini302.Datenbank.Daten.AnnahmestellenUeberschreibung { IkKostentraeger = AbrechnungsFixture.IkKasse, IkDaMit = AbrechnungsFixture.IkDaMit }, AbrechnungsFixture.IkMandant);
                // Two errors for the second override: the same Kasse already has one, and
                // 109905003 has no section left in annahmest.Ini.
                Assert.Equal(2, fehler.ValidationErrors.Count);
                Assert.Contains(fehler.ValidationErrors, e => e.ErrorMessage.Contains("kein dakota-Zertifikat"));
                // All overrides are removed because the database is shared; a remaining one would
                // change the IkLogisch of later billing files in this class.
                con.AnnahmestellenUeberschreibungen.RemoveRange(con.AnnahmestellenUeberschreibungen.ToList());
                con.SaveChanges();
            }
        }

        [Fact]
        public void Job30_GeleertesIkFeldBehaeltDenWert()
        {
            AbrechnungsFixture.AlsAdmin();
            using (var maske = Mini302.Tests.Stammdaten.Maske.Oeffnen(new Pin.Mini302.UI_Forms.AnnahmestellenUeberschreibungEditForm(0, 350)))
            {
                var au = (Pin.Mini302.Datenbank.Daten.AnnahmestellenUeberschreibung)Mini302.Tests.Stammdaten.Maske.Mitglied(maske, "_au");
                var feld = (DevExpress.XtraEditors.TextEdit)Mini302.Tests.Stammdaten.Maske.Mitglied(maske, "dfIkKostentraeger");
                // Each Text assignment goes through the mask's handling as typing would.
                feld.Text = AbrechnungsFixture.IkKasse.ToString();   // getippt
                feld.Text = "";                                      // geleert: kein unerwarteter Fehler, die Prüfung beim Speichern gilt
                // The bound object keeps the last valid IK, 108310400, instead of being reset by
                // the empty text.
                Assert.Equal(AbrechnungsFixture.IkKasse, au.IkKostentraeger);
            }
        }
    }
}
