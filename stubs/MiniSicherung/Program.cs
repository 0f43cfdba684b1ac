// Stand-in for MiniSicherung.exe, the backup/restore helper of Mini302 (started by DatenSicherungsWorker, which then ends):
//   MiniSicherung.exe /mode:b|r|a /file:"<Datenbankdatei>" /caller:"<Mini302.exe>" /targetdir:"<Sicherungsdatei>" /auto:"0|1" /retain:"<n>"
// b/a: waits for the caller to end, keeps <n> older backups (name.1.sdf, name.2.sdf, ...) and copies the database file to the
// backup file; r: copies the backup file over the database file (the old one stays as .vorWiederherstellung). Without
// targetdir a file dialog asks for the backup file. Afterwards the caller is started again, except for an automatic backup.
namespace MiniSicherung
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var p = args.Where(a => a.StartsWith("/") && a.Contains(':'))
                        .ToDictionary(a => a.Substring(1, a.IndexOf(':') - 1).ToLower(), a => a.Substring(a.IndexOf(':') + 1).Trim('"'));
            string Wert(string name) => p.TryGetValue(name, out string w) ? w : "";
            var modus = Wert("mode");
            var datenbank = Wert("file");
            var aufrufer = Wert("caller");
            var automatisch = Wert("auto") == "1";
            int.TryParse(Wert("retain"), out int behalten);

            int rc = 0;
            try
            {
                if (modus != "b" && modus != "r" && modus != "a" || datenbank.Length == 0)
                    throw new ArgumentException("Aufruf: MiniSicherung.exe /mode:b|r|a /file:<Datenbank> /caller:<Programm> /targetdir:<Sicherungsdatei> /auto:0|1 /retain:<n>");
                WarteAufEnde(aufrufer);
                var meldung = modus == "r" ? Wiederherstellen(datenbank, Wert("targetdir")) : Sichern(datenbank, Wert("targetdir"), Math.Max(behalten, 1));
                Melden(meldung, automatisch, MessageBoxIcon.Information);
                if (meldung == null) rc = 1;
            }
            catch (Exception ex)
            {
                Melden("Fehler bei der Datensicherung: " + ex.Message, automatisch, MessageBoxIcon.Error);
                rc = 2;
            }

            if (!automatisch && File.Exists(aufrufer))
                Process.Start(new ProcessStartInfo(aufrufer) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(aufrufer) });
            return rc;
        }

        private static string Sichern(string datenbank, string ziel, int behalten)
        {
            if (ziel.Length == 0)
            {
                using (var dlg = new SaveFileDialog { Title = "Datensicherung speichern", Filter = "Mini302-Sicherung (*.sdf)|*.sdf", FileName = "mini302backup.sdf" })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return null;
                    ziel = dlg.FileName;
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ziel)));

            // ältere Sicherungen weiterschieben: ziel -> ziel.1 -> ziel.2 ... bis behalten-1
            Func<int, string> alt = i => i == 0 ? ziel : Path.Combine(Path.GetDirectoryName(ziel) ?? "", Path.GetFileNameWithoutExtension(ziel) + "." + i + Path.GetExtension(ziel));
            File.Delete(alt(behalten - 1));
            for (int i = behalten - 2; i >= 0; i--)
            {
                if (File.Exists(alt(i))) File.Move(alt(i), alt(i + 1));
            }
            File.Copy(datenbank, ziel, true);
            return $"Die Datenbank wurde nach \"{ziel}\" gesichert.";
        }

        private static string Wiederherstellen(string datenbank, string quelle)
        {
            if (quelle.Length == 0 || !File.Exists(quelle))
            {
                using (var dlg = new OpenFileDialog { Title = "Datensicherung wiederherstellen", Filter = "Mini302-Sicherung (*.sdf)|*.sdf" })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return null;
                    quelle = dlg.FileName;
                }
            }
            if (File.Exists(datenbank))
                File.Copy(datenbank, datenbank + ".vorWiederherstellung", true);
            File.Copy(quelle, datenbank, true);
            return $"Die Datenbank wurde aus \"{quelle}\" wiederhergestellt.";
        }

        /// <summary>
        /// Wartet (höchstens eine Minute), bis das aufrufende Programm beendet ist und die Datenbank freigegeben hat
        /// </summary>
        private static void WarteAufEnde(string aufrufer)
        {
            var name = Path.GetFileNameWithoutExtension(aufrufer);
            var ende = DateTime.Now.AddMinutes(1);
            IEnumerable<Process> laufend() => name.Length == 0 ? Enumerable.Empty<Process>()
                : Process.GetProcessesByName(name).Where(pr => pr.Id != Process.GetCurrentProcess().Id);
            while (laufend().Any() && DateTime.Now < ende)
                Thread.Sleep(250);
        }

        private static void Melden(string text, bool automatisch, MessageBoxIcon symbol)
        {
            if (text == null) return;
            Console.WriteLine(text);
            if (!automatisch)
                MessageBox.Show(text, "Mini302-Datensicherung", MessageBoxButtons.OK, symbol);
        }
    }
}
