using System.Data.Entity;

namespace Pin.Mini302.Datenbank.Initializer
{
    /// <summary>
    /// Legt eine neue, leere Mini302-Datenbank an. Die Datenbank entspricht dem Stand der letzten Version
    /// des DatabaseUpdateWorkers (PINDBSVERSION = 13), damit beim nächsten Start keine Updates laufen.
    /// </summary>
    public class Mini302ContextInitializer : IDatabaseInitializer<Mini302Context>
    {
        public const int DatenbankVersion = 13;

        public void InitializeDatabase(Mini302Context context)
        {
            // An existing database is left as it is. Only a newly created one gets the indexes and
            // the version row below.
            if (context.Database.Exists())
                return;

            context.Database.Create();

            // Indizes, die der DatabaseUpdateWorker in älteren Datenbanken anlegt
            context.Database.ExecuteSqlCommand("CREATE INDEX IX_Iknummer ON Kostentraeger(IkNummer)");
            // These statements use the unpluralized table names that OnModelCreating enforces.
            context.Database.ExecuteSqlCommand("CREATE INDEX IX_Rezept ON Ekv(RezeptId)");
            context.Database.ExecuteSqlCommand("CREATE INDEX IX_EgekoNo ON EkvMail(EgekoNummer)");
            context.Database.ExecuteSqlCommand("CREATE INDEX IX_MailKey ON EkvMail(EgekoMailKey)");

            // Versionstabelle des DatabaseUpdateWorkers
            context.Database.ExecuteSqlCommand("CREATE TABLE PINDBSVERSION (DBSVERSION int)");
            // This number must match the schema created above. The update worker reads it to
            // decide which steps still have to run.
            context.Database.ExecuteSqlCommand("INSERT INTO PINDBSVERSION (DBSVERSION) VALUES (" + DatenbankVersion + ")");
        }
    }
}
