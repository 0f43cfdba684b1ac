/*
 * Runs maintenance and paged reading against the per-class fixture database through
 * DatabaseFunctions and RezeptView. The first test bloats the file with deleted texts, shrinks and
 * repairs it, and checks that a kept row survives. The second stores three recipes and reads one
 * page of them.
 */
using System.Linq;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Views;
using Pin.Mini302.Datenbank.Worker;
using Xunit;

namespace Mini302.Tests.Datenbank
{
    /// <summary>
    /// Die Datenbank-Datei (SQL CE, hier über den SQLite-Ersatz) durch den Code des Datenteils: Wartung und seitenweises Lesen.
    /// </summary>
    [Collection("Datenbank")]
    public class SqlCeDatenbankTests : IClassFixture<DatenbankFixture>
    {
        [Fact]
        public void WartungVerkleinertDieDateiOhneDatenverlust()
        {
            var funktionen = new DatabaseFunctions();
            Assert.True(funktionen.DatabaseIsSqlCe());
            int bleibt;
            using (var con = new Mini302Context(false))
            {
                // Three hundred texts of 4000 characters each are marked deleted, which removes
                // them. This leaves free space in the file that ShrinkDatabase can reclaim.
                var bausteine = Enumerable.Range(0, 300).Select(i => new Textbaustein { Text = new string('x', 4000) }).ToList();
                con.Textbausteine.AddRange(bausteine);
                var baustein = new Textbaustein { Text = "Mit freundlichen Grüßen" };
                con.Textbausteine.Add(baustein);
                con.SaveChanges();
                bleibt = baustein.TextbausteinId;
                bausteine.ForEach(b => b.MarkDeleted = true);
                con.SaveChanges();
            }

            var vorher = funktionen.DatabaseSizeInMb();
            funktionen.ShrinkDatabase();
            // The size must drop strictly. RepairDatabase runs next, and the surviving text is
            // then read back through a new context.
            Assert.True(funktionen.DatabaseSizeInMb() < vorher);
            funktionen.RepairDatabase();

            using (var con = new Mini302Context(false))
                Assert.Equal("Mit freundlichen Grüßen", con.Textbausteine.Find(bleibt).Text);
        }

        [Fact]
        public void RezeptlisteWirdGezaehltUndSeitenweiseGelesen()
        {
            var ids = Enumerable.Range(0, 3).Select(i =>
            {
                var rezept = new Kopf();
                KopfWorker.InitializeRezept(rezept, 2, 0);
                rezept.Rezept.IkKasse = 101234567;
                rezept.Person.Nachname = "Seite" + i;
                KopfWorker.RemoveEmptyPositions(rezept);
                using (var con = new Mini302Context(false))
                {
                    KopfWorker.PrepareForSave(con, rezept);
                    PersonWorker.PrepareForSave(con, rezept.Person, false);
                    con.Koepfe.Add(rezept);
                    con.SaveChanges();
                    return rezept.KopfId;
                }
            }).ToList();

            using (var con = new Mini302Context(false))
            {
                // Filtering on the created ids keeps rows from other tests in the shared database
                // out of the count and the page.
                var liste = RezeptView.GetAlleRezepte(con, false).Where(r => ids.Contains(r.KopfId));
                Assert.Equal(3, liste.Count());
                // Ordered by KopfId, skipping one and taking one returns the second of the three
                // recipes, whose Versicherter starts with "Seite1".
                var seite = liste.OrderBy(r => r.KopfId).Skip(1).Take(1).ToList();
                Assert.Equal(ids[1], Assert.Single(seite).KopfId);
                Assert.Equal("Seite1", seite[0].Versicherter.Split(',')[0]);
            }
        }
    }
}
