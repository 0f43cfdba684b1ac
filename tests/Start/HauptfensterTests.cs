/*
 * Builds the main window twice, once for the free version and once for the full version, with the
 * menu loaded from Mini302Menue.xml. In each case it checks that the Neu entries for articles and
 * customers are available only in the full version. ProductType and TordaLia.MainWindow are static
 * and are restored in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.UI_Forms;
using Pin.Tools;
using Pin.Tools.Anwendung;
using Xunit;

namespace Mini302.Tests.Start
{
    // Job 7: Hauptfenster mit Menü aus Mini302Menue.xml; die Programmstufe blendet nicht lizenzierte Programmteile aus
    [Collection("Datenbank")]
    public class HauptfensterTests : IClassFixture<AbrechnungsFixture>
    {
        /// <summary>
        /// Finds a top menu by name in the main window's strip and returns its dropdown items by
        /// name; an unknown item name yields null, and the assertion on it then fails.
        /// </summary>
        private static ToolStripItem[] Menue(string haupt, params string[] namen)
        {
            var menue = (ToolStripMenuItem)((Form)TordaLia.MainWindow).MainMenuStrip.Items[haupt];
            return namen.Select(n => menue.DropDownItems[n]).ToArray();
        }

        [Fact]
        public void FreieVersionBlendetArtikelUndKundenAusVollversionNicht()
        {
            var vorher = ProductOptions.ProductType;
            AbrechnungsFixture.AlsAdmin();
            PinAnwendungen.LoadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mini302Menue.xml"));
            try
            {
                foreach (var stufe in new[] { ProductType.FreieVersionABDA, ProductType.Vollversion })
                {
                    ProductOptions.ProductType = stufe;
                    using (new Meldungen())
                    using (var fenster = new DummyMainWindow())
                    {
                        // Menue reads the menu from TordaLia.MainWindow, so it must point at this
                        // window before OnLoad.
                        TordaLia.MainWindow = fenster;
                        fenster.CreateControl();
                        Maske.Aufruf(fenster, "OnLoad", EventArgs.Empty);   // Menü, Reiter und Werkzeugleiste
                        var neu = Menue("Neu", "Artikel_Edit", "Kunde_Edit");
                        // Available is checked rather than Visible, because the window is never
                        // shown.
                        Assert.All(neu, i => Assert.Equal(stufe == ProductType.Vollversion, i.Available));
                        // Closes the windows opened during load before the next stage builds a new
                        // main window.
                        TordaLia.WinCtl.CloseAllWindows();
                    }
                }
            }
            finally
            {
                ProductOptions.ProductType = vorher;
                TordaLia.MainWindow = null;
            }
        }
    }
}
