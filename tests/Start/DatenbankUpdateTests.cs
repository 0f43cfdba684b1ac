/*
 * Takes a freshly created database back to the schema of version 10, runs the updater, and checks
 * that steps 11 to 13 rebuild what they add. The rollback drops the columns and the table that the
 * later steps create, empties Kostentraeger and sets the stored version to 10. The updater must
 * then report 13 and announce the reloaded cost carriers exactly once. The schema and data must
 * also be readable through the EF model.
 */
using System.Linq;
using Mini302.Tests.Abrechnung;
using Mini302.Tests.Stammdaten;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Worker;
using Xunit;

namespace Mini302.Tests.Start
{
    [Collection("Datenbank")]
    public class DatenbankUpdateTests : IClassFixture<AbrechnungsFixture>
    {
        /// <summary>
        /// Runs a scalar SQL query and returns its single integer, such as a COUNT(*).
        /// </summary>
        private static int Anzahl(Mini302Context con, string sql) => con.Database.SqlQuery<int>(sql).Single();

        [Fact]
        public void DatenbankVonVersion10AufNeuesteVersionGebracht()
        {
            // neue Datenbank (Mini302ContextInitializer) auf den Stand von Version 10 zurücksetzen: was 11 bis 13 anlegen, entfernen
            using (var con = new Mini302Context(false))
            {
                // These four KOPF columns are exactly the ones the LIKE '%Manuell%' filter below
                // counts.
                foreach (var spalte in new[] { "RechnungsAdresseManuell", "BegleitscheinAdresseManuell", "UseManuelleRechnungsAdresse", "UseManuelleBegleitscheinAdresse" })
                    con.Database.ExecuteSqlCommand("ALTER TABLE KOPF DROP COLUMN " + spalte);
                con.Database.ExecuteSqlCommand("ALTER TABLE Artikel DROP COLUMN MwstSatzId");
                con.Database.ExecuteSqlCommand("DROP TABLE MwstSatz");
                con.Database.ExecuteSqlCommand("ALTER TABLE Kassenpreis DROP COLUMN Legs");
                // Emptying the table makes the reload by step 13 visible in the check for the
                // fixture's cost carrier.
                con.Database.ExecuteSqlCommand("DELETE FROM Kostentraeger");
                con.Database.ExecuteSqlCommand("UPDATE PINDBSVERSION SET DBSVERSION = 10");
            }

            // The messages raised during the update are read afterwards from meldungen.Texte.
            using (var meldungen = new Meldungen())
            {
                var worker = new DatabaseUpdateWorker();
                worker.UpdateToLatestVersion();

                Assert.Equal(13, worker.GetDatabaseVersion());
                Assert.Single(meldungen.Texte, t => t.Contains("Kostenträgerdateien neu eingelesen"));
            }
            using (var con = new Mini302Context(false))
            {
                // The sum is 4 KOPF columns, plus MwstSatzId, plus Legs, plus all 11 columns of
                // the recreated MwstSatz table; a missing or extra column from any step changes
                // it.
                Assert.Equal(4 + 1 + 1 + 11, Anzahl(con, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE (TABLE_NAME = 'KOPF' AND COLUMN_NAME LIKE '%Manuell%') "
                    + "OR (TABLE_NAME = 'Artikel' AND COLUMN_NAME = 'MwstSatzId') OR (TABLE_NAME = 'Kassenpreis' AND COLUMN_NAME = 'Legs') OR TABLE_NAME = 'MwstSatz'"));
                // PINDBSVERSION keeps one row per version, so the update must add rows for 11, 12
                // and 13 next to the reset 10.
                Assert.Equal(new[] { 10, 11, 12, 13 }, con.Database.SqlQuery<int>("SELECT DBSVERSION FROM PINDBSVERSION ORDER BY DBSVERSION").ToArray());
                // Schritt 13 liest die Kostenträger neu ein, das Programm arbeitet danach mit den neuen Spalten
                Assert.True(con.Kostentraeger.Any(k => k.IkNummer == AbrechnungsFixture.IkKasse));
                // Querying through the model proves EF can read the new KOPF columns; after the
                // update no Kopf has the flag set.
                Assert.Empty(con.Koepfe.Where(k => k.UseManuelleRechnungsAdresse).ToList());
                Assert.Equal(0, con.MwstSaetze.Count());
            }
        }
    }
}
