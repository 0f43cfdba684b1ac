// Stand-in for dakota.le (ITSG): what dakota30.exe and AssistentLe.EXE share — the installation found through the
// registry (Software\Itsg\dakota\dakota.le, value System; Mono keeps it under ~/.mono/registry) and its ini files
// (code page 1252, KEY=value).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace Dakota.Platzhalter
{
    internal static class DakotaSystem
    {
        internal static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        internal static string SystemVerzeichnis()
        {
            foreach (var wurzel in new[] { "HKEY_LOCAL_MACHINE", "HKEY_CURRENT_USER" })
            {
                var wert = Registry.GetValue(wurzel + @"\Software\Itsg\dakota\dakota.le", "System", null) as string;
                if (!string.IsNullOrEmpty(wert) && Directory.Exists(wert)) return wert;
            }
            return null;
        }

        internal static Dictionary<string, string> LeseIni(string datei)
        {
            var werte = new Dictionary<string, string>();
            if (!File.Exists(datei)) return werte;
            foreach (var zeile in File.ReadAllLines(datei, Ansi))
            {
                int i = zeile.IndexOf('=');
                if (i > 0) werte[zeile.Substring(0, i).Trim().ToUpper()] = zeile.Substring(i + 1).Trim();
            }
            return werte;
        }

        internal static void SchreibeIniWert(string datei, string schluessel, string wert)
        {
            var zeilen = File.Exists(datei) ? File.ReadAllLines(datei, Ansi).ToList() : new List<string>();
            int i = zeilen.FindIndex(z => z.Split('=')[0].Trim().Equals(schluessel, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) zeilen[i] = schluessel + "=" + wert;
            else zeilen.Add(schluessel + "=" + wert);
            File.WriteAllLines(datei, zeilen, Ansi);
        }

        internal static string Zeitstempel(DateTime zeit)
        {
            return zeit.ToString("dd.MM.yyyy HH:mm:ss");
        }
    }
}
