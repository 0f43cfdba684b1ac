using System;
using System.Data.Entity;
using System.IO;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Datenbank.Initializer;

namespace Mini302.Tests.Datenbank
{
    /// <summary>
    /// Neue Mini302-Datenbank (.sdf über den SQL-CE-Ersatz) in einem eigenen temporären Verzeichnis je Testklasse.
    /// Mini302Context findet sie über die SqlCeConnectionFactory der App.config (|DataDirectory|\&lt;Kontextname&gt;.sdf).
    /// Alle Testklassen mit Datenbank laufen in der Collection "Datenbank" nacheinander, weil DataDirectory global ist.
    /// </summary>
    public class DatenbankFixture : IDisposable
    {
        public string Verzeichnis { get; }

        public DatenbankFixture()
        {
            // A fresh GUID directory per fixture, so no test class finds a database left by
            // another class or run.
            Verzeichnis = Path.Combine(Path.GetTempPath(), "mini302db_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Verzeichnis);
            AppDomain.CurrentDomain.SetData("DataDirectory", Verzeichnis);
            // A null initializer keeps EF from running its own initializer on first use. The
            // schema is built explicitly below instead.
            Database.SetInitializer<Mini302Context>(null);
            // Tests expect DlUser to be 1 after a deletion.
            GlobaleEinstellungen.CurrentMandantId = 1;
            GlobaleEinstellungen.CurrentUserId = 1;
            using (var con = new Mini302Context(true))
                new Mini302ContextInitializer().InitializeDatabase(con);
        }

        public void Dispose()
        {
            // A file still held open makes Delete throw IOException. This is ignored, so cleanup
            // never fails the class.
            try
            {
                Directory.Delete(Verzeichnis, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
