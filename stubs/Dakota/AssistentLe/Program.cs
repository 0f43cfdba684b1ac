// Stand-in for the dakota.le assistant AssistentLe.EXE (ITSG), as Pin.Pelnelix.Edifact.Dakota calls it:
//   -backupU       backup: packs the dakota system directory into BACKUP\dakota_<time>.DLE, notes LETZTESBACKUP
//   -start:10      master data update: takes annahmest.Ini from the update source named in Konfig.Ini (STAMMQUELLE,
//                  a directory on this machine; stand-in only), notes STAMMUPDATE; without a source: 40 (no connection)
//   -u <file>      imports the acceptance-point key file <file> (from the working directory) into the system directory
// Return codes as dakota's (see Dakota.GetReturnCodeText).
using System;
using System.IO;
using System.IO.Compression;

namespace Dakota.Platzhalter
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var system = DakotaSystem.SystemVerzeichnis();
            if (system == null) return 10;
            var konfigDatei = Path.Combine(system, "Konfig.Ini");
            var konfig = DakotaSystem.LeseIni(konfigDatei);

            if (args.Length == 1 && args[0] == "-backupU")
            {
                string sicherung;
                if (!konfig.TryGetValue("BACKUP", out sicherung) || !Directory.Exists(sicherung)) return 20;
                ZipFile.CreateFromDirectory(system, Path.Combine(sicherung, "dakota_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".DLE"));
                DakotaSystem.SchreibeIniWert(konfigDatei, "LETZTESBACKUP", DakotaSystem.Zeitstempel(DateTime.Now));
                return 0;
            }

            if (args.Length == 1 && args[0] == "-start:10")
            {
                string quelle;
                if (!konfig.TryGetValue("STAMMQUELLE", out quelle) || !File.Exists(Path.Combine(quelle, "annahmest.Ini"))) return 40;
                File.Copy(Path.Combine(quelle, "annahmest.Ini"), Path.Combine(system, "annahmest.Ini"), true);
                DakotaSystem.SchreibeIniWert(konfigDatei, "STAMMUPDATE", DakotaSystem.Zeitstempel(DateTime.Now));
                return 0;
            }

            if (args.Length == 2 && args[0] == "-u")
            {
                if (!File.Exists(args[1]) || !File.ReadAllText(args[1]).Contains("Certificate")) return 14;
                File.Copy(args[1], Path.Combine(system, Path.GetFileName(args[1])), true);
                return 0;
            }

            return 14;
        }
    }
}
