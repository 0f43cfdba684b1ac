/*
 * Reads back the text of printouts: PDF files in the temp folder written since a given time are
 * passed, oldest first, to pdftotext and then deleted. pdftotext must be on the PATH.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Mini302.Tests.Stammdaten
{
    // Ohne Drucker schreibt der Berichts-Ersatz jeden Ausdruck als PDF in den Temp-Ordner; hier wird dessen Text gelesen
    internal static class Druck
    {
        public static string[] PdfTexte(DateTime seit)
        {
            var dateien = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.pdf").Where(f => f.LastWriteTime >= seit).OrderBy(f => f.LastWriteTime).ToList();
            return dateien.Select(f =>
            {
                // An output argument of "-" makes pdftotext write the text to standard output,
                // which is redirected.
                var start = new ProcessStartInfo("pdftotext", "-layout \"" + f.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
                using (var p = Process.Start(start))
                {
                    // Standard output is read to the end before WaitForExit, so a full pipe cannot
                    // block the process.
                    var text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    // Deleted after reading so later calls do not return the same printout again.
                    f.Delete();
                    return text;
                }
            }).ToArray();
        }
    }
}
