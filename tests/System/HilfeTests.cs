/*
 * Tests the help menu. The About dialog's fields are compared with ProductOptions and the
 * assembly's informational version. The log viewer reads a temporary log folder fed by a log4net
 * FileAppender attached to the root logger. MiniLogFileSender.exe runs as a separate process
 * against a prepared copy of the program configuration, and the test then inspects the .eml file
 * it leaves in an outbox folder. The error dialog shows an exception's message and its details.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Einstellungen;
using Pin.Mini302.UI_Dialogs;
using Pin.Tools;
using Pin.Tools.Helpers.WinForms;
using Xunit;
using static Mini302.Tests.Systemfunktionen.SystemFixture;

namespace Mini302.Tests.Systemfunktionen
{
    /// <summary>
    /// Menü Hilfe (Abschnitt M): Über-Dialog, Anwendungsprotokoll, Fehler melden, Fehlerdialog
    /// </summary>
    [Collection("Datenbank")]
    public class HilfeTests : IClassFixture<SystemFixture>
    {
        [Fact]
        public void UeberDialogZeigtProduktVersionUndLizenz()
        {
            using (var dlg = new AboutMini302Dlg())
            {
                Assert.Equal($"{ProductOptions.ProductBrand} {ProductOptions.ProductType}", Feld<Control>(dlg, "dfProdukt").Text);
                Assert.Equal(typeof(AboutMini302Dlg).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Feld<Control>(dlg, "dfVersion").Text);
                Assert.Equal(ProductOptions.GetProductDescription(), Feld<Control>(dlg, "dfLizenz").Text);
            }
        }

        [Fact]
        public void AnwendungsprotokollZeigtDieProtokolldateien()
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each run its own folder, so
            // leftovers from earlier runs cannot interfere.
            var ordner = Path.Combine(Path.GetTempPath(), "mini302log_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            File.WriteAllText(Path.Combine(ordner, "Mini302.log.1"), "aeltere Datei\r\n");
            var datei = new FileAppender { File = Path.Combine(ordner, "Mini302.log"), Layout = new PatternLayout("%level %message%newline") };
            // log4net opens the file only on ActivateOptions, so this must follow setting File and
            // Layout.
            datei.ActivateOptions();
            var hierarchie = (Hierarchy)LogManager.GetRepository();
            hierarchie.Root.AddAppender(datei);
            // Marks the repository as configured so that logging calls reach the new appender.
            hierarchie.Configured = true;
            try
            {
                TordaLia.Logger.Error("Testeintrag für das Protokoll");
                using (var dlg = new ShowLogFileDlg())
                {
                    var text = Feld<MemoEdit>(dlg, "memoEdit1").Text;
                    Assert.Contains("ERROR Testeintrag für das Protokoll", text);
                    Assert.True(text.IndexOf("aeltere Datei", StringComparison.Ordinal) < text.IndexOf("Testeintrag", StringComparison.Ordinal));
                }
            }
            finally
            {
                // The appender is detached and closed before the folder is deleted; an open log
                // file would make Directory.Delete fail.
                hierarchie.Root.RemoveAppender(datei);
                datei.Close();
                Directory.Delete(ordner, true);
            }
        }

        // Job 82: "Hilfe anfordern oder Fehler melden" startet MiniLogFileSender.exe neben dem Programm wie MainMenu.MakeAnalyseDatei
        [Fact]
        public void FehlerMeldenLegtSupportmailMitProtokollImMailordnerAb()
        {
            var ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mini302hilfe_" + Guid.NewGuid().ToString("N"))).FullName;
            var postausgang = Directory.CreateDirectory(Path.Combine(ordner, "postausgang")).FullName;
            var protokoll = Path.Combine(ordner, "Mini302.log");
            File.WriteAllText(protokoll, "ERROR Testeintrag für den Support\n");
            // das aufrufende Programm mit seiner ausgelieferten Konfiguration, hier mit der Datenbank und dem Protokoll dieses Tests
            var aufrufer = Path.Combine(ordner, "Mini302.exe");
            // The shipped configuration is loaded and rewritten. Only the copy named after the
            // caller path is saved; no file "Mini302.exe" is created.
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mini302.exe.config"));
            using (var con = new Mini302Context(false))
                config.Descendants("add").Single(a => (string)a.Attribute("name") == "Mini302Context").SetAttributeValue("connectionString", "Data Source=" + con.Database.Connection.Database);
            config.Descendants("file").Single().SetAttributeValue("value", protokoll);
            config.Save(aufrufer + ".config");
            GespeicherteEinstellungen.MailServerName = postausgang;
            GespeicherteEinstellungen.MailOwnAdress = "info@sanitaetshaus.test";

            // The helper is started from the test output folder with the sender, caller and
            // customer number arguments. Its standard output is redirected so its first line can
            // be read.
            var start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MiniLogFileSender.exe"),
                $"/sender:\"{GespeicherteEinstellungen.MailOwnAdress}\" /caller:\"{aufrufer}\" /kdnr:{GespeicherteEinstellungen.SystemKundeNummer}")
                { UseShellExecute = false, RedirectStandardOutput = true };
            using (var helfer = Process.Start(start))
            {
                // Only the first output line is read. It must end in "abgelegt.", after which the
                // still-running process is killed.
                try { Assert.EndsWith("abgelegt.", helfer.StandardOutput.ReadLine()); }
                finally { if (!helfer.HasExited) helfer.Kill(); }   // die Meldung steht noch auf dem Bildschirm
            }
            var mail = File.ReadAllText(Directory.GetFiles(postausgang, "*.eml").Single());
            Assert.Contains("To: " + GespeicherteEinstellungen.MailWartung, mail);
            Assert.Contains("filename=Mini302.log", mail);
            // The attachment is the Base64 form of the log's bytes. CRLFs are removed because the
            // mail wraps Base64 into lines.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(protokoll)), mail.Replace("\r\n", ""));
            // The folder is removed only when every assertion has passed.
            Directory.Delete(ordner, true);
        }

        [Fact]
        public void FehlerdialogZeigtMeldungUndEinzelheiten()
        {
            Exception fehler;
            try { throw new InvalidOperationException("Testfehler"); }
            catch (Exception ex) { fehler = ex; }

            using (var dlg = new PinErrorDialog(fehler))
            {
                // Single() requires exactly one Label and one TextBox among the dialog's direct
                // controls.
                Assert.Contains("Testfehler", dlg.Controls.OfType<Label>().Single().Text);
                Assert.Contains(nameof(FehlerdialogZeigtMeldungUndEinzelheiten), dlg.Controls.OfType<TextBox>().Single().Text);
            }
        }
    }
}
