using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.UI_Dialogs;
using Pin.Tools;
using Pin.Tools.Helpers.WinForms;
using Xunit;
using static Mini302.Tests.Systemfunktionen.SystemFixture;

namespace Mini302.Tests.Systemfunktionen
{
    /// <summary>
    /// Menü Hilfe (Abschnitt M): Über-Dialog, Anwendungsprotokoll, Fehlerdialog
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
            var ordner = Path.Combine(Path.GetTempPath(), "mini302log_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            File.WriteAllText(Path.Combine(ordner, "Mini302.log.1"), "aeltere Datei\r\n");
            var datei = new FileAppender { File = Path.Combine(ordner, "Mini302.log"), Layout = new PatternLayout("%level %message%newline") };
            datei.ActivateOptions();
            var hierarchie = (Hierarchy)LogManager.GetRepository();
            hierarchie.Root.AddAppender(datei);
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
                hierarchie.Root.RemoveAppender(datei);
                datei.Close();
                Directory.Delete(ordner, true);
            }
        }

        [Fact]
        public void FehlerdialogZeigtMeldungUndEinzelheiten()
        {
            Exception fehler;
            try { throw new InvalidOperationException("Testfehler"); }
            catch (Exception ex) { fehler = ex; }

            using (var dlg = new PinErrorDialog(fehler))
            {
                Assert.Contains("Testfehler", dlg.Controls.OfType<Label>().Single().Text);
                Assert.Contains(nameof(FehlerdialogZeigtMeldungUndEinzelheiten), dlg.Controls.OfType<TextBox>().Single().Text);
            }
        }
    }
}
