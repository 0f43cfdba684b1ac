/*
 * Checks the demo limit of 50 transactions. With 49 Koepfe the start check only shows a count
 * form; at 50 it asks to delete, gets Yes, and removes all Koepfe and Positionen. ProductType is
 * static, so it is switched to Demo only for this test and restored in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Connect.Licensing;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Start
{
    // Job 4: Demo-Grenze von 50 Vorgängen beim Programmstart
    [Collection("Datenbank")]
    public class DemoGrenzeTests : IClassFixture<AbrechnungsFixture>
    {
        [Fact]
        public void AbFuenfzigVorgaengenWerdenDieDatenGeloescht()
        {
            var vorher = ProductOptions.ProductType;
            var hinweise = new List<string>();
            ProductOptions.ProductType = ProductType.Demo;
            try
            {
                for (int i = 0; i < 49; i++)
                    AbrechnungsFixture.NeuesRezept();
                // Every dialog is answered Yes, and each form that opens has its lblVorgaenge text
                // recorded and is then closed, so the check cannot block.
                using (var dialoge = new Meldungen(DialogResult.Yes) { Formular = f => { hinweise.Add(((Control)Maske.Mitglied(f, "lblVorgaenge")).Text); f.Close(); } })
                {
                    EinrichtungsAssistent.CheckDemoLimitations();
                    // Below the limit no message box appears, only the count form.
                    Assert.Empty(dialoge.Texte);
                    using (var con = new Mini302Context(false))
                        Assert.Equal(49, con.Koepfe.Count());

                    AbrechnungsFixture.NeuesRezept();
                    // The 50th Kopf reaches the limit: first the deletion warning, confirmed with
                    // Yes, then the report that the data are gone.
                    EinrichtungsAssistent.CheckDemoLimitations();
                    Assert.Contains("*unwiederuflich* gelöscht", dialoge.Texte[0]);
                    Assert.Contains("Daten wurden gelöscht", dialoge.Texte[1]);
                }
                // Each call showed one form: at 49 the remaining count (50 - 49 = 1 left), and at
                // 50 the limit notice.
                Assert.Equal(new[] { "Bisher angelegt: 49 von 50 Vorgängen, es sind noch 1 möglich.",
                    "Die Höchstzahl von 50 Vorgängen ist erreicht (50 Vorgänge angelegt)." }, hinweise);
                using (var con = new Mini302Context(false))
                    Assert.Equal(0, con.Koepfe.Count() + con.Positionen.Count());
            }
            finally
            {
                ProductOptions.ProductType = vorher;
            }
        }
    }
}
