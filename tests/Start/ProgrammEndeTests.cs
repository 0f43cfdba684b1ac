/*
 * Closes the main window with automatic backup on but no backup path set, answering every question
 * with Yes. Closing goes ahead, and instead of starting a backup the user only gets a notice that
 * the path is missing. AutoSaveDatabase is switched off again in finally.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Forms;
using Xunit;

namespace Mini302.Tests.Start
{
    // Job 8: Programm beenden mit automatischer Sicherung
    [Collection("Datenbank")]
    public class ProgrammEndeTests : IClassFixture<AbrechnungsFixture>
    {
        [Fact]
        public void BeendenFragtNachSicherungOhneSicherungspfadNurHinweis()
        {
            GespeicherteEinstellungen.AutoSaveDatabase = true;
            GespeicherteEinstellungen.AutoSavePath = "";
            // Its path is checked after closing, and the test expects no file there then.
            var temp = GlobaleEinstellungen.CreateTempFile("pdf");
            try
            {
                using (var dialoge = new Meldungen(DialogResult.Yes))
                using (var fenster = new DummyMainWindow())
                {
                    var e = new CancelEventArgs();
                    // OnClosing gets only the event args here, and Cancel stays false, so the
                    // window closes.
                    Maske.Aufruf(fenster, "OnClosing", e);

                    Assert.False(e.Cancel);
                    // Three messages in this order: confirm exit, offer the backup, then the
                    // notice about the missing path.
                    Assert.Equal(3, dialoge.Texte.Count);   // Beenden?, Sichern?, Hinweis (MiniSicherung wird nicht gestartet)
                    Assert.Contains("Soll die Mini302-Datenbank jetzt nach", dialoge.Texte[1]);
                    Assert.Contains("Pfad für die automatische Sicherung ist nicht eingestellt", dialoge.Texte[2]);
                }
                Assert.False(File.Exists(temp));
            }
            finally
            {
                GespeicherteEinstellungen.AutoSaveDatabase = false;
            }
        }
    }
}
