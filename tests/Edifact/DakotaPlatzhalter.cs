using System;
using System.Diagnostics;
using System.IO;

namespace Mini302.Tests.Edifact
{
    /// <summary>
    /// Richtet den dakota-Platzhalter (stubs/Dakota) für Tests ein. Immer im selben Verzeichnis, damit die
    /// Registry-Werte (von Mono je Prozess zwischengespeichert) in allen Tests und Läufen gleich bleiben: steht schon
    /// ein Platzhalter in der Registry (ein früherer Lauf, auch mit anderem TMPDIR), wird dessen Verzeichnis genommen.
    /// </summary>
    internal static class DakotaPlatzhalter
    {
        /// <summary>
        /// Static, so it is fixed once per process. A directory already in the registry is reused,
        /// keeping the cached registry values valid.
        /// </summary>
        internal static readonly string Verzeichnis = Eingetragen() ?? Path.Combine(Path.GetTempPath(), "Mini302Dakota");

        private static string Eingetragen()
        {
            var system = Pin.Pelnelix.Edifact.Dakota.Dakota.GetSystemDir();
            var verzeichnis = string.IsNullOrEmpty(system) ? null : Path.GetDirectoryName(system);
            // Only a directory named Mini302Dakota is reused, because Einrichten deletes it
            // recursively.
            return verzeichnis != null && Path.GetFileName(verzeichnis) == "Mini302Dakota" ? verzeichnis : null;
        }

        internal static void Einrichten(int ik)
        {
            // Every call starts from an empty directory, so no earlier send or protocol is found.
            if (Directory.Exists(Verzeichnis)) Directory.Delete(Verzeichnis, true);
            var programm = Path.Combine(Verzeichnis, "programm");
            Directory.CreateDirectory(programm);
            foreach (var exe in new[] { "dakota30.exe", "AssistentLe.exe" })
                File.Copy(Finde(exe), Path.Combine(programm, exe));

            var psi = new ProcessStartInfo(Path.Combine(programm, "dakota30.exe"), "-einrichten \"" + Verzeichnis + "\" " + ik) { UseShellExecute = false };
            using (var p = Process.Start(psi))
            {
                p.WaitForExit();
                // A failed setup throws here, before any test runs against a half-built directory.
                if (p.ExitCode != 0) throw new InvalidOperationException("dakota30.exe -einrichten: " + p.ExitCode);
            }
        }

        // beim Testprojekt (Projektverweis), in der --artifacts-path-Ablage oder in der Ausgabe des Stand-in-Projekts
        private static string Finde(string exe)
        {
            var basis = AppDomain.CurrentDomain.BaseDirectory;
            var projekt = Path.GetFileNameWithoutExtension(exe);
            // Candidates are tried in order: next to the tests, then the artifacts path, then the
            // project output.
            foreach (var kandidat in new[] { Path.Combine(basis, exe), Path.Combine(basis, "..", "..", projekt, "debug", exe),
                Path.Combine(basis, "..", "..", "..", "..", "stubs", "Dakota", projekt, "bin", "Debug", "net48", exe) })
                if (File.Exists(kandidat)) return Path.GetFullPath(kandidat);
            throw new FileNotFoundException("Stand-in nicht gebaut (stubs/Dakota): " + exe);
        }
    }
}
