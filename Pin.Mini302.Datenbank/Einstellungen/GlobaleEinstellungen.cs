using System;
using System.Collections.Generic;
using System.IO;

namespace Pin.Mini302.Datenbank.Einstellungen
{
    /// <summary>
    /// Einstellungen, die während der Laufzeit für das ganze Programm gelten (angemeldeter Benutzer, aktueller Mandant, ...)
    /// </summary>
    public static class GlobaleEinstellungen
    {
        /// <summary>
        /// Paths of created temp files that are still to be deleted. They are accessed without
        /// locking, so calls belong on one thread.
        /// </summary>
        private static readonly List<string> TempFiles = new List<string>();

        public static int CurrentMandantId { get; set; }

        public static int CurrentUserId { get; set; }

        public static bool UserIsAdmin { get; set; }

        public static bool DialogModus { get; set; }

        public static int MaxAnzahlMandanten { get; set; }

        public static bool ZeigeSperrEinstellungen { get; set; }

        /// <summary>
        /// Zuzahlung in neuen Rezeptpositionen immer manuell erfassen
        /// </summary>
        public static bool ZuzahlungManuellVorgeben { get; set; }

        /// <summary>
        /// Kennwort der verschlüsselten SQL-CE-Datenbank
        /// </summary>
        public static string GetPasscode()
        {
            return string.Concat("Pin", "M302", "#Db", "2017");
        }

        /// <summary>
        /// Legt eine leere temporäre Datei mit der angegebenen Endung an; sie wird mit DeleteTempFiles wieder gelöscht.
        /// </summary>
        public static string CreateTempFile(string extension)
        {
            // Accepts "pdf" or ".pdf"; null or empty gives a file without an extension.
            var ext = string.IsNullOrEmpty(extension) ? "" : "." + extension.TrimStart('.');
            var datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
            // Creates the file at once, so the generated name exists when it is returned.
            File.WriteAllBytes(datei, new byte[0]);
            TempFiles.Add(datei);
            return datei;
        }

        public static void DeleteTempFiles()
        {
            // Iterates over a copy, because entries are removed inside the loop.
            foreach (var datei in TempFiles.ToArray())
            {
                try
                {
                    File.Delete(datei);
                    // Removed from the list only after a successful delete. Files that fail stay
                    // listed for the next call.
                    TempFiles.Remove(datei);
                }
                catch (IOException)
                {
                    // Datei noch geöffnet, beim nächsten Mal
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
