/*
 * Tests the billing-dispatch settings panel: the mail server test, what Save keeps in
 * GespeicherteEinstellungen, and whether the dialog shows all of its fields. The first test fills
 * the panel's private editors through Maske. It uses a temp folder as server name, so the test
 * mail is written there as an .eml file, and reads the stored settings after the panel is
 * disposed. The second shows the panel as a dialog over a window of fixed size and measures its
 * last option from a timer tick.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.UI_Setup;
using Pin.Tools;
using Xunit;

namespace Mini302.Tests.Abrechnung2
{
    // Job 36: Einstellungen für den Abrechnungsversand (Menü 370)
    [Collection("Datenbank")]
    public class AbrechnungsVersandEinstellungenTests : IClassFixture<AbrechnungsFixture>
    {
        [Fact]
        public void MailTestUndSpeichernMerkenVersandwegUndTestergebnis()
        {
            var postausgang = Path.Combine(Path.GetTempPath(), "mail_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(postausgang);
            AbrechnungsFixture.AlsAdmin();
            try
            {
                // Meldungen collects the message texts the panel shows, read back through Texte.
                using (var dialoge = new Meldungen())
                using (var panel = new AbrechnungsVersandEinstellungenEdit(370))
                {
                    panel.CreateControl();
                    // Local helper that fetches a private member of the panel by name and casts
                    // it.
                    T Feld<T>(string name) => (T)Maske.Mitglied(panel, name);
                    Feld<RadioGroup>("rgVersandziel").EditValue = 3;
                    Feld<TextEdit>("dfServer").Text = postausgang;   // Abholordner statt Mailserver
                    Feld<TextEdit>("dfAbsender").Text = "";
                    // With an empty sender the test must stop with a message about the sender
                    // address and write no mail.
                    Maske.Aufruf(panel, "TesteMailServer");
                    Assert.Contains(dialoge.Texte, t => t.Contains("Absenderadresse"));
                    Assert.Empty(Directory.GetFiles(postausgang));

                    Feld<TextEdit>("dfAbsender").Text = "test@sanitaetshaus.test";
                    Maske.Aufruf(panel, "TesteMailServer");
                    Assert.True(GespeicherteEinstellungen.MailServerTestSuccess);
                    Assert.Contains("Subject: Testmail", File.ReadAllText(Directory.GetFiles(postausgang, "*.eml")[0]));

                    Feld<CheckEdit>("cbSofortDrucken").Checked = true;
                    Maske.Klick(panel, "Save");   // unveränderter Mailserver: Test bleibt gültig
                    Assert.True(GespeicherteEinstellungen.MailServerTestSuccess);
                }
                // These values are read after the panel is disposed, so Save must already have
                // stored them.
                Assert.Equal(3, GespeicherteEinstellungen.AbrechnungsVersandziel);
                Assert.True(GespeicherteEinstellungen.RechnungSofortDrucken);
                Assert.Equal("test@sanitaetshaus.test", GespeicherteEinstellungen.MailOwnAdress);

                using (var panel = new AbrechnungsVersandEinstellungenEdit(370))
                {
                    panel.CreateControl();
                    Assert.Equal(postausgang, ((TextEdit)Maske.Mitglied(panel, "dfServer")).Text);
                    ((TextEdit)Maske.Mitglied(panel, "dfUser")).Text = "anna";
                    Maske.Klick(panel, "Save");   // geänderter Mailserver muss neu getestet werden
                }
                Assert.False(GespeicherteEinstellungen.MailServerTestSuccess);
            }
            finally
            {
                // The finally block restores the dispatch target and the print flag and deletes
                // the folder.
                GespeicherteEinstellungen.AbrechnungsVersandziel = 1;
                GespeicherteEinstellungen.RechnungSofortDrucken = false;
                Directory.Delete(postausgang, true);
            }
        }

        [Fact]
        public void DialogZeigtAlleFelderBisZurLetztenOption()
        {
            AbrechnungsFixture.AlsAdmin();
            // Both rectangles are filled by the tick handler and checked only after the dialog has
            // closed.
            Rectangle feld = Rectangle.Empty, sichtbar = Rectangle.Empty;
            using (var dialoge = new Meldungen())
            using (var hauptfenster = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(22, 22, 835, 555) })
            using (var warten = new Timer { Interval = 500 })
            {
                hauptfenster.Show();
                // The timer checks every 500 ms for a visible DialogForm and stops once it finds
                // one, so the measuring runs only once.
                warten.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<DialogForm>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    warten.Stop();
                    // die letzte Option "Rezepte sofort bedrucken" im Dialog, wie der Anwender ihn sieht
                    var option = dialog.Controls.Find("cbRezepteDrucken", true).Single();
                    // The option's bounds pass through screen coordinates into the dialog's client
                    // coordinates, which accounts for every container it is nested in.
                    feld = dialog.RectangleToClient(option.RectangleToScreen(option.ClientRectangle));
                    sichtbar = dialog.ClientRectangle;
                    dialog.Close();
                };
                warten.Start();
                WindowCreator.CreateAndShowDialog(() => new AbrechnungsVersandEinstellungenEdit(370), hauptfenster);
            }
            // The option must lie fully within the dialog's client area, and the message prints
            // both rectangles.
            Assert.True(sichtbar.Contains(feld), $"Option {feld} außerhalb des Dialogs {sichtbar}");
        }
    }
}
